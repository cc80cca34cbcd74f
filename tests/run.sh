#!/usr/bin/env bash
# Runs the whole xunit suite under Mono (build first: dotnet build ebox.sln).
# Windows tests need a display: DISPLAY must point at an X server (Xvfb).
set -uo pipefail
cd "$(dirname "$0")"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
# Mono's SerialPort opens the serial stand-ins' ptys only with this shim (stubs/serial, README ## serial)
if make -s -C ../stubs/serial >/dev/null; then export LD_PRELOAD="$PWD/../stubs/serial/libptyshim.so"; fi
out=$(mktemp)
mono "$runner" bin/Debug/ebox.tests.dll -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
rm -f "$out"
if [ -n "$line" ]; then
  echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
fi
exit $rc
