#!/usr/bin/env bash
# Installs what the build and tests need from Debian, builds everything, starts what the tests
# need and runs all tests under Xvfb. Usage: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD

packages=(mono-complete xvfb xauth libgdiplus liblept5 libleptonica-dev postgresql-15)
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

# A PostgreSQL 15 server of its own for the data model's tests, stopped at the end.
pgbin=/usr/lib/postgresql/15/bin
pgport=${F4U_PGPORT:-54329}
pgdata=$(mktemp -d /tmp/f4u-pgdata.XXXXXX)
chown postgres "$pgdata"
su postgres -c "$pgbin/initdb -D $pgdata -U postgres --auth=trust" >/dev/null
su postgres -c "$pgbin/pg_ctl -D $pgdata -l $pgdata/log -w -o '-p $pgport -k /tmp -c listen_addresses=127.0.0.1' start" >/dev/null
trap 'su postgres -c "$pgbin/pg_ctl -D $pgdata -m fast stop" >/dev/null; rm -rf "$pgdata"' EXIT
export F4U_CONNECTION="Host=127.0.0.1;Port=$pgport;Username=postgres;Database=f4u"

xvfb-run -a dotnet test BackEnd.slnx --no-build -nologo
