#!/bin/sh
# Builds every project and runs every test under a virtual display.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build tests/Obmelor.Tests -c Release -nologo -v q
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyshim.so"
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/Obmelor.Tests/bin/Release/net48/Obmelor.Tests.dll -parallel none "$@"
