const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { siteUrl, openBrowser } = require('./browser');

let browser;
before(async () => { browser = await openBrowser(); });
after(() => browser.close());

const password = 'Secret#123';
const newUser = (() => { let n = 0; return () => 'user' + Date.now() + '_' + n++; })();

// Fills the account controls' text boxes, whose ids end with the names ASP.NET gives them.
async function fill(page, fields) {
    for (const [name, value] of Object.entries(fields)) {
        await page.fill(`input[id$="_${name}"]`, value);
    }
}

async function register(page, userName, returnUrl) {
    await page.goto(siteUrl + '/Account/Login.aspx?ReturnUrl=' + encodeURIComponent(returnUrl));
    await Promise.all([page.waitForNavigation(), page.click('text=Register')]);
    await fill(page, { UserName: userName, Password: password, ConfirmPassword: password, Email: newUser() + '@example.org' });
    await Promise.all([page.waitForNavigation(), page.click('input[value="Create User"]')]);
}

async function logIn(page, userName, pass) {
    await page.goto(siteUrl + '/Account/Login.aspx?ReturnUrl=%2fAbout.aspx');
    await fill(page, { UserName: userName, Password: pass });
    await Promise.all([page.waitForNavigation(), page.click('input[value="Log In"]')]);
}

// Logs out from the header of the About page, which uses the master page.
async function logOut(page) {
    await page.goto(siteUrl + '/About.aspx');
    await page.click('text=Log Out');
    await page.waitForSelector('text=Log In');
}

test('registering signs the user in and follows only local return addresses', async () => {
    const page = await browser.newPage();
    const userName = newUser();
    await register(page, userName, '/About.aspx');
    assert.strictEqual(new URL(page.url()).pathname, '/About.aspx');
    assert.match(await page.textContent('body'), new RegExp('Welcome ' + userName));

    await logOut(page);

    for (const foreign of ['//example.com', '~//example.com']) {
        await register(page, newUser(), foreign);
        assert.strictEqual(page.url(), siteUrl + '/');
        await logOut(page);
    }

    await register(page, userName, '/About.aspx');
    assert.match(await page.textContent('body'), /Please enter a different user name/);
    assert.ok(await page.isVisible('text=Log In'));
});

test('logging in refuses a wrong password and welcomes the right one', async () => {
    const page = await browser.newPage();
    const userName = newUser();
    await register(page, userName, '/');
    await logOut(page);

    await logIn(page, userName, 'Wrong#123');
    assert.match(await page.textContent('body'), /Your login attempt was not successful/);
    await logIn(page, userName, password);
    assert.match(await page.textContent('body'), new RegExp('Welcome ' + userName));
});

test('changing the password needs a sign-in and the current password', async () => {
    const page = await browser.newPage();
    await page.goto(siteUrl + '/Account/ChangePassword.aspx');
    assert.strictEqual(new URL(page.url()).pathname, '/Account/Login.aspx');

    const userName = newUser();
    await register(page, userName, '/Account/ChangePassword.aspx');
    await fill(page, { CurrentPassword: 'Wrong#123', NewPassword: 'Other#456', ConfirmNewPassword: 'Other#456' });
    await page.click('input[value="Change Password"]');
    await page.waitForLoadState();
    assert.strictEqual(new URL(page.url()).pathname, '/Account/ChangePassword.aspx');

    await fill(page, { CurrentPassword: password, NewPassword: 'Other#456', ConfirmNewPassword: 'Other#456' });
    await Promise.all([page.waitForNavigation(), page.click('input[value="Change Password"]')]);
    assert.strictEqual(new URL(page.url()).pathname, '/Account/ChangePasswordSuccess.aspx');

    await logOut(page);
    await logIn(page, userName, 'Other#456');
    assert.match(await page.textContent('body'), new RegExp('Welcome ' + userName));
});

test('the About page opens in the master layout and links home', async () => {
    const page = await browser.newPage();
    await page.goto(siteUrl + '/About.aspx');
    assert.match(await page.textContent('h2'), /About/);
    await Promise.all([page.waitForNavigation(), page.click('text=Home')]);
    assert.strictEqual(new URL(page.url()).pathname, '/Default.aspx');
});
