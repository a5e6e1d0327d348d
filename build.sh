#!/usr/bin/env bash
# Installs what the build and tests need from Debian, builds everything, starts what the tests
# need and runs all tests under Xvfb. Usage: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD

packages=(mono-complete xvfb xauth libgdiplus liblept5 libleptonica-dev)
missing=()
for p in "${packages[@]}"; do
    dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

dotnet build BackEnd.slnx -nologo -v q

# Mono's EventLog writes files here (EventLogger's test reads them back).
export MONO_EVENTLOG_TYPE="local:$root/bin/eventlog"
mkdir -p "$root/bin/eventlog"

xvfb-run -a dotnet test BackEnd.slnx --no-build -nologo
