#!/usr/bin/env bash
# ./run.sh test: installs what is missing (Debian's packages, as root), builds everything, runs the tests.
# ./run.sh start [REGISTER FILE]: the same install and build, then the socat cable, the device
# stand-in on it and the configurator; both stop when the window closes.
set -eu
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil socat xvfb xauth gcc"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
dotnet build SGM130.sln
export LD_PRELOAD=$PWD/stubs/ptyserial.so
case "${1:-}" in
    test)
        dotnet test SGM130.sln --no-build ;;
    start)
        rm -f /tmp/ttySGM130 /tmp/ttySGM130.dev /tmp/ttySGM130.in
        socat pty,raw,echo=0,link=/tmp/ttySGM130 pty,raw,echo=0,link=/tmp/ttySGM130.dev & socat=$!
        mkfifo /tmp/ttySGM130.in
        exec 3<>/tmp/ttySGM130.in
        while [ ! -e /tmp/ttySGM130.dev ]; do sleep 0.1; done
        mono stubs/DeviceStub/bin/Debug/net48/DeviceStub.exe /tmp/ttySGM130.dev 5020 "${2:-stubs/sgm130.regs}" <&3 & stub=$!
        trap 'kill $stub $socat; rm -f /tmp/ttySGM130.in' EXIT
        display=""; [ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
        $display mono src/SGM130_Configurator/bin/Debug/net48/SGM130_Configurator.exe ;;
    *)
        echo "usage: ./run.sh test | ./run.sh start [stubs/map110.regs]"; exit 2 ;;
esac
