#!/usr/bin/env bash
# Stand-in for head office: starts or stops the web service Service1.asmx on
# http://127.0.0.1:8088/, served by mono-fastcgi-server4 (on 127.0.0.1:9088) behind nginx.
#   headoffice.sh start SITE COMMSERVICE_EXE   lays the site out in SITE (its data in SITE/App_Data)
#   headoffice.sh stop SITE
set -e
here=$(cd "$(dirname "$0")" && pwd)
site=$(mkdir -p "$2" && cd "$2" && pwd)
case "$1" in
start)
    mkdir -p "$site/bin" "$site/App_Data"
    cp "$here/Service1.asmx" "$here/web.config" "$site/"
    cp "$3" "$site/bin/"
    cat > "$site/nginx.conf" <<CONF
pid $site/nginx.pid;
error_log $site/nginx-error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8088;
        location / {
            root $site;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9088;
        }
    }
}
CONF
    setsid fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:9088 \
        --logfile="$site/fastcgi.log" > /dev/null 2>&1 < /dev/null &
    echo $! > "$site/fastcgi.pid"
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/9088) 2>/dev/null && break; sleep 0.2; done
    nginx -c "$site/nginx.conf"
    ;;
stop)
    [ -f "$site/nginx.pid" ] && kill "$(cat "$site/nginx.pid")" || true
    [ -f "$site/fastcgi.pid" ] && kill "$(cat "$site/fastcgi.pid")" || true
    rm -f "$site/fastcgi.pid"
    ;;
esac
