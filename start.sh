#!/usr/bin/env bash
# Builds the site if needed and serves it on http://127.0.0.1:8080 (fastcgi-mono-server4 behind nginx).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/sehir_tanitim-mono.log 2>&1 &
echo $! > /tmp/sehir_tanitim-mono.pid
nginx -p "$PWD" -c nginx.conf
echo "http://127.0.0.1:8080  (durdurmak için: kill \$(cat /tmp/sehir_tanitim-mono.pid /tmp/sehir_tanitim-nginx.pid))"
