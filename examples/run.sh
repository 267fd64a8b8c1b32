#!/usr/bin/env bash
# Starts the stand-in servers (stubs/Hosts) on 127.0.0.1:18080 with a fresh database, calls
# DordaVik.InsuBusiness.<Method> through the example host under Mono and Xvfb, prints the
# reply and stops the stand-ins. Several method/input pairs run in order against the same
# stand-ins. The host runs in a new folder under /tmp, which keeps the stand-ins' database and
# log (hosts.db, hosts.log) and whose paths it prints at the end.
# Usage: examples/run.sh [--analysis] Init examples/init.json [Method input.json ...]
# --analysis runs the host from a copy whose INSUConfigure.ini has [PreAndInProcessAnalysis]
# isOpenAnalysis=1.
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD
# The native stand-ins (stubs/Devices): the voucher scanned, the card inserted (an empty value:
# none), and the center that SiInterface_hsf ([YB] mode other than 3000) talks to.
export DORDAVIK_VOUCHER=${DORDAVIK_VOUCHER-$PWD/examples/devices/voucher.txt}
export DORDAVIK_CARD=${DORDAVIK_CARD-$PWD/examples/devices/card.txt}
export DORDAVIK_CENTER_URL=${DORDAVIK_CENTER_URL-http://127.0.0.1:18080/center}
dotnet build DordaVik.sln -v q -nologo >/dev/null
work=$(mktemp -d /tmp/dordavik-run-XXXXXX) db=$work/hosts.db log=$work/hosts.log
# M6, M6C and M6Confirm change the working directory to D:\HttpServerAPI\bin\libs, and BasicData's
# 导出 writes to D:\, relative folders on this machine: the host runs in a folder that has them.
mkdir -p "$work/D:\HttpServerAPI\bin\libs" "$work/D:"
dotnet stubs/Hosts/bin/Debug/net10.0/Hosts.dll --port 18080 --print-port 18081 --db "$db" >"$log" 2>&1 &
hosts=$!
host=$root/examples/HisHost/bin/Debug/net48 copy=
if [[ ${1:-} == --analysis ]]; then
  shift
  copy=$(mktemp -d /tmp/hishost-XXXXXX)
  cp -r "$host"/. "$copy"
  sed -i 's/^isOpenAnalysis=.*/isOpenAnalysis=1/' "$copy/INSUConfigure.ini"
  host=$copy
fi
trap 'kill $hosts 2>/dev/null; rm -rf $copy; echo "stand-ins: log $log, database $db" >&2' EXIT
while kill -0 $hosts 2>/dev/null && ! grep -q '^listening' "$log"; do sleep 0.2; done
# The dialogs open on the desktop when there is one (DISPLAY), otherwise on a virtual screen.
# A window manager (openbox, when installed) lets forms that maximize themselves do so there.
x=(xvfb-run -a -s "-screen 0 1600x900x24"); wm='command -v openbox >/dev/null && { openbox >/dev/null 2>&1 & };'
[[ -n ${DISPLAY:-} ]] && x=() && wm=
# The print service's fixed address is reached through its stand-in on 18081 as the proxy.
while (($# >= 2)); do
  input=$(realpath "$2")
  (cd "$work" && http_proxy=http://127.0.0.1:18081 no_proxy=127.0.0.1,localhost MONO_IOMAP=all "${x[@]}" \
    sh -c "$wm"' exec mono "$0" "$1" "$2"' "$host/HisHost.exe" "$1" "$input")
  shift 2
done
