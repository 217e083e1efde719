#!/usr/bin/env bash
# Starts or stops CommService under mono-service, the service manager here:
#   ./service.sh start    builds, creates the store database when missing, starts the service
#   ./service.sh stop     stops it (OnStop logs "Service stopped")
set -e
cd "$(dirname "$0")"
bin=bin/Debug/net48
case "$1" in
start)
    dotnet build CommService.csproj -v q -nologo
    [ -f $bin/OBRAZOShip.mdb ] || sqlite3 $bin/OBRAZOShip.mdb < db/OBRAZOShip.sql
    cd $bin
    MONO_IOMAP=all mono-service -l:CommService.lock -d:. CommService.exe
    ;;
stop)
    [ -f $bin/CommService.lock ] && kill "$(cat $bin/CommService.lock)"
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
