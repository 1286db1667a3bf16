#!/usr/bin/env bash
# Starts or stops the web site on http://127.0.0.1:PORT/ (PORT defaults to 8080):
# fastcgi-mono-server4 serves the built folder served/ on 127.0.0.1:PORT+1, behind nginx, and the
# OData stand-in (stubs/ODataService) answers on 127.0.0.1:PORT+2.
#   ./site.sh start [PORT]    (build first: dotnet build CarSales.slnx)
#   ./site.sh stop [PORT]
set -eu
cd "$(dirname "$0")"
root=$(pwd)
site=$root/served
port=${2:-8080}
run=$root/.site-run/$port
export MONO_IOMAP=all

stop() {
  for name in nginx fastcgi odata; do
    if [ -f "$run/$name.pid" ]; then
      pid=$(cat "$run/$name.pid")
      kill "$pid" 2>/dev/null || true
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
      kill -9 "$pid" 2>/dev/null || true
      rm -f "$run/$name.pid"
    fi
  done
}

case "${1:-}" in
start)
  [ -f "$site/bin/WebFormsCarSales.dll" ] || { echo "site.sh: build first: dotnet build CarSales.slnx" >&2; exit 1; }
  stop
  mkdir -p "$run/tmp" "$site/App_Data"
  [ -f "$site/App_Data/BBDDVehicles.db" ] || sqlite3 "$site/App_Data/BBDDVehicles.db" < Database/BBDDVehicles.sql
  fcgi=$((port + 1))
  odata=$((port + 2))
  nohup mono stubs/ODataService/bin/Debug/net48/ODataService.exe $odata "$site/App_Data" > "$run/odata.log" 2>&1 &
  echo $! > "$run/odata.pid"
  sed -i "s|<value>http://127.0.0.1:[0-9]*/BBDDVehicles.svc</value>|<value>http://127.0.0.1:$odata/BBDDVehicles.svc</value>|" "$site/Web.config"
  nohup fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi > "$run/fastcgi.log" 2>&1 &
  echo $! > "$run/fastcgi.pid"
  cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/tmp/body;
  fastcgi_temp_path $run/tmp/fastcgi;
  proxy_temp_path $run/tmp/proxy;
  uwsgi_temp_path $run/tmp/uwsgi;
  scgi_temp_path $run/tmp/scgi;
  server {
    listen 127.0.0.1:$port;
    root $site;
    rewrite ^/\$ /Home.aspx last;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF
  nginx -c "$run/nginx.conf" -p "$run"
  # The first request compiles the site: wait until the home page answers.
  for _ in $(seq 120); do
    if curl -fs -o /dev/null "http://127.0.0.1:$port/"; then echo "site.sh: http://127.0.0.1:$port/"; exit 0; fi
    sleep 1
  done
  echo "site.sh: the site did not answer; see $run/fastcgi.log" >&2
  stop
  exit 1
  ;;
stop)
  stop
  ;;
*)
  echo "usage: site.sh start|stop [PORT]" >&2
  exit 2
  ;;
esac
