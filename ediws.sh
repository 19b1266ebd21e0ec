#!/usr/bin/env bash
# Starts and stops the web program on this machine:
#   ./ediws.sh start   PostgreSQL on 127.0.0.1:5432 (database dratevio, loaded from db/schema.sql),
#                      fastcgi-mono-server4 on 127.0.0.1:9000 serving 001_DrateVioEDIWS and
#                      nginx on 127.0.0.1:8080 in front of it
#   ./ediws.sh stop    stops the three
# EDIWS_WEBROOT serves another copy of the web root (e.g. one set up by ProjectInstaller).
# Build first (see README.md). State, logs and the nginx configuration go to $EDIWS_STATE
# (default /tmp/dratevio-ediws).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
WEBROOT="$(cd "${EDIWS_WEBROOT:-$ROOT/001_DrateVioEDIWS}" && pwd)"
STATE="${EDIWS_STATE:-/tmp/dratevio-ediws}"
PGVER="$(ls /usr/lib/postgresql | sort -V | tail -n 1)"

as_postgres() { runuser -u postgres -- "$@"; }

start_postgres() {
    if ! pg_lsclusters -h | grep -q "^$PGVER main"; then
        pg_createcluster "$PGVER" main >/dev/null
    fi
    # ProjectInstaller writes the connection as user postgres with no password unless told another: trust it on 127.0.0.1
    HBA="/etc/postgresql/$PGVER/main/pg_hba.conf"
    if ! grep -q "^host all postgres 127.0.0.1/32 trust" "$HBA"; then
        sed -i "1i host all postgres 127.0.0.1/32 trust" "$HBA"
        pg_ctlcluster "$PGVER" main reload 2>/dev/null || true
    fi
    pg_ctlcluster "$PGVER" main start 2>/dev/null || true
    for _ in $(seq 1 30); do
        pg_isready -q -h 127.0.0.1 -p 5432 && break
        sleep 1
    done
    as_postgres psql -q -v ON_ERROR_STOP=1 <<'SQL'
do $$ begin
  if not exists (select 1 from pg_roles where rolname = 'dratevio') then
    create role dratevio login password 'dratevio';
  end if;
end $$;
SQL
    if ! as_postgres psql -tAc "select 1 from pg_database where datname = 'dratevio'" | grep -q 1; then
        as_postgres createdb -O dratevio dratevio
    fi
    PGPASSWORD=dratevio PGOPTIONS="--client-min-messages=warning" psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U dratevio -d dratevio -f "$ROOT/db/schema.sql"
}

start_web() {
    mkdir -p "$STATE/nginx"
    MONO_IOMAP=all nohup fastcgi-mono-server4 "/applications=/:$WEBROOT/" /socket=tcp:127.0.0.1:9000 \
        > "$STATE/fastcgi.log" 2>&1 &
    echo $! > "$STATE/fastcgi.pid"
    for _ in $(seq 1 60); do
        (echo > /dev/tcp/127.0.0.1/9000) 2>/dev/null && break
        sleep 1
    done
    cat > "$STATE/nginx.conf" <<CONF
worker_processes 1;
pid $STATE/nginx.pid;
error_log $STATE/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $STATE/nginx-access.log;
    client_body_temp_path $STATE/nginx/body;
    fastcgi_temp_path $STATE/nginx/fastcgi;
    proxy_temp_path $STATE/nginx/proxy;
    uwsgi_temp_path $STATE/nginx/uwsgi;
    scgi_temp_path $STATE/nginx/scgi;
    server {
        listen 127.0.0.1:8080;
        root $WEBROOT;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME $WEBROOT\$fastcgi_script_name;
        }
    }
}
CONF
    nginx -c "$STATE/nginx.conf" -p "$STATE"
}

stop_all() {
    [ -f "$STATE/nginx.pid" ] && nginx -c "$STATE/nginx.conf" -p "$STATE" -s stop 2>/dev/null || true
    if [ -f "$STATE/fastcgi.pid" ]; then
        kill "$(cat "$STATE/fastcgi.pid")" 2>/dev/null || true
        rm -f "$STATE/fastcgi.pid"
    fi
    pkill -f "fastcgi-mono-server4.exe .*/socket=tcp:127.0.0.1:9000" 2>/dev/null || true
    for _ in $(seq 1 30); do
        pgrep -f "fastcgi-mono-server4.exe .*/socket=tcp:127.0.0.1:9000" >/dev/null || break
        sleep 1
    done
    pg_ctlcluster "$PGVER" main stop 2>/dev/null || true
}

case "${1:-}" in
    start) start_postgres; start_web; echo "serving http://127.0.0.1:8080/" ;;
    stop) stop_all ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
