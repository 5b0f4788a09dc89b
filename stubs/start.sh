#!/usr/bin/env bash
# Starts the program with its stand-ins: builds if needed, starts cupsd, the stand-in printer and
# its CUPS queues (setup.sh), then runs the program on $DISPLAY, or under xvfb-run when there is
# none, until it ends.
set -uo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
# the program needs a specific culture (the invariant one of C or POSIX makes it fail)
case "${LANG:-}" in ""|C|C.*|POSIX) export LANG=en_GB.UTF-8 ;; esac
case "${LC_ALL:-}" in C|C.*|POSIX) unset LC_ALL ;; esac
export MONO_IOMAP=all
EXE="$ROOT/src/bin/Debug/net48/ColorToneMatchingAssistant.exe"
[ -f "$EXE" ] && [ -f "$ROOT/src/bin/Debug/net48/libEPDM.so" ] || bash "$ROOT/stubs/build.sh" || exit 1
source "$ROOT/stubs/setup.sh"
trap '[ -z "$PRINTER_PID" ] || kill "$PRINTER_PID" 2> /dev/null' EXIT
if [ -n "${DISPLAY:-}" ]; then
    mono "$EXE"
else
    xvfb-run -a mono "$EXE"
fi
