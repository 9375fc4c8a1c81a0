#!/usr/bin/env bash
# Builds if needed, puts the explorer.exe stand-in on the PATH, starts the stand-in server of stubs/update-server on
# 127.0.0.1:8765 (with the installer stand-in and latest.json on its update site), points ServerUrl at it, and starts
# AutoUpdater.exe under Mono (on an Xvfb display of its own when no DISPLAY is set).
# LATEST_VERSION=1.0.0.1 bash start.sh offers that version in latest.json, to try the self-update.
set -e
cd "$(dirname "$0")"
app=AutoUpdater/bin/Debug/net48/AutoUpdater.exe
[ -f "$app" ] && [ -z "$(find AutoUpdater SelfUpdate -name bin -prune -o -name obj -prune -o -newer "$app" -print -quit)" ] || dotnet build AutoUpdater -nologo -v q
site=stubs/update-server/site/Updates/AutoUpdater
mkdir -p "$site/installers"
[ -f stubs/installer/bin/Debug/net48/AutoUpdaterSetup.exe ] || dotnet build stubs/installer -nologo -v q
cp stubs/installer/bin/Debug/net48/AutoUpdaterSetup.exe "$site/installers/"
version=${LATEST_VERSION:-$(sed -n 's:.*<Version>\(.*\)</Version>.*:\1:p' AutoUpdater/AutoUpdater.csproj)}
sha=$(sha256sum "$site/installers/AutoUpdaterSetup.exe" | cut -d' ' -f1)
printf '{"version":"%s","required":false,"installerUrl":"http://127.0.0.1:8765/Updates/AutoUpdater/installers/AutoUpdaterSetup.exe","sha256":"%s"}\n' "$version" "$sha" > "$site/latest.json"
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
mono "$app" || true
# After a self-update, SelfUpdate.exe runs the installer and starts the app again: keep the server and display until they end.
while pgrep -f 'SelfUpdate.exe|AutoUpdater.exe' >/dev/null; do sleep 1; done
