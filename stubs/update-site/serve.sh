#!/usr/bin/env bash
# STAND-IN for the update server: serves this folder (BJToyBox/version.php with the newest
# version, changelog.EN.txt and the installer) over HTTPS on 127.0.0.1:443, with a certificate
# for the host name of NORDEREN.Utilidades' Update.UPDATE_URL made here once and added to this
# machine's trusted certificates (and so to Mono's), and points that name at this machine in
# /etc/hosts. Needs root.
cd "$(dirname "$0")"
host=update.example
crt=/usr/local/share/ca-certificates/$host.crt
key=/etc/ssl/private/$host.key
grep -q " $host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
if [ ! -f "$crt" ]; then
  mkdir -p "$(dirname "$key")"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=$host" \
    -addext "subjectAltName=DNS:$host" -keyout "$key" -out "$crt" 2>/dev/null || exit 1
  update-ca-certificates >/dev/null 2>&1 || exit 1
fi
up() {
  python3 -c "import ssl, urllib.request; urllib.request.urlopen('https://$host/BJToyBox/version.php', timeout=2, context=ssl.create_default_context(cafile='$crt'))" 2>/dev/null
}
if ! up; then
  nohup python3 -c "
import http.server, ssl, sys
server = http.server.ThreadingHTTPServer(('127.0.0.1', 443), http.server.SimpleHTTPRequestHandler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(sys.argv[1], sys.argv[2])
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()" "$crt" "$key" >/dev/null 2>&1 &
  for i in $(seq 50); do
    up && exit 0
    sleep 0.1
  done
  echo "update-site: the server did not start" >&2; exit 1
fi
