#!/usr/bin/env bash
# Starts the development/test stand-in for SQL Server:
#   MariaDB (real database) + SqlServerStandIn (TDS 7.4 listener on 127.0.0.1:1433).
# Loads sample.sql and sqlserver.sql (into Sample) afresh on every call.
# Re-runnable: leaves an already running MariaDB / stand-in running.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
port="${SQLSERVER_STANDIN_PORT:-1433}"
log=/tmp/sqlserver-standin.log
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

say() { echo "start.sh: $*" >&2; }

# 1. MariaDB
if ! mariadb -e 'select 1' >/dev/null 2>&1; then
    say "starting MariaDB"
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    setsid nohup mariadbd --user=mysql >/tmp/mariadbd.log 2>&1 < /dev/null &
    for _ in $(seq 1 60); do
        mariadb -e 'select 1' >/dev/null 2>&1 && break
        sleep 1
    done
    mariadb -e 'select 1' >/dev/null 2>&1 || { say "MariaDB did not come up (see /tmp/mariadbd.log)"; exit 1; }
fi

# 2. Schema and data
say "loading sample.sql and sqlserver.sql"
mariadb < "$here/sample.sql"
mariadb Sample < "$here/sqlserver.sql"

# 3. Build the stand-in
say "building SqlServerStandIn"
dotnet build "$here/SqlServerStandIn/SqlServerStandIn.csproj" -c Release -nologo -v q -clp:ErrorsOnly >/tmp/sqlserver-standin-build.log 2>&1 \
    || { cat /tmp/sqlserver-standin-build.log >&2; say "build failed"; exit 1; }
built="$(dirname "$(ls "$here"/SqlServerStandIn/bin/Release/*/SqlServerStandIn.dll | head -n1)")"
run="$here/SqlServerStandIn/bin/run"   # the running stand-in uses a copy, so that rebuilds never touch its files

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

# 4. Start it unless something already listens on the port
if ! listening; then
    say "starting the stand-in on 127.0.0.1:$port (log: $log)"
    rm -rf "$run"
    cp -r "$built" "$run"
    setsid nohup dotnet "$run/SqlServerStandIn.dll" "$port" >>"$log" 2>&1 < /dev/null &
fi
for _ in $(seq 1 60); do
    listening && { say "ready on 127.0.0.1:$port"; exit 0; }
    sleep 1
done
say "nothing listens on 127.0.0.1:$port after 60 s (see $log)"
exit 1
