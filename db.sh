#!/bin/bash
# 数据库替身: 在 localhost:55432 启动本机 PostgreSQL 集群 (以 postgres 用户), 建库 mes 并载入 mes.sql; 重复执行无害.
set -e
BIN=$(ls -d /usr/lib/postgresql/*/bin | tail -1)
DATA=/tmp/mt0aa-pg
PG="runuser -u postgres --"
if [ ! -d $DATA ]; then
	mkdir -p $DATA && chown postgres $DATA
	$PG $BIN/initdb -D $DATA -A trust -E UTF8 >/dev/null
fi
$PG $BIN/pg_ctl -D $DATA status >/dev/null || $PG $BIN/pg_ctl -D $DATA -w -l $DATA/log -o "-p 55432 -k /tmp -c listen_addresses=localhost" start
$PG psql -h localhost -p 55432 -Atc "select 1 from pg_database where datname='mes'" | grep -q 1 || $PG createdb -h localhost -p 55432 mes
PGOPTIONS="-c client_min_messages=warning" $PG psql -q -h localhost -p 55432 -d mes -v ON_ERROR_STOP=1 < "$(dirname "$0")/src/MT0AA/mes.sql"
