#!/bin/bash
# Starts what the tests and the example need: PostgreSQL 15 with the database lorrotec made afresh
# from LORROTEC.Services/sql/, and the SQL Server stand-in on 127.0.0.1:14330 (its PID in
# stubs/standin.pid, its output in stubs/standin.log).
set -e
cd "$(dirname "$0")/.."
if ! command -v pg_ctlcluster >/dev/null; then apt-get update && apt-get install -y postgresql; fi
# A socket lock file left by a server that no longer runs blocks the start when its PID is reused.
pg_ctlcluster 15 main status >/dev/null 2>&1 || { rm -f /var/run/postgresql/.s.PGSQL.5432.lock; pg_ctlcluster 15 main start; }
su postgres -c "psql -q -c \"alter user postgres password 'postgres'\""
if [ -f stubs/standin.pid ]; then kill "$(cat stubs/standin.pid)" 2>/dev/null || true; rm -f stubs/standin.pid; fi
export PGHOST=localhost PGUSER=postgres PGPASSWORD=postgres
dropdb --if-exists --force lorrotec
createdb lorrotec
for f in LORROTEC.Services/sql/*.sql; do psql -q -v ON_ERROR_STOP=1 -d lorrotec -f "$f"; done
dotnet build stubs/SqlServerStandIn -v q -nologo
nohup dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll 14330 > stubs/standin.log 2>&1 &
echo $! > stubs/standin.pid
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && exit 0; sleep 0.2; done
echo "the SQL Server stand-in did not start; see stubs/standin.log" >&2
exit 1
