#!/bin/bash
# Starts the device stand-in on a pseudo-terminal linked at /dev/ttyUSB0 (or $VALNETRO_PORT), then
# ValneTro with the modem-line library and the browser stand-in on PATH, as a user starts the program
# on a PC with the sensor plugged in. Extra arguments go to the device stand-in (e.g. --distance 120).
# Build first with build.sh.
set -euo pipefail
cd "$(dirname "$0")"
port="${VALNETRO_PORT:-/dev/ttyUSB0}"
mono stubs/Device/bin/Release/net48/DeviceStandIn.exe --link "$port" --log "${TMPDIR:-/tmp}/valnetro-device.log" "$@" &
device=$!
trap 'kill $device 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done
PATH="$PWD/stubs/browser:$PATH" LD_PRELOAD="$PWD/stubs/native/libmodemlines.so" MONO_IOMAP=all mono ValneTro/bin/Release/net48/ValneTro.exe
