#!/usr/bin/env bash
# Installs and starts what the programs and tests need: Mono, MariaDB (root password as in the
# code's connection strings, schemas from sql/), Xvfb, openssl and python3 (for the VIID stand-in).
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v mariadbd >/dev/null || need+=(mariadb-server)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v openssl >/dev/null || need+=(openssl)
command -v python3 >/dev/null || need+=(python3)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi
if ! mariadb-admin ping --silent 2>/dev/null && ! mariadb-admin -uroot -pYOUR_PASSWORD ping --silent 2>/dev/null; then
  service mariadb start || (mkdir -p /run/mysqld && chown mysql /run/mysqld && (mysqld_safe >/dev/null 2>&1 &) && sleep 5)
fi
for i in $(seq 30); do mariadb-admin -uroot -pYOUR_PASSWORD ping --silent 2>/dev/null && break; mariadb-admin ping --silent 2>/dev/null && break; sleep 1; done
mariadb -uroot -e "ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR unix_socket;" 2>/dev/null || true
for f in sql/*.sql; do mariadb -uroot -pYOUR_PASSWORD < "$f"; done
