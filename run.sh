#!/usr/bin/env bash
# Starts the client here: the stand-ins of stubs/ (E-Box on a pty, SCPI instruments, GW serial
# instruments and capture card, vendor web server) and alrera.exe in local mode, under Xvfb when
# there is no display. Build first (dotnet build ebox.sln). `./run.sh makecmpt` starts MakeCmpt.
# The stand-ins end with the client. Installs the Debian packages it needs when they are missing.
set -u
root=$(cd "$(dirname "$0")" && pwd)
bin="$root/002_alrera/bin/Debug"
if ! command -v mono >/dev/null 2>&1 || ! command -v xdg-open >/dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb libgdiplus gcc make xdg-utils
fi
cd "$bin" || exit 1
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :88 -screen 0 1600x1000x24 >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:88
fi
export MONO_IOMAP=all
if [ "${1:-}" = "makecmpt" ]; then mono MakeCmpt.exe; exit; fi
make -s -C "$root/stubs/serial" && export LD_PRELOAD="$root/stubs/serial/libptyshim.so"
python3 "$root/stubs/ebox/ebox_standin.py" & pids+=($!)
python3 "$root/stubs/scpi/scpi_standin.py" & pids+=($!)
python3 "$root/stubs/serial/gw_standin.py" & pids+=($!)
python3 "$root/stubs/serial/card_standin.py" & pids+=($!)
python3 "$root/stubs/web/webserver.py" --config config.ini --data "$root/stubs/web/data" & pids+=($!)
sleep 1
mono alrera.exe
