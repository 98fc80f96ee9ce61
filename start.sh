#!/bin/sh
# Starts PHForm.exe under Mono with the meter stand-in (stubs/meter) on both links: USB through
# libUSBAccess.so, RS-232C through a pty that socat makes at /dev/ttyUSB0 (needs root to create
# the link in /dev). Builds the stand-ins and the program first when needed.
# Usage: ./start.sh [meter input file]      (default: stubs/meter/meter.txt)
# Environment: METER_PORT (default /dev/ttyUSB0). Without DISPLAY it runs under xvfb-run.
set -e
cd "$(dirname "$0")"
METER_DIR=$PWD/stubs/meter
METER_FILE=$(realpath "${1:-$METER_DIR/meter.txt}")
METER_PORT=${METER_PORT:-/dev/ttyUSB0}
EXE=PHForm/bin/Debug/net48/PHForm.exe
export METER_FILE

make -s -C "$METER_DIR"
if [ ! -f "$EXE" ] || [ -n "$(find Connection Data PHForm -newer "$EXE" -not -path '*/obj/*' \
		-not -path '*/bin/*' -type f -print -quit)" ]; then
	dotnet build PHForm.sln
fi

stubs/printer.sh

# The meter on the RS-232C side; stopped when the program exits.
socat PTY,link="$METER_PORT",raw,echo=0 EXEC:"$METER_DIR/meter $METER_FILE" &
SOCAT_PID=$!
trap 'kill $SOCAT_PID 2>/dev/null' EXIT
trap 'exit 130' INT TERM
for i in 1 2 3 4 5 6 7 8 9 10; do
	[ -e "$METER_PORT" ] && break
	sleep 0.2
done

run=""
[ -n "$DISPLAY" ] || run="xvfb-run -a"
MONO_IOMAP=all LD_PRELOAD="$METER_DIR/ptyioctl.so" \
	LD_LIBRARY_PATH="$METER_DIR${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" \
	$run mono "$EXE"
