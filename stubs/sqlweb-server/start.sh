#!/usr/bin/env bash
# Starts the SqlWeb endpoint stand-in on this machine: installs PHP and MariaDB where missing,
# starts MariaDB, creates the database and its user, and serves sqlweb.php in the background.
# Settings (with their defaults): SQLWEB_PORT (8089), SQLWEB_DATABASE (sqlweb),
# SQLWEB_DB_USER (sqlweb), SQLWEB_DB_PASSWORD (sqlweb).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${SQLWEB_PORT:-8089}
database=${SQLWEB_DATABASE:-sqlweb}
user=${SQLWEB_DB_USER:-sqlweb}
password=${SQLWEB_DB_PASSWORD:-sqlweb}

if ! command -v php >/dev/null || ! command -v curl >/dev/null || ! php -m | grep -qi pdo_mysql || ! command -v mariadbd-safe >/dev/null; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q
    apt-get install -y -q php-cli php-mysql mariadb-server curl
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mariadbd-safe >/dev/null 2>&1 &)
    for _ in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi

mariadb <<SQL
CREATE DATABASE IF NOT EXISTS \`$database\`;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$password';
GRANT ALL ON \`$database\`.* TO '$user'@'localhost';
SQL

if ! curl -s -o /dev/null "http://localhost:$port/"; then
    SQLWEB_DB_USER=$user SQLWEB_DB_PASSWORD=$password \
        nohup php -S "localhost:$port" "$here/sqlweb.php" >/tmp/sqlweb-server.log 2>&1 &
    for _ in $(seq 30); do curl -s -o /dev/null "http://localhost:$port/" && break; sleep 0.5; done
fi
echo "SqlWeb stand-in: http://localhost:$port/ (database $database)"
