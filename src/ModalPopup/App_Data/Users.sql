-- The table that Mono's SqliteMembershipProvider reads and writes.
CREATE TABLE Users (
    pId character(36) NOT NULL PRIMARY KEY,
    Username character varying(255) NOT NULL,
    ApplicationName character varying(255) NOT NULL,
    Email character varying(128),
    Comment character varying(128),
    Password character varying(255) NOT NULL,
    PasswordQuestion character varying(255),
    PasswordAnswer character varying(255),
    IsApproved boolean,
    LastActivityDate timestamptz,
    LastLoginDate timestamptz,
    LastPasswordChangedDate timestamptz,
    CreationDate timestamptz,
    IsLockedOut boolean,
    LastLockedOutDate timestamptz,
    FailedPasswordAttemptCount integer,
    FailedPasswordAttemptWindowStart timestamptz,
    FailedPasswordAnswerAttemptCount integer,
    FailedPasswordAnswerAttemptWindowStart timestamptz,
    UNIQUE (Username, ApplicationName)
);
