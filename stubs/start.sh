#!/usr/bin/env bash
# Starts the program with its stand-ins: builds if needed, starts cupsd, the stand-in printer and
# its CUPS queues (setup.sh), then runs the program on $DISPLAY, or under xvfb-run when there is
# none, until it ends.
set -uo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
EXE="$ROOT/src/bin/Debug/net48/ColorToneMatchingAssistant.exe"
[ -f "$EXE" ] && [ -f "$ROOT/src/bin/Debug/net48/libEPDM.so" ] || bash "$ROOT/stubs/build.sh" || exit 1
source "$ROOT/stubs/setup.sh"
trap '[ -z "$PRINTER_PID" ] || kill "$PRINTER_PID" 2> /dev/null' EXIT
run_on_display mono "$EXE"
