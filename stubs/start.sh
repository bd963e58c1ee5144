#!/usr/bin/env bash
# Starts MellaRio with the jig stand-in: builds the program and the pty shim (stubs/ptyshim.c),
# starts stubs/jig.py, a stand-in for the jig hardware, with this script's arguments (for example
# --touch 1005), prints the port to type into the main window, and runs the program under Mono.
# The stand-in stops when the program exits.
set -e
cd "$(dirname "$0")/.."
dotnet build src/MellaRio -nologo -v q
bin=src/MellaRio/bin/Debug/net48
gcc -shared -fPIC -o "$bin/ptyshim.so" stubs/ptyshim.c -ldl

rm -f "$bin/jig.port"
python3 -u stubs/jig.py "$@" > "$bin/jig.port" &
jig=$!
trap 'kill $jig' EXIT
while [ ! -s "$bin/jig.port" ]; do sleep 0.1; done
echo "Jig stand-in on $(head -n 1 "$bin/jig.port"): type it into the Port box and press Connect."

LD_PRELOAD="$PWD/$bin/ptyshim.so" MONO_IOMAP=all mono "$bin/MellaRio.exe"
