#!/usr/bin/env bash
# Starts a web app on 127.0.0.1 under nginx + fastcgi-mono-server4 and prints its URL.
#   bash scripts/start.sh ZenlaLia_Buying [port]    (default port 8005)
#   bash scripts/start.sh OAWeb [port]              (default port 8001)
# It builds the app, lays out its site in run/<app>/site (pages, Web.config, images, bin/), creates the
# database from the shipped schema when there is none, runs both servers from the site folder (relative
# paths in settings, e.g. UploadPath, resolve there) and stops them when it is stopped.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
app="${1:-ZenlaLia_Buying}"
case "$app" in
  ZenlaLia_Buying) index=Index.aspx; port="${2:-8005}" ;;
  OAWeb) index=Default.aspx; port="${2:-8001}" ;;
  *) echo "usage: $0 ZenlaLia_Buying|OAWeb [port]" >&2; exit 2 ;;
esac
proj="$root/$app/$app.csproj"
src="$(dirname "$proj")/src"
run="$root/run/$app-$port"
site="$run/site"
export MONO_IOMAP=all

mkdir -p "$site/bin" "$site/App_Data" "$run/tmp"
dotnet build "$proj" -nologo -v q > "$run/build.log" || { cat "$run/build.log" >&2; exit 1; }
(cd "$src" && find . \( -name '*.aspx' -o -name '*.ashx' -o -name '*.asax' -o -name 'Web.config' -o -name '*.png' \) -exec cp --parents {} "$site" \;)
cp -r "$(dirname "$proj")/bin/Debug/." "$site/bin/"
if [ "$app" = ZenlaLia_Buying ]; then
  # Stand-ins (stubs/): the sign-in page, and the permission service on 127.0.0.1:$((port + 2000)).
  dotnet build "$root/stubs/PermissionService/PermissionService.csproj" -nologo -v q >> "$run/build.log" || { cat "$run/build.log" >&2; exit 1; }
  mkdir -p "$site/SignIn" && cp "$root/stubs/SignIn/Login.aspx" "$site/SignIn/"
  sed -i "s#\(key=\"PermissionService\" value=\"\)[^\"]*#\1http://127.0.0.1:$((port + 2000))#" "$site/Web.config"
fi
schemas=("$root"/*/Maps/*schema.sql)
if [ ! -f "$site/App_Data/ZenlaLia.db" ] && [ -f "${schemas[0]}" ]; then
  cat "${schemas[@]}" | sqlite3 "$site/App_Data/ZenlaLia.db"
fi

fcgi=$((port + 1000))
cat > "$run/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/tmp/body;
  fastcgi_temp_path $run/tmp/fastcgi;
  proxy_temp_path $run/tmp/proxy;
  uwsgi_temp_path $run/tmp/uwsgi;
  scgi_temp_path $run/tmp/scgi;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_index $index;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF

cd "$site"
pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; }
trap stop EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi > "$run/fastcgi.log" 2>&1 &
pids+=($!)
nginx -c "$run/nginx.conf" &
pids+=($!)
if [ "$app" = ZenlaLia_Buying ]; then
  mono "$root/stubs/PermissionService/bin/Debug/PermissionService.exe" $((port + 2000)) > "$run/permission.log" 2>&1 &
  pids+=($!)
fi
echo "http://127.0.0.1:$port/"
wait -n
