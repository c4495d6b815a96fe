#!/bin/bash
# Builds the solution and runs the tests with xunit's console runner under Mono and Xvfb, with
# the preload library that lets Mono open the tracker stand-in's port (see README).
set -e
cd "$(dirname "$0")/.."
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ioctl_pty.so stubs/ioctl_pty.c -ldl
dotnet build TT8750Pluss.slnx -nologo -v quiet
cd tests/bin/Debug/net48
# The tests start the tracker stand-in themselves; none may outlive a run that breaks off.
trap 'pkill -f "rastreador.py /dev/ttyUSB9" || true' EXIT
set +e
LD_PRELOAD="$PWD/../../../../stubs/bin/ioctl_pty.so" xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono xunit.console.exe TT8750Pluss.Tests.dll -noappdomain | tee resultado.txt
codigo=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' resultado.txt | tail -1 |
    { read total erros falhas pulados; echo "$((total - erros - falhas - pulados)) passed, $((erros + falhas)) failed, $pulados skipped"; }
exit $codigo
