#!/bin/bash
# Start command for this machine, not part of the product: builds the preload library and the
# launcher, starts the tracker stand-in (rastreador.py) on a port (default /dev/ttyUSB0) and runs
# the configurator through the launcher on the caller's DISPLAY, e.g. xvfb-run -a stubs/iniciar.sh
set -e
cd "$(dirname "$0")"
PORTA="${1:-/dev/ttyUSB0}"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/ioctl_pty.so ioctl_pty.c -ldl
dotnet build Lancador -nologo -v quiet -o bin/Lancador
python3 rastreador.py "$PORTA" &
RASTREADOR=$!
trap 'kill $RASTREADOR 2>/dev/null' EXIT
while [ ! -L "$PORTA" ]; do sleep 0.1; done
cd bin/Lancador
LD_PRELOAD="$PWD/../ioctl_pty.so" mono Lancador.exe
