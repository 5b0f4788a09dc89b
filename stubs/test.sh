#!/usr/bin/env bash
# Builds everything and runs the tests under Mono, with the stand-ins started as the start command
# starts them (and Xvfb when there is no $DISPLAY).
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
# the program needs a specific culture (the invariant one of C or POSIX makes it fail)
case "${LANG:-}" in ""|C|C.*|POSIX) export LANG=en_GB.UTF-8 ;; esac
case "${LC_ALL:-}" in C|C.*|POSIX) unset LC_ALL ;; esac
export MONO_IOMAP=all
bash "$ROOT/stubs/build.sh"
source "$ROOT/stubs/setup.sh"
trap '[ -z "$PRINTER_PID" ] || kill "$PRINTER_PID" 2> /dev/null' EXIT
RUNNER="$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
TESTS="$ROOT/tests/bin/Debug/net48/ColorToneMatchingAssistant.Tests.dll"
if [ -n "${DISPLAY:-}" ]; then
    mono "$RUNNER" "$TESTS" -noappdomain
else
    xvfb-run -a mono "$RUNNER" "$TESTS" -noappdomain
fi
