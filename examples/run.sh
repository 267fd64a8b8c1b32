#!/usr/bin/env bash
# Starts the stand-in servers (stubs/Hosts) on 127.0.0.1:18080 with a fresh database, calls
# DordaVik.InsuBusiness.<Method> through the example host under Mono and Xvfb, prints the
# reply and stops the stand-ins. Several method/input pairs run in order against the same
# stand-ins.  Usage: examples/run.sh Init examples/init.json [Method input.json ...]
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build DordaVik.sln -v q -nologo >/dev/null
db=$(mktemp -u /tmp/hosts-XXXXXX.db)
coproc HOSTS { exec dotnet stubs/Hosts/bin/Debug/net10.0/Hosts.dll --port 18080 --db "$db"; }
trap 'kill $HOSTS_PID 2>/dev/null; rm -f "$db"' EXIT
while read -r line <&"${HOSTS[0]}"; do [[ $line == listening* ]] && break; done
while (($# >= 2)); do
  # A window manager (openbox, when installed) lets forms that maximize themselves do so.
  MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x900x24" sh -c \
    'if command -v openbox >/dev/null; then openbox >/dev/null 2>&1 & fi; exec mono examples/HisHost/bin/Debug/net48/HisHost.exe "$0" "$1"' "$1" "$2"
  shift 2
done
