#!/usr/bin/env bash
# Builds the product, starts the licence-server stand-in on this machine, runs the program
# (Startup2 -> Help window) under Mono, and stops the stand-in when the window closes.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 003_UserInterface/UserInterface.csproj -nologo -v q
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 stubs/license_server.py "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
export LICENSE_SERVER="http://127.0.0.1:$port"
export MONO_IOMAP=all
mono 003_UserInterface/bin/Debug/net48/UserInterface.exe
