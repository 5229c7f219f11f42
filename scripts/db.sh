#!/usr/bin/env bash
# Brings up the database side: PostgreSQL (Debian's package) and the SQL Server stand-in
# (stubs/SqlServer, on 127.0.0.1:1433) that hands the program's requests on to it.
#   scripts/db.sh up [DATABASE] [--fresh]   start both; create the login and DATABASE (default banquet)
#                                           when missing, --fresh drops DATABASE first
#   scripts/db.sh down                      stop the stand-in and PostgreSQL if this script started them
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
run=/tmp/banquet-run; mkdir -p "$run"
cmd=${1:-up}; db=${2:-banquet}; fresh=${3:-}
psql_pg() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qAt "$@"; }
if [ "$cmd" = down ]; then
  [ -f "$run/sqlserver.pid" ] && kill "$(cat "$run/sqlserver.pid")" 2>/dev/null || true
  rm -f "$run/sqlserver.pid"
  if [ -f "$run/pg.started" ]; then pg_ctlcluster "$(cat "$run/pg.started")" main stop || true; rm -f "$run/pg.started"; fi
  exit 0
fi
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$ver main" || pg_createcluster "$ver" main >/dev/null
if ! pg_lsclusters -h | grep -q "^$ver main .* online"; then pg_ctlcluster "$ver" main start; echo "$ver" > "$run/pg.started"; fi
psql_pg -c "select 1 from pg_roles where rolname='banquet'" | grep -q 1 || psql_pg -c "create role banquet login password 'banquet'"
[ "$fresh" = --fresh ] && psql_pg -c "drop database if exists $db with (force)"
if ! psql_pg -c "select 1 from pg_database where datname='$db'" | grep -q 1; then
  psql_pg -c "create database $db owner banquet"
  dbdir=${BANQUET_DB_DIR:-$root/db}
  for f in "$root/stubs/SqlServer/compat.sql" "$dbdir/schema.sql" "$dbdir/procedures.sql" "$dbdir/seed.sql"; do
    PGPASSWORD=banquet psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U banquet -d "$db" -f "$f" >/dev/null
  done
fi
if ! { [ -f "$run/sqlserver.pid" ] && kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null; }; then
  dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -c Release -o "$root/build/sqlserver" -v q -nologo >/dev/null
  nohup dotnet "$root/build/sqlserver/SqlServer.dll" 1433 > "$run/sqlserver.log" 2>&1 &
  echo $! > "$run/sqlserver.pid"
  for _ in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
