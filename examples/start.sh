#!/usr/bin/env bash
# Starts the backend replacement on 127.0.0.1, then the app on the stand-in device pointed at it.
# Arguments go to examples/AndroidHost; standard input holds the touches (see examples/AndroidHost/Program.cs).
set -euo pipefail
cd "$(dirname "$0")/.."
port=${BEAUTYAPP_PORT:-5080}
dotnet build -v q --nologo examples/AndroidHost >/dev/null
dotnet build -v q --nologo stubs/Backend >/dev/null
dotnet stubs/Backend/bin/Debug/net10.0/Backend.dll --urls "http://127.0.0.1:$port" &
backend=$!
trap 'kill $backend 2>/dev/null' EXIT
for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
BEAUTYAPP_ENDPOINTS_URL="http://127.0.0.1:$port/config/production.json" dotnet examples/AndroidHost/bin/Debug/net10.0/AndroidHost.dll "$@"
