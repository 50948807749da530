#!/usr/bin/env bash
# Serves a site folder through nginx and fastcgi-mono-server4 until stopped.
# Usage: start.sh [site folder, default src] [http port, default 8080] [fastcgi port, default 9000]
set -eu
root=$(realpath "${1:-$(dirname "$0")/src}")
port=${2:-8080}
fcgi=${3:-9000}
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
user root;
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    client_max_body_size 10m;
    server {
        listen 127.0.0.1:$port;
        root $root;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:"$fcgi" > "$run/mono.log" 2>&1 &
mono=$!
trap 'kill $mono 2>/dev/null; rm -rf "$run"' EXIT
nginx -c "$run/nginx.conf"
