#!/usr/bin/env bash
# Builds if needed and starts AutoUpdater.exe under Mono (on an Xvfb display of its own when no DISPLAY is set).
set -e
cd "$(dirname "$0")"
app=002_AutoUpdater/bin/Debug/net48/AutoUpdater.exe
[ -f "$app" ] && [ -z "$(find 001_AutoUpdater/src 002_AutoUpdater/src -newer "$app" -print -quit)" ] || dotnet build 002_AutoUpdater -nologo -v q
if [ -z "$DISPLAY" ]; then
  Xvfb :98 -screen 0 1400x900x24 >/dev/null 2>&1 & xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:98
  sleep 1
fi
mono "$app"
