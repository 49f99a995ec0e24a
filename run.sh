#!/usr/bin/env bash
# ./run.sh: installs what is missing, builds TP2 and serves it on http://127.0.0.1:8080 until stopped.
# ./run.sh test: the same in the background, then the tests; exits with their result.
set -e
cd "$(dirname "$0")"
if ! dpkg -s mono-complete mono-fastcgi-server4 nginx-light sqlite3 > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light sqlite3
fi
dotnet build src/TP2.csproj
[ -f src/App_Data/TP2.db ] || sqlite3 src/App_Data/TP2.db < src/App_Data/schema.sql
nginx -p "$PWD/" -c nginx.conf
trap 'nginx -p "$PWD/" -c nginx.conf -s stop; kill $server 2> /dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
server=$!
if [ "$1" != test ]; then
    wait $server
    exit
fi
curl -s --retry 60 --retry-delay 1 --retry-all-errors --max-time 300 http://127.0.0.1:8080/ > /dev/null
dotnet test tests
