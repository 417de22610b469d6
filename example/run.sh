#!/usr/bin/env bash
# Builds, starts the stand-in PELDEBEX server in the background on a free loopback port, runs the example against it
# (with this script as the file it uploads) and stops the server.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PELDEBEX.Client.Access.Proxy.sln -v q -nologo >/dev/null
port=$((20000 + RANDOM % 20000))
while (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do port=$((20000 + RANDOM % 20000)); done
log=$(mktemp)
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe --port "$port" --user demo --password demo > "$log" &
server=$!
trap 'kill $server 2>/dev/null || true; rm -f "$log"' EXIT
until grep -q listening "$log"; do sleep 0.2; done
mono example/bin/Debug/net48/Example.exe 127.0.0.1 "$port" demo demo example/run.sh
