#!/usr/bin/env bash
# Runs the whole xunit suite under Mono (build first: dotnet build ebox.sln), one process per area
# (tests/<area>/, namespace ebox.tests.<area>): the program keeps its state in statics (DM, the
# contexts), so each area starts from a fresh program. Arguments go to each run (e.g. -class NAME).
# Windows tests need a display: DISPLAY must point at an X server (Xvfb).
# The runner runs beside the tests in bin/Debug without a test domain of its own (-noappdomain): Mono
# can hang unloading one whose threads wait in native calls (the stand-ins' ports). Once a summary is
# printed the runner gets 10 s to exit, then it is stopped and the summary counts.
set -uo pipefail
cd "$(dirname "$0")"
tools="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
cp "$tools"/xunit.console.exe "$tools"/xunit.console.exe.config "$tools"/xunit.runner.*.dll bin/Debug/
export MONO_IOMAP=all
# Mono's SerialPort opens the serial stand-ins' ptys only with this shim (stubs/serial, README ## serial)
if make -s -C ../stubs/serial >/dev/null; then export LD_PRELOAD="$PWD/../stubs/serial/libptyshim.so"; fi
passed=0; failed=0; skipped=0; rc=0
for dir in */; do
  area=${dir%/}
  [ "$area" = bin ] || [ "$area" = obj ] && continue
  out=$(mktemp)
  # Mono's file dialogs keep their last folder in $HOME/.mono: each area starts with a home of its own
  home=$(mktemp -d)
  (cd bin/Debug && HOME=$home exec mono xunit.console.exe ebox.tests.dll -noappdomain -parallel none -namespace "ebox.tests.$area" "$@") > "$out" 2>&1 &
  pid=$!
  tail -f --pid=$pid "$out" &
  for ((t = 0; t < 1200; t++)); do
    kill -0 $pid 2>/dev/null || break
    if grep -qE "Total: [0-9]+" "$out"; then
      for ((g = 0; g < 10; g++)); do kill -0 $pid 2>/dev/null || break; sleep 1; done
      kill -9 $pid 2>/dev/null
      break
    fi
    sleep 1
  done
  kill -9 $pid 2>/dev/null
  wait $pid 2>/dev/null
  sleep 1
  line=$(grep -E "Total: [0-9]+" "$out" | tail -1)
  rm -rf "$out" "$home"
  if [ -z "$line" ]; then echo "$area: no test summary"; rc=1; continue; fi
  n=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
  [ "$n" = 0 ] && continue
  f=$(( $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line") + $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line") ))
  s=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
  passed=$((passed + n - f - s)); failed=$((failed + f)); skipped=$((skipped + s))
done
echo "$passed passed, $failed failed, $skipped skipped"
[ $failed = 0 ] && [ $passed -gt 0 ] || rc=1
exit $rc
