#!/usr/bin/env bash
# Builds, starts the stub Twitter server on 127.0.0.1:8790 unless something listens there, and
# runs the program from its own folder (it needs a DISPLAY).
set -eu
cd "$(dirname "$0")"
dotnet build -c Release
if ! (exec 3<>/dev/tcp/127.0.0.1/8790) 2>/dev/null; then
  mono stubs/TwitterApi/bin/Release/net48/TwitterApi.exe --port 8790 &
  trap 'kill $!' EXIT
  until (exec 3<>/dev/tcp/127.0.0.1/8790) 2>/dev/null; do sleep 0.2; done
fi
cd src/bin/Release/net48
mono TweeeetBot.exe
