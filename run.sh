#!/bin/bash
# bash run.sh test   installs Mono and Xvfb where missing, builds, and runs every test.
# bash run.sh start  starts the program.
# Both start the API stand-in (stubs/printhub) on a free local port and point the program at it.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth
fi
dotnet build stubs/printhub -nologo -v q
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
dotnet stubs/printhub/bin/Debug/net10.0/printhub.dll --urls "http://127.0.0.1:$port" >/dev/null & stub=$!
trap 'kill $stub' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do kill -0 $stub; sleep 0.2; done
export GALLATRO_BASE_URL="http://127.0.0.1:$port/" MONO_IOMAP=all
if [ "$1" = start ]; then
    dotnet build 001_gallatro/src -nologo -v q
    if [ -z "$DISPLAY" ]; then run="xvfb-run -a"; fi
    $run mono 001_gallatro/src/bin/Debug/net48/gallatro.exe
else
    dotnet build 001_gallatro/tests -nologo -v q
    export XDG_CONFIG_HOME=$(mktemp -d)
    timeout 900 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        001_gallatro/tests/bin/Debug/net48/gallatro.tests.dll
fi
