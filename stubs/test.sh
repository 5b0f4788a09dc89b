#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, with the stand-ins started as the start command
# starts them (and Xvfb when there is no $DISPLAY).
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
bash "$ROOT/stubs/build.sh"
source "$ROOT/stubs/setup.sh"
trap '[ -z "$PRINTER_PID" ] || kill "$PRINTER_PID" 2> /dev/null' EXIT
RUNNER="$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
TESTS="$ROOT/tests/bin/Debug/net48/ColorToneMatchingAssistant.Tests.dll"
run_on_display mono "$RUNNER" "$TESTS" -noappdomain
