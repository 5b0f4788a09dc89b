#!/usr/bin/env bash
# Starts what the program and the tests need on this machine: cupsd, the stand-in printer
# (printer.py, a listener on 127.0.0.1:$PRINTER_PORT that saves each job in $PRINTER_JOBS) and one
# CUPS queue for each stand-in printer in $EPDM_PRINTERS, and the culture Mono runs with. Source it;
# it sets PRINTER_PID to the listener it started (empty when one was already listening) and
# defines run_on_display.
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export EPDM_PRINTERS="${EPDM_PRINTERS:-$STUBS/printers.txt}"
export PRINTER_PORT="${PRINTER_PORT:-9100}"
export PRINTER_JOBS="${PRINTER_JOBS:-$(dirname "$STUBS")/jobs}"
# the program needs a specific culture (the invariant one of C or POSIX makes it fail)
case "${LANG:-}" in ""|C|C.*|POSIX) export LANG=en_GB.UTF-8 ;; esac
case "${LC_ALL:-}" in C|C.*|POSIX) unset LC_ALL ;; esac
export MONO_IOMAP=all

# runs a command on $DISPLAY, or under xvfb-run when there is none
run_on_display() {
    if [ -n "${DISPLAY:-}" ]; then
        "$@"
    else
        xvfb-run -a "$@"
    fi
}

if ! pgrep -x cupsd > /dev/null; then
    cupsd
    for i in $(seq 50); do lpstat -r 2> /dev/null | grep -q "is running" && break; sleep 0.2; done
fi

PRINTER_PID=
if ! (: > "/dev/tcp/127.0.0.1/$PRINTER_PORT") 2> /dev/null; then
    python3 "$STUBS/printer.py" "$PRINTER_PORT" "$PRINTER_JOBS" &
    PRINTER_PID=$!
    for i in $(seq 50); do (: > "/dev/tcp/127.0.0.1/$PRINTER_PORT") 2> /dev/null && break; sleep 0.1; done
fi

grep -v '^[[:space:]]*#' "$EPDM_PRINTERS" | while IFS='|' read -r name model rest; do
    [ -n "$name" ] || continue
    lpadmin -p "$name" -E -v "socket://127.0.0.1:$PRINTER_PORT" -D "$model" 2> /dev/null || echo "setup: no queue $name" >&2
done
