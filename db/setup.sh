#!/usr/bin/env bash
# 安装（缺少时）并启动 MariaDB，创建用户 cnc，按 db/schema.sql 重建数据库：bash db/setup.sh NAME
set -euo pipefail
name=${1:-cnc}
if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
mariadb-admin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mariadb <<SQL
CREATE USER IF NOT EXISTS 'cnc'@'localhost' IDENTIFIED BY 'cnc';
DROP DATABASE IF EXISTS \`$name\`;
CREATE DATABASE \`$name\` CHARACTER SET utf8mb4;
GRANT ALL ON \`$name\`.* TO 'cnc'@'localhost';
SQL
mariadb "$name" < "$(dirname "$0")/schema.sql"
