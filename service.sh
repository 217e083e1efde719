#!/usr/bin/env bash
# Starts or stops CommService under mono-service, the service manager here, with the stand-in
# for head office's web service (stubs/DataXfer, its site and data in bin/DataXfer):
#   ./service.sh start    builds, creates the store database when missing, starts both
#   ./service.sh stop     stops both (OnStop logs "Service stopped")
set -e
cd "$(dirname "$0")"
bin=bin/Debug/net48
case "$1" in
start)
    dotnet build stubs/dmtship/dmtship.csproj -v q -nologo
    [ -f $bin/OBRAZOShip.mdb ] || sqlite3 $bin/OBRAZOShip.mdb < db/OBRAZOShip.sql
    stubs/DataXfer/headoffice.sh start bin/DataXfer $bin/CommService.exe
    cd $bin
    MONO_IOMAP=all mono-service -l:CommService.lock -d:. CommService.exe
    ;;
stop)
    [ -f $bin/CommService.lock ] && kill "$(cat $bin/CommService.lock)" || true
    stubs/DataXfer/headoffice.sh stop bin/DataXfer
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
