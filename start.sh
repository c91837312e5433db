#!/bin/sh
# Builds and starts the program (needs a display: DISPLAY=:N, or run it under xvfb-run -a).
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build Obmelor -c Release -nologo -v q
export MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyshim.so"
exec mono Obmelor/bin/Release/net48/Obmelor.exe "$@"
