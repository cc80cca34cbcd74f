#!/usr/bin/env bash
# Runs the whole xunit suite under Mono (build first: dotnet build ebox.sln).
# Windows tests need a display: DISPLAY must point at an X server (Xvfb).
# The runner runs beside the tests in bin/Debug without a test domain of its own (-noappdomain): Mono
# can hang unloading one whose threads wait in native calls (the stand-ins' ports). Once the summary is
# printed the runner gets 30 s to exit, then it is stopped and the summary counts.
set -uo pipefail
cd "$(dirname "$0")"
tools="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
cp "$tools"/xunit.console.exe "$tools"/xunit.console.exe.config "$tools"/xunit.runner.*.dll bin/Debug/
export MONO_IOMAP=all
# Mono's SerialPort opens the serial stand-ins' ptys only with this shim (stubs/serial, README ## serial)
if make -s -C ../stubs/serial >/dev/null; then export LD_PRELOAD="$PWD/../stubs/serial/libptyshim.so"; fi
out=$(mktemp)
(cd bin/Debug && exec mono xunit.console.exe ebox.tests.dll -noappdomain -parallel none "$@") > "$out" 2>&1 &
pid=$!
tail -f --pid=$pid "$out" &
stopped=0
for ((t = 0; t < 3600; t++)); do
  kill -0 $pid 2>/dev/null || break
  if grep -qE "Total: [0-9]+" "$out"; then
    for ((g = 0; g < 30; g++)); do kill -0 $pid 2>/dev/null || break; sleep 1; done
    if kill -0 $pid 2>/dev/null; then kill -9 $pid; stopped=1; fi
    break
  fi
  sleep 1
done
if kill -0 $pid 2>/dev/null; then kill -9 $pid; echo "test run timed out"; fi
wait $pid; rc=$?
sleep 1
line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
rm -f "$out"
[ -n "$line" ] || { echo "no test summary"; exit 1; }
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
if [ $stopped = 1 ]; then echo "(the runner hung after its summary and was stopped)"; rc=$(( failed + errors > 0 ? 1 : 0 )); fi
exit $rc
