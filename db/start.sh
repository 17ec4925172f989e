#!/usr/bin/env bash
# Starts a private MariaDB server (127.0.0.1:3307, data in db/data), creates the database
# importeksport and loads the schema; with --demo it also loads the demo data.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
data="$here/data"
if [ ! -d "$data/mysql" ]; then
  mkdir -p "$data"
  mariadb-install-db --datadir="$data" --user=root --auth-root-authentication-method=normal --lower-case-table-names=1 >/dev/null
fi
if ! mariadb-admin --socket="$data/sock" -uroot ping >/dev/null 2>&1; then
  mariadbd --datadir="$data" --user=root --port=3307 --bind-address=127.0.0.1 --socket="$data/sock" \
    --lower-case-table-names=1 >"$data/mariadbd.log" 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin --socket="$data/sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
sql="mariadb --socket=$data/sock -uroot --default-character-set=utf8mb4"
$sql -e "DROP DATABASE IF EXISTS importeksport; CREATE DATABASE importeksport CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;"
$sql importeksport < "$here/schema.sql"
if [ "${1:-}" = "--demo" ]; then
  $sql importeksport < "$here/demo.sql"
fi
echo "MariaDB on 127.0.0.1:3307, database importeksport ready"
