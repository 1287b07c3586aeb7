#!/bin/bash
# The one test command: installs what is missing, builds the ground station, its tests and the
# serial-line shim, runs the tests under Xvfb and ends with "N passed, N failed".
set -e
cd "$(dirname "$0")"

pkgs="mono-complete libgdiplus xvfb xauth socat gcc fonts-nanum"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    sudo=$([ "$(id -u)" = 0 ] || echo sudo)
    $sudo apt-get update
    $sudo apt-get install -y $pkgs
fi

dotnet build -nologo src/GroundStation.csproj
dotnet build -nologo tests/GroundStation.Tests/GroundStation.Tests.csproj
gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl

runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
data=$(mktemp -d)
trap 'rm -rf "$data"' EXIT
set +e
# HOME too: Mono's file dialog keeps its last folder in ~/.mono, and a gone one fails it.
MONO_IOMAP=all http_proxy=http://127.0.0.1:9 XDG_DATA_HOME="$data" \
    xvfb-run -a -n $((100 + RANDOM % 900)) timeout 480 env LD_PRELOAD="$PWD/stubs/ptyshim/ptyshim.so" HOME="$data" \
    mono "$runner" tests/GroundStation.Tests/bin/Debug/net48/GroundStation.Tests.dll -parallel none -noshadow \
    2>&1 | tee "$data/out.txt"
rc=${PIPESTATUS[0]}
set -e

sum=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$data/out.txt" | tail -1 | tr -dc '0-9,' | tr ',' ' ')
read -r total errors failed skipped <<<"${sum:-1 0 1 0}"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
[ "$rc" = 0 ] && [ "$((errors + failed))" = 0 ]
