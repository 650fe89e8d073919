#!/usr/bin/env bash
# Serves a web app's site folder on http://127.0.0.1:<port>/ the way a server does: nginx in front of
# fastcgi-mono-server4 (IIS's place), both bound to 127.0.0.1.
#   bash build/serve.sh <site folder> <port> [<build output>]
# The site folder may also be named as sites/<name> is, by its name alone. The site's bin/ gets the
# built assemblies (by default bin/<name of the site folder>/Debug of `dotnet build`, or the library's
# bin/eDocument.Core/Debug, with the plug-ins, for a site that has no project of its own; bin/ is not committed).
# nginx's config is generated into a temp folder; the FastCGI server listens on 127.0.0.1:<port + 1>
# (FASTCGI_PORT chooses another). Runs in the foreground until it is stopped (Ctrl-C or SIGTERM), then
# stops both servers; it also stops when either of them ends.
set -eu
cd "$(dirname "$0")/.."
if [ $# -lt 2 ]; then echo "usage: $0 <site folder> <port> [<build output>]" >&2; exit 2; fi
if [ ! -d "$1" ] && [ -d "sites/$1" ]; then set -- "sites/$1" "${@:2}"; fi
site=$(cd "$1" && pwd)
port=$2
out=${3:-bin/$(basename "$site")/Debug}
if [ $# -lt 3 ] && [ ! -d "$out" ] && [ ! -d "build/$(basename "$site")" ]; then out=bin/eDocument.Core/Debug; fi
fport=${FASTCGI_PORT:-$((port + 1))}
export PATH="$PATH:/usr/sbin"
# The server code builds its folders with backslashes (Windows paths): Mono maps them to the file system.
export MONO_IOMAP=all

if [ ! -d "$out" ]; then echo "$out: no build output (dotnet build first)" >&2; exit 1; fi
mkdir -p "$site/bin"
cp -r "$out"/. "$site/bin/"
# A site served from the library's output (the server site, which has no project) gets the plug-ins that the
# programs' builds put beside them (build/plugins.props): its start scans bin/ for their types.
if [ "$(cd "$out" && pwd)" = "$PWD/bin/eDocument.Core/Debug" ]; then
  for p in $(sed -n 's|.*build/\([^/]*\)/[^/]*\.csproj.*|\1|p' build/plugins.props); do
    if [ ! -d "bin/$p/Debug" ]; then echo "bin/$p/Debug: no build output (dotnet build first)" >&2; exit 1; fi
    cp -r "bin/$p/Debug"/. "$site/bin/"
  done
fi
# Posten's postal code register (the zip code import's eDocument.Server.PostenElektroniskPostAdresseBokUrl): a setting that
# names the sample db/Postnummerregister-ansi.txt gets its file: address in this checkout.
register="file://$PWD/db/Postnummerregister-ansi.txt"
sed -i "s|\(key=\"eDocument.Server.PostenElektroniskPostAdresseBokUrl\" value=\"\)[^\"]*db/Postnummerregister-ansi.txt\"|\1$register\"|" "$site/Web.config"

tmp=$(mktemp -d)
chmod 755 "$tmp"
cat >"$tmp/nginx.conf" <<EOF
worker_processes 1;
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_max_body_size 100m;
  client_body_temp_path $tmp/body;
  fastcgi_temp_path $tmp/fastcgi;
  proxy_temp_path $tmp/proxy;
  scgi_temp_path $tmp/scgi;
  uwsgi_temp_path $tmp/uwsgi;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fport;
    }
  }
}
EOF

pids=()
stop() {
  trap - EXIT
  [ ${#pids[@]} -gt 0 ] && kill "${pids[@]}" 2>/dev/null
  wait
  rm -rf "$tmp"
}
trap stop EXIT
trap 'exit 143' TERM
trap 'exit 130' INT
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fport" /printlog /loglevels=Standard &
pids+=($!)
nginx -e "$tmp/error.log" -p "$tmp" -c "$tmp/nginx.conf" &
pids+=($!)
echo "serving $site on http://127.0.0.1:$port/ (FastCGI on 127.0.0.1:$fport)"
wait -n
