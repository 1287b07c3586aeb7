#!/bin/bash
# Starts the ground station on a socat pty pair with the flight controller stand-in on the far end.
# FC_VOLTS (start battery voltage, default 12.6) and FC_FAILSAFE (fail-safe byte, default 0)
# are passed to the stand-in.
set -e
cd "$(dirname "$0")"
R=$PWD
SHIM=$R/stubs/ptyshim/ptyshim.so
dotnet build src/GroundStation.csproj -nologo -v q
dotnet build stubs/FlightController/FlightController.csproj -nologo -v q
[ "$SHIM" -nt stubs/ptyshim/ptyshim.c ] || gcc -shared -fPIC -O2 -o "$SHIM" stubs/ptyshim/ptyshim.c -ldl
mkdir -p run
rm -f /tmp/ttyGCS /tmp/ttyFC
socat -d pty,raw,echo=0,link=/tmp/ttyGCS pty,raw,echo=0,link=/tmp/ttyFC &
SOCAT=$!
# Answers the program's internet check on loopback, so the map starts online on the stand-in's tiles.
printf 'HTTP/1.0 200 OK\r\nContent-Length: 0\r\n\r\n' > run/online.http
socat TCP-LISTEN:8118,bind=127.0.0.1,reuseaddr,fork SYSTEM:"cat $R/run/online.http; cat >/dev/null" &
WEB=$!
trap 'kill $FC $SOCAT $WEB 2>/dev/null' EXIT
while [ ! -e /tmp/ttyFC ]; do sleep 0.1; done
mono stubs/FlightController/bin/Debug/net48/FlightController.exe /tmp/ttyFC "${FC_VOLTS:-12.6}" "${FC_FAILSAFE:-0}" &
FC=$!
echo "In the GCS menu type the port /tmp/ttyGCS, pick a baud rate (any, e.g. 115200), then Connect."
X=
[ -n "$DISPLAY" ] || X="xvfb-run -a"
cd run
$X env MONO_IOMAP=all LD_PRELOAD="$SHIM" http_proxy=http://127.0.0.1:8118 mono "$R/src/bin/Debug/net48/GroundStation.exe"
