#!/usr/bin/env bash
# ./service.sh start: builds, starts MariaDB if it isn't running and loads the schema, starts the
# downstream stand-in (stubs/), fastcgi-mono-server4 serving src/ and nginx on 127.0.0.1:8080, and
# runs until Ctrl-C, which stops what it started.
# ./service.sh test: the same without the stand-in (the tests play the downstream), then runs the
# tests, stops what it started and exits with the tests' status.
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-start}
case $mode in start|test) ;; *) echo "usage: $0 [start|test]" >&2; exit 2 ;; esac
run=$(mktemp -d)
pids=()
started_db=
stop() {
    [ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null || true
    wait || true
    [ -z "$started_db" ] || service mariadb stop >/dev/null
    rm -rf "$run"
}
trap stop EXIT
trap 'exit 130' INT TERM

# Build first: rebuilding bin/ under a running host makes Mono reload the application.
dotnet build src/TelmeVio.csproj -nologo -v q
if [ "$mode" = test ]; then
    dotnet build tests/TelmeVio.Tests -nologo -v q
else
    dotnet build stubs/Downstream -nologo -v q
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
    started_db=1
fi
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS telmevio;
CREATE USER IF NOT EXISTS 'telmevio'@'localhost' IDENTIFIED BY 'telmevio';
GRANT ALL ON telmevio.* TO 'telmevio'@'localhost';
SQL
mysql telmevio < src/schema.sql

if [ "$mode" = start ]; then
    mono stubs/Downstream/bin/Debug/net48/Downstream.exe &
    pids+=($!)
fi
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:9000 >"$run/host.log" 2>&1 &
pids+=($!)
sed "s|@RUN@|$run|g; s|@APP@|$PWD/src|g" nginx.conf > "$run/nginx.conf"
nginx -c "$run/nginx.conf" &
pids+=($!)

# The first request compiles the application; wait for the service to answer.
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/Service1.svc && break
    [ "$i" -lt 60 ] || { cat "$run/host.log" "$run/error.log" >&2; exit 1; }
    sleep 1
done

if [ "$mode" = test ]; then
    dotnet test tests/TelmeVio.Tests --no-build -nologo
else
    echo "Service1.svc answers at http://127.0.0.1:8080/Service1.svc; Ctrl-C stops it."
    wait
fi
