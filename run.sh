#!/usr/bin/env bash
# ./run.sh test: installs what is missing (Debian's packages, as root), builds everything, runs the tests.
set -eu
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
dotnet build SGM130.sln
case "${1:-}" in
    test)
        dotnet test SGM130.sln --no-build ;;
    *)
        echo "usage: ./run.sh test"; exit 2 ;;
esac
