#!/usr/bin/env bash
# Installs what is missing, builds AutoUpdater.exe, SelfUpdate.exe and the tests, and runs the tests under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb >/dev/null
fi
dotnet build tests/AutoUpdater.Tests -nologo -v q
export XDG_DATA_HOME=$(mktemp -d)   # the tests' own user settings
if [ -z "$DISPLAY" ]; then
  Xvfb :97 -screen 0 1400x900x24 >/dev/null 2>&1 & xvfb=$!
  trap 'kill $xvfb' EXIT
  export DISPLAY=:97
  sleep 1
fi
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
set +e
mono "$runner" tests/AutoUpdater.Tests/bin/Debug/net48/AutoUpdater.Tests.dll | tee /tmp/autoupdater-tests.log
rc=${PIPESTATUS[0]}
set -e
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/autoupdater-tests.log | tail -1 |
  tr -dc '0-9,' | awk -F, '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed" }'
exit $rc
