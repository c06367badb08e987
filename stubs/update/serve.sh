#!/bin/bash
# Stand-in for the update server: serves cei.xml + update.zip (holding the installer stand-in,
# Installer.cs) on 127.0.0.1 and points the program's UpdateXmlUrl setting at it.
# Usage: stubs/update/serve.sh [version=1.0.1.0] [port=8765]   (env EASY_CONFIG = config to rewrite)
# Stop with Ctrl-C, or `kill %1` / `kill PID` when run in the background.
set -e
ver=${1:-1.0.1.0}; port=${2:-8765}
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd); root=$(cd "$here/../.." && pwd)
cfg=${EASY_CONFIG:-$root/src/bin/Debug/net48/EasyGenerico.exe.config}
[ -f "$cfg" ] || { echo "serve.sh: config $cfg not found - build the program first" >&2; exit 1; }

dir=$(mktemp -d /tmp/update-standin.XXXXXX); pid=
cleanup() { set +e; [ -n "$pid" ] && kill "$pid" 2>/dev/null && wait "$pid" 2>/dev/null; rm -rf "$dir"; }
trap cleanup EXIT; trap 'exit 130' INT; trap 'exit 143' TERM HUP

mcs -nologo -out:"$dir/installer_standin.exe" "$here/Installer.cs"
(cd "$dir" && python3 -m zipfile -c update.zip installer_standin.exe)
echo "<update url=\"http://127.0.0.1:$port/update.zip\" ver=\"$ver\"/>" > "$dir/cei.xml"

python3 - "$cfg" "http://127.0.0.1:$port/cei.xml" <<'PY'
import re, sys
path, url = sys.argv[1:]
data = open(path, 'rb').read()
data, n = re.subn(rb'(<setting\s+name="UpdateXmlUrl"[^>]*>\s*<value>)[^<]*(</value>)',
                  lambda m: m.group(1) + url.encode() + m.group(2), data)
if n != 1: sys.exit("serve.sh: no UpdateXmlUrl <value> found in " + path)
open(path, 'wb').write(data)
PY

python3 -m http.server "$port" --bind 127.0.0.1 --directory "$dir" & pid=$!
sleep 1; kill -0 "$pid" 2>/dev/null || { echo "serve.sh: server failed to start (port $port busy?)" >&2; exit 1; }
echo "serve.sh: serving $dir on http://127.0.0.1:$port/ (cei.xml ver=$ver, update.zip); pid $$, server pid $pid"
echo "serve.sh: UpdateXmlUrl in $cfg -> http://127.0.0.1:$port/cei.xml"
wait "$pid"
