#!/usr/bin/env bash
# Installs what a new machine lacks: Mono (with System.Web and the SQLite provider), the FastCGI
# host and nginx.
set -euo pipefail
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light
fi
