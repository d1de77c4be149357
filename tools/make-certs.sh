#!/usr/bin/env bash
# Makes a test CA, a TestServer certificate and a client certificate signed by it (in certs/),
# and puts the CA and the server certificate with its key into the current user's Root store
# of .NET on Linux, where the HTTPS server (ManagerCenter.HttpServer) looks for a subject holding "TestServer".
set -euo pipefail
cd "$(dirname "$0")/.."
out=certs
store="$HOME/.dotnet/corefx/cryptography/x509stores/root"
mkdir -p "$out" "$store"
cd "$out"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=ManagerCenter Test CA" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
  -keyout ca.key -out ca.crt 2>/dev/null
sign() { # name subject extensions
  openssl req -newkey rsa:2048 -nodes -subj "$2" -keyout "$1.key" -out "$1.csr" 2>/dev/null
  openssl x509 -req -in "$1.csr" -CA ca.crt -CAkey ca.key -CAcreateserial -days 825 \
    -extfile <(printf '%s\n' "$3") -out "$1.crt" 2>/dev/null
  rm "$1.csr"
}
sign server "/CN=TestServer" "extendedKeyUsage=serverAuth
subjectAltName=DNS:TestServer,DNS:localhost,IP:127.0.0.1"
sign client "/CN=TestClient" "extendedKeyUsage=clientAuth"
openssl pkcs12 -export -nokeys -in ca.crt -passout pass: -out ca.pfx
openssl pkcs12 -export -in server.crt -inkey server.key -passout pass: -out server.pfx
openssl pkcs12 -export -in client.crt -inkey client.key -passout pass: -out client.pfx
subject() { openssl pkcs12 -in "$1" -nokeys -passin pass: 2>/dev/null | openssl x509 -noout -subject -nameopt RFC2253 2>/dev/null; }
for f in "$store"/*.pfx; do # take out what an earlier run put in, so that this run replaces it
  [ -e "$f" ] || continue
  case "$(subject "$f")" in "subject=CN=ManagerCenter Test CA"|"subject=CN=TestServer") rm "$f" ;; esac
done
thumb() { openssl x509 -in "$1" -noout -fingerprint -sha1 | sed 's/.*=//; s/://g' | tr a-f A-F; }
cp ca.pfx "$store/$(thumb ca.crt).pfx"
cp server.pfx "$store/$(thumb server.crt).pfx"
echo "certificates in $out/; CA and TestServer put into $store, replacing those of earlier runs"
