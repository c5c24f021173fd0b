#!/usr/bin/env bash
# Installs what a new machine lacks: Mono (with System.Web and the SQLite provider), the FastCGI
# host, nginx, the sqlite3 shell (to create the databases) and libgdiplus with a font (images).
set -euo pipefail
packages="mono-complete mono-fastcgi-server4 nginx-light sqlite3 libgdiplus fonts-dejavu-core"
installed="$(dpkg-query -W -f='${Status}\n' $packages 2>/dev/null | grep -c "install ok installed" || true)"
if [ "$installed" -eq "$(echo $packages | wc -w)" ]; then
  exit 0
fi
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
