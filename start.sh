#!/usr/bin/env bash
# Builds if needed, puts the explorer.exe stand-in on the PATH, starts the stand-in server of stubs/update-server on 127.0.0.1:8765, points ServerUrl at it,
# and starts AutoUpdater.exe under Mono (on an Xvfb display of its own when no DISPLAY is set).
set -e
cd "$(dirname "$0")"
app=002_AutoUpdater/bin/Debug/net48/AutoUpdater.exe
[ -f "$app" ] && [ -z "$(find 001_AutoUpdater/src 002_AutoUpdater/src -newer "$app" -print -quit)" ] || dotnet build 002_AutoUpdater -nologo -v q
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
python3 stubs/update-server/server.py --port 8765 2>/tmp/autoupdater-server.log & pids+=($!)
perl -0pi -e 's|(name="ServerUrl"[^>]*>\s*)<value\s*/>|$1<value>http://127.0.0.1:8765</value>|' "$app.config"
if [ -z "$DISPLAY" ]; then
  Xvfb :98 -screen 0 1400x900x24 >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:98
  sleep 1
fi
export PATH="$PWD/stubs/explorer:$PATH"   # the stand-in for Windows Explorer
mono "$app"
