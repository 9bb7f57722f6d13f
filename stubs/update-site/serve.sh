#!/usr/bin/env bash
# STAND-IN for the update server: serves this folder (BJToyBox/version.php with the newest
# version, changelog.EN.txt and the installer) over HTTP on 127.0.0.1:80, and points the host
# name of NORDEREN.Utilidades' Update.UPDATE_URL at this machine in /etc/hosts. Needs root.
cd "$(dirname "$0")"
host=update.example
grep -q " $host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
if ! python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1/BJToyBox/version.php', timeout=2)" 2>/dev/null; then
  nohup python3 -m http.server 80 --bind 127.0.0.1 >/dev/null 2>&1 &
  for i in $(seq 50); do
    python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1/BJToyBox/version.php', timeout=2)" 2>/dev/null && exit 0
    sleep 0.1
  done
  echo "update-site: the server did not start" >&2; exit 1
fi
