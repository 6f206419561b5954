#!/usr/bin/env bash
# Serves src/ (or $SITE) at http://127.0.0.1:8080/ (or $PORT) until Ctrl-C:
# fastcgi-mono-server4 on 127.0.0.1:$FCGI_PORT behind nginx.
set -e
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/install.sh"
SITE=$(cd "${SITE:-$here/src}" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
[ -f "$SITE/App_Data/shop.db" ] || sqlite3 "$SITE/App_Data/shop.db" < "$SITE/App_Data/schema.sql"
run=$(mktemp -d)
sed -e "s|@SITE@|$SITE|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI_PORT@|$FCGI_PORT|g" -e "s|@RUN@|$run|g" "$here/nginx.conf" > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT &
nginx -e "$run/error.log" -p "$run" -c "$run/nginx.conf" &
echo "Serving $SITE at http://127.0.0.1:$PORT/login.aspx"
wait
