#!/bin/bash
# 构建并启动网站：nginx 在前，把请求交给 fastcgi-mono-server4。Ctrl+C 同时停止两者。
# 端口：PORT（默认 8080）；FastCGI 端口：FCGI_PORT（默认 PORT+1000）。
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
SRC=$PWD/src

dotnet build src/PrileTra.Web.csproj -nologo -v q
[ -f src/App_Data/PrileTra.db ] || sqlite3 src/App_Data/PrileTra.db < src/App_Data/PrileTra.sql

RUN=$(mktemp -d)
chmod 755 "$RUN"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events { worker_connections 256; }
http {
    include /etc/nginx/mime.types;
    access_log off;
    charset utf-8;
    client_max_body_size 20m;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    server {
        listen 127.0.0.1:$PORT;
        root $SRC;
        location /stubs/ {
            root $PWD;
        }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_index default.aspx;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF

fastcgi-mono-server4 --applications=/:"$SRC" --socket=tcp:127.0.0.1:$FCGI_PORT &
FCGI=$!
nginx -p "$RUN" -c "$RUN/nginx.conf" -g 'daemon off;' &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:$PORT/"
wait
