#!/usr/bin/env bash
# Builds everything: the stand-in libraries (libEPDM.so, libkernel32.so, libwinspool.so), the
# program and the tests, and puts the libraries beside the program and the tests.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
OUT="$ROOT/stubs/bin"
mkdir -p "$OUT"
gcc -shared -fPIC -O2 -o "$OUT/libEPDM.so" "$ROOT/stubs/epdm.c"
gcc -shared -fPIC -O2 -o "$OUT/libkernel32.so" "$ROOT/stubs/kernel32.c"
gcc -shared -fPIC -O2 -o "$OUT/libwinspool.so" "$ROOT/stubs/winspool.c" -lcups
dotnet build "$ROOT/tests/ColorToneMatchingAssistant.Tests.csproj" -nologo -v q
for dir in "$ROOT/src/bin/Debug/net48" "$ROOT/tests/bin/Debug/net48"; do
    cp "$OUT"/*.so "$dir/"
done
