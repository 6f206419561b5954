#!/usr/bin/env bash
# Installs the Debian packages the site needs, when they are missing.
pkgs="mono-fastcgi-server4 libmono-sqlite4.0-cil nginx-light sqlite3 curl"
dpkg -s $pkgs >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs; }
