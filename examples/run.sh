#!/usr/bin/env bash
# Starts the stand-in servers (stubs/Hosts) on 127.0.0.1:18080 with a fresh database, calls
# DordaVik.InsuBusiness.<Method> through the example host under Mono and Xvfb, prints the
# reply and stops the stand-ins. Several method/input pairs run in order against the same
# stand-ins.  Usage: examples/run.sh Init examples/init.json [Method input.json ...]
set -euo pipefail
cd "$(dirname "$0")/.."
# The native stand-ins (stubs/Devices): the voucher scanned, the card inserted (an empty value:
# none), and the center that SiInterface_hsf ([YB] mode other than 3000) talks to.
export DORDAVIK_VOUCHER=${DORDAVIK_VOUCHER-$PWD/examples/devices/voucher.txt}
export DORDAVIK_CARD=${DORDAVIK_CARD-$PWD/examples/devices/card.txt}
export DORDAVIK_CENTER_URL=${DORDAVIK_CENTER_URL-http://127.0.0.1:18080/center}
dotnet build DordaVik.sln -v q -nologo >/dev/null
db=$(mktemp -u /tmp/hosts-XXXXXX.db)
coproc HOSTS { exec dotnet stubs/Hosts/bin/Debug/net10.0/Hosts.dll --port 18080 --db "$db"; }
trap 'kill $HOSTS_PID 2>/dev/null; rm -f "$db"' EXIT
while read -r line <&"${HOSTS[0]}"; do [[ $line == listening* ]] && break; done
# The dialogs open on the desktop when there is one (DISPLAY), otherwise on a virtual screen.
x=(xvfb-run -a); [[ -n ${DISPLAY:-} ]] && x=()
while (($# >= 2)); do
  MONO_IOMAP=all "${x[@]}" mono examples/HisHost/bin/Debug/net48/HisHost.exe "$1" "$2"
  shift 2
done
