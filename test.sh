#!/usr/bin/env bash
# Builds the solution and runs the tests under mono, against the stub Twitter server.
set -eu
cd "$(dirname "$0")"
dotnet build -c Release
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
port=8791
work=$(mktemp -d)
pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null || true; rm -rf "$work"; }
trap cleanup EXIT

if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1024x768x24 -nolisten tcp >/dev/null 2>&1 &
  pids+=($!)
  export DISPLAY=:97
  until [ -e /tmp/.X11-unix/X97 ]; do sleep 0.2; done
  # A window manager, so that minimising a window (the tray job) takes effect.
  openbox >/dev/null 2>&1 &
  pids+=($!)
fi
mono stubs/TwitterApi/bin/Release/net48/TwitterApi.exe --port $port >"$work/posts.txt" &
pids+=($!)
until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 0.2; done

mkdir "$work/home"
cd tests/bin/Release/net48
HOME="$work/home" TWITTER_STUB_OUT="$work/posts.txt" mono "$runner" TweeeetBot.Tests.dll
