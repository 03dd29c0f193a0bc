#!/usr/bin/env bash
# Starts the stand-in for the company's web servers (server.py) on ports 80, 443 and 8080. Run as root,
# as the user who runs the program and the tests. Idempotent: it points the hosts at 127.0.0.1 in
# /etc/hosts, makes a local CA and a server certificate once (in run/), has Mono trust the CA, and
# starts the server unless it is running. stop.sh stops it.
set -e
cd "$(dirname "$0")"
HOSTS="app.example server.example orders.example bririmex.belrovik.example panel-data.example calendar.example portal.example bririmex.example"
for h in $HOSTS; do
  awk -v h="$h" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) f = 1 } END { exit !f }' /etc/hosts ||
    echo "127.0.0.1 $h" >> /etc/hosts
done
mkdir -p run
if [ ! -f run/server.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=bririmex stand-in CA $(date +%s%N)" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
    -keyout run/ca.key -out run/ca.crt 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=app.example" -keyout run/server.key -out run/server.csr 2>/dev/null
  printf 'subjectAltName=DNS:%s\nextendedKeyUsage=serverAuth\n' "${HOSTS// /,DNS:}" > run/server.ext
  openssl x509 -req -in run/server.csr -CA run/ca.crt -CAkey run/ca.key -CAcreateserial -days 825 \
    -extfile run/server.ext -out run/server.crt 2>/dev/null
fi
cert-sync --user run/ca.crt >/dev/null
if ! { [ -f run/server.pid ] && kill -0 "$(cat run/server.pid)" 2>/dev/null; }; then
  nohup python3 server.py > run/server.log 2>&1 &
  echo $! > run/server.pid
fi
for i in $(seq 50); do
  if (exec 3<>/dev/tcp/127.0.0.1/80 && printf 'GET /web/tmp/kantou.txt HTTP/1.0\r\n\r\n' >&3 && grep -q '200 OK' <&3) 2>/dev/null; then
    echo "server stand-in: running (pid $(cat run/server.pid))"; exit 0
  fi
  sleep 0.2
done
echo "server stand-in did not start:" >&2; cat run/server.log >&2; exit 1
