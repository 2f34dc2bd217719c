#!/usr/bin/env bash
# Installs what is missing, builds the site, starts MariaDB, fastcgi-mono-server4 and nginx on
# 127.0.0.1 and loads the sample database. Run again, it stops what it started before.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
PORT=${PORT:-8080}
RUN=$ROOT/.run
mkdir -p "$RUN"

missing=""
for p in mono-complete mono-fastcgi-server4 nginx-light mariadb-server; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

dotnet build src/Site.csproj -nologo -v q

for name in nginx fastcgi; do
  if [ -f "$RUN/$name.pid" ]; then
    pid=$(cat "$RUN/$name.pid")
    kill "$pid" 2>/dev/null || true
    while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    rm -f "$RUN/$name.pid"
  fi
done

if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS mf; CREATE USER IF NOT EXISTS 'mf'@'localhost' IDENTIFIED BY 'mf';
  GRANT ALL ON mf.* TO 'mf'@'localhost';"
mysql mf < db/schema.sql
mysql mf < db/data.sql

fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"

cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf"

URL="http://127.0.0.1:$PORT/"
for i in $(seq 180); do
  curl -sf -o /dev/null "${URL}frmViewScheme.aspx" && break
  sleep 1
done
curl -sf -o /dev/null "${URL}frmViewScheme.aspx"
echo "Sign in (stand-in): ${URL}SignIn.axd?GroupId=1&Admin=1&ReturnUrl=frmViewScheme.aspx%3FSC%3DEQTS-GR%26EC%3D3"
