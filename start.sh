#!/usr/bin/env bash
# Starts RSSBalloon on this machine: an X display (Xvfb :99 unless DISPLAY is set), the tray
# trayer, the update server stand-in on 127.0.0.1:8080 as http_proxy, and the program in ./run.
set -e
cd "$(dirname "$0")"
dotnet build src/RSSBalloon
dotnet build stubs/UpdateServer
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    Xvfb :99 -screen 0 1024x768x24 &
    sleep 1
fi
trayer --edge top --align right &
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe stubs/www 8080 &
mkdir -p run
cd run
http_proxy=http://127.0.0.1:8080 mono ../src/RSSBalloon/bin/Debug/net48/RSSBalloon.exe
