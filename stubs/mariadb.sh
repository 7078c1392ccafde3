#!/bin/bash
# Installs (when missing) and starts MariaDB, creates the database isikernel and the user isi,
# and loads the kernel's tables (isiKernel2022S/schema.sql).
set -e
cd "$(dirname "$0")"
if [ ! -x /usr/sbin/mariadbd ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS isikernel; CREATE USER IF NOT EXISTS 'isi'@'localhost' IDENTIFIED BY 'isi'; GRANT ALL ON isikernel.* TO 'isi'@'localhost';"
mariadb isikernel < isiKernel2022S/schema.sql
