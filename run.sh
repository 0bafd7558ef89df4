#!/usr/bin/env bash
# Starts the stand-in listing site (stubs/site) and points the program at it, then
# `./run.sh` builds and starts the program, `./run.sh test` builds and runs the tests.
cd "$(dirname "$0")"
python3 -m http.server 8765 --bind 127.0.0.1 -d stubs/site > /dev/null 2>&1 &
trap "kill $! 2> /dev/null" EXIT
export PANAMAREALESTATE_URL=http://127.0.0.1:8765
if [ "$1" = test ]; then
  dotnet build tests && xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll
elif [ -n "$DISPLAY" ]; then
  dotnet build src && mono src/bin/Debug/net48/PanamaRealEstate.exe
else
  dotnet build src && xvfb-run -a mono src/bin/Debug/net48/PanamaRealEstate.exe
fi
