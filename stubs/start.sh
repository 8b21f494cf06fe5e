#!/bin/bash
# Start script: serves stubs/downloads, the stand-in for the TAC download server, with Python's own
# http.server on a local port, points TAC_DOWNLOADS_URL at it and runs the built TACInstaller.exe with mono
# (or the exe that the first argument names, e.g. an installed TACUpdater.exe); the server stops with the program.
here=$(cd "$(dirname "$0")" && pwd)
port=${TAC_DOWNLOADS_PORT:-8642}
python3 -m http.server --bind 127.0.0.1 --directory "$here/downloads" "$port" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
export TAC_DOWNLOADS_URL=http://127.0.0.1:$port
mono "${1:-$here/../src/bin/Debug/net48/TACInstaller.exe}"
