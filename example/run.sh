#!/usr/bin/env bash
# Starts the stats API stand-in (stubs/StatsApi) on its sample data, then the example pointed at it,
# reading actions from standard input; the stand-in ends with the example.
set -e
cd "$(dirname "$0")/.."
port=${PORT:-5080}
dotnet build stubs/StatsApi -nologo -v q >/dev/null
dotnet build example -nologo -v q >/dev/null
dotnet stubs/StatsApi/bin/Debug/net10.0/StatsApi.dll --port "$port" --data stubs/StatsApi/data.json >/dev/null &
api=$!
trap 'kill $api' EXIT
for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
dotnet example/bin/Debug/net10.0/Example.dll --api "http://127.0.0.1:$port" "$@"
