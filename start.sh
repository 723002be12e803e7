#!/bin/sh
# Serves the site in the foreground on 127.0.0.1:${PORT:-8080}: Mono's ASP.NET
# (fastcgi-mono-server4) behind nginx, which also serves the npm packages under /lib/.
# Creates the membership database from App_Data/Users.sql where none exists.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
APP=$ROOT/src/ModalPopup
RUN=$(mktemp -d)
[ -f "$APP/App_Data/aspnetdb.sqlite" ] || sqlite3 "$APP/App_Data/aspnetdb.sqlite" < "$APP/App_Data/Users.sql"
fastcgi-mono-server4 /applications=/:"$APP" /socket=unix:"$RUN/mono.sock" &
MONO=$!
cat > "$RUN/nginx.conf" <<CONF
user root;
pid $RUN/nginx.pid;
error_log stderr;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    client_body_temp_path $RUN;
    fastcgi_temp_path $RUN;
    server {
        listen 127.0.0.1:${PORT:-8080};
        root $APP;
        location /lib/ { alias $ROOT/node_modules/; }
        location / {
            index Default.aspx;
            fastcgi_pass unix:$RUN/mono.sock;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -p "$RUN" -c "$RUN/nginx.conf" -g 'daemon off;' &
NGINX=$!
trap 'kill $MONO $NGINX; wait; rm -rf "$RUN"' INT TERM
wait $NGINX
