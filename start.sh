#!/usr/bin/env bash
# Starts ValroRa: MariaDB when it is not running, the database from db/schema.sql when it is
# missing, then the program under Mono on $DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
if ! mariadb -e "USE valrora" 2>/dev/null; then
  mariadb -e "CREATE DATABASE valrora CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'valrora'@'localhost' IDENTIFIED BY 'valrora';
    CREATE USER IF NOT EXISTS 'valrora'@'127.0.0.1' IDENTIFIED BY 'valrora';
    GRANT ALL ON valrora.* TO 'valrora'@'localhost'; GRANT ALL ON valrora.* TO 'valrora'@'127.0.0.1';"
  mariadb valrora < db/schema.sql
fi
dotnet build -c Release -v q -nologo
MONO_IOMAP=all exec mono bin/Release/net48/ValroRa.exe
