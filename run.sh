#!/usr/bin/env bash
# ./run.sh start  builds, starts PostgreSQL with db/ loaded, the SQL Server stand-in, fastcgi-mono-server4
#                 and nginx, and serves http://127.0.0.1:8088/Track_outdoor_doctor.aspx until Ctrl-C.
# ./run.sh test   starts the same, runs the tests in tests/ and stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
pids=()
started_postgres=
stop() {
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
    for pid in "${pids[@]}"; do wait "$pid" 2>/dev/null || true; done
    if [ -n "$started_postgres" ]; then pg_ctlcluster 15 main stop; fi
}
trap stop EXIT
trap 'exit 130' INT TERM
wait_for() { for _ in $(seq 60); do "$@" 2>/dev/null && return; sleep 1; done; echo "no answer: $*" >&2; exit 1; }

mkdir -p run
dotnet build src/HospitalSite.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -o run/sqlserver

if ! pg_ctlcluster 15 main status >/dev/null; then pg_ctlcluster 15 main start; started_postgres=1; fi
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS hospital WITH (FORCE);
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'hospital') THEN CREATE ROLE hospital LOGIN PASSWORD 'hospital'; END IF;
END $$;
CREATE DATABASE hospital OWNER hospital;
SQL
PGPASSWORD=hospital psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U hospital -d hospital -f db/schema.sql -f db/sample.sql

dotnet run/sqlserver/SqlServer.dll 14330 >run/sqlserver.log 2>&1 &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$root"/src/ /socket=tcp:127.0.0.1:9088 >run/fastcgi.log 2>&1 &
pids+=($!)
nginx -p "$root"/ -c "$root"/nginx.conf &
pids+=($!)
wait_for bash -c 'exec 3<>/dev/tcp/127.0.0.1/14330'
wait_for curl -s -o /dev/null http://127.0.0.1:8088/

if [ "${1:-}" = test ]; then
    dotnet test tests/Tests.csproj -nologo
else
    echo "Serving http://127.0.0.1:8088/Track_outdoor_doctor.aspx (Ctrl-C stops)"
    wait -n
fi
