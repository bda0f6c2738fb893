#!/usr/bin/env bash
# Builds QLTB and starts it on 127.0.0.1: the SQL Server stand-in, the site under Debian's
# mono-fastcgi-server4, and nginx in front of it. Prints the URL. Stop it with scripts/stop.sh.
# QLTB_WEB_PORT (8080) and QLTB_DATA (.run/QLTB.db) may be set; the stand-in's port, 14330, is
# the one in QuanLyThietBi/src/web.config and tests/App.config.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/.run"
web_port=${QLTB_WEB_PORT:-8080}
sql_port=14330
fcgi_port=$((web_port + 1000))
data=${QLTB_DATA:-$run/QLTB.db}
mkdir -p "$run"
"$top/scripts/stop.sh" >/dev/null 2>&1 || true

[ "${QLTB_NO_BUILD:-}" = 1 ] || dotnet build "$top/QLTB.sln" -nologo -v q

wait_for() { # file text seconds
	for _ in $(seq "$3"); do grep -q "$2" "$1" 2>/dev/null && return 0; sleep 1; done
	echo "timed out waiting for '$2' in $1" >&2; cat "$1" >&2; return 1
}

dotnet "$top/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll" --port "$sql_port" \
	--data "$data" --schema "$top/Database/QLTB.sql" > "$run/sqlserver.log" 2>&1 &
echo $! > "$run/sqlserver.pid"
wait_for "$run/sqlserver.log" "listening on" 60

MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$top/QuanLyThietBi/src" \
	/socket=tcp:127.0.0.1:$fcgi_port > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"

mkdir -p "$run/nginx"
cat > "$run/nginx.conf" <<NGINX
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
	access_log off;
	client_max_body_size 20m;
	client_body_temp_path $run/nginx/body;
	fastcgi_temp_path $run/nginx/fastcgi;
	proxy_temp_path $run/nginx/proxy;
	uwsgi_temp_path $run/nginx/uwsgi;
	scgi_temp_path $run/nginx/scgi;
	include /etc/nginx/mime.types;
	server {
		listen 127.0.0.1:$web_port;
		root $top/QuanLyThietBi/src;
		index Default.aspx;
		location ^~ /bin/ { return 404; }
		location / {
			fastcgi_index Default.aspx;
			fastcgi_pass 127.0.0.1:$fcgi_port;
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
		}
	}
}
NGINX
nginx -c "$run/nginx.conf"

url="http://127.0.0.1:$web_port/MINONOR_/_default.aspx"
for _ in $(seq 120); do
	code=$(curl -s -o /dev/null -w '%{http_code}' -m 60 "$url" || true)
	[ "$code" = 200 ] && break
	sleep 1
done
[ "$code" = 200 ] || { echo "the site did not answer (HTTP $code); see $run/fastcgi.log" >&2; exit 1; }
echo "QLTB is running: $url"
