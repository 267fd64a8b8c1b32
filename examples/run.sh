#!/usr/bin/env bash
# Starts the stand-in servers (stubs/Hosts) on 127.0.0.1:18080 with a fresh database, calls
# DordaVik.InsuBusiness.<Method> through the example host under Mono and Xvfb, prints the
# reply and stops the stand-ins. Several method/input pairs run in order against the same
# stand-ins.  Usage: examples/run.sh Init examples/init.json [Method input.json ...]
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build DordaVik.sln -v q -nologo >/dev/null
db=$(mktemp -u /tmp/hosts-XXXXXX.db)
coproc HOSTS { exec dotnet stubs/Hosts/bin/Debug/net10.0/Hosts.dll --port 18080 --print-port 18081 --db "$db"; }
trap 'kill $HOSTS_PID 2>/dev/null; rm -f "$db"' EXIT
while read -r line <&"${HOSTS[0]}"; do [[ $line == listening* ]] && break; done
# The print service's fixed address is reached through its stand-in on 18081 as the proxy.
while (($# >= 2)); do
  http_proxy=http://127.0.0.1:18081 no_proxy=127.0.0.1,localhost MONO_IOMAP=all xvfb-run -a mono examples/HisHost/bin/Debug/net48/HisHost.exe "$1" "$2"
  shift 2
done
