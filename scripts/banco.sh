#!/usr/bin/env bash
# As root: installs MariaDB when it is missing, starts it, and (re)creates the database "foco"
# from src/Scripts/schema.sql, with a local user "foco" (password "foco") that owns it and may
# create "foco_modelo", where a test builds the schema from the model.
set -e
cd "$(dirname "$0")/.."
if ! command -v mariadbd >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
for _ in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
mariadb <<'SQL'
DROP DATABASE IF EXISTS foco;
CREATE DATABASE foco CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'foco'@'localhost' IDENTIFIED BY 'foco';
GRANT ALL PRIVILEGES ON foco.* TO 'foco'@'localhost';
GRANT ALL PRIVILEGES ON foco_modelo.* TO 'foco'@'localhost';
SQL
mariadb foco < src/Scripts/schema.sql
echo "database foco ready: ConnectionStrings__FocoContext='Server=localhost;Database=foco;User=foco;Password=foco'"
