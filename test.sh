#!/bin/sh
# Builds the site, runs it under Mono's FastCGI server behind nginx and checks its routes.
cd "$(dirname "$0")/src" && dotnet build -v q || exit 1
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 & f=$!
nginx -p . -c nginx.conf & n=$!
P=0 F=0
t() {
  if curl -s --retry 9 --retry-connrefused -w %{http_code} 127.0.0.1:8080$1 | tr -d '\n' | grep -q "$2"
  then P=$((P+1)); else F=$((F+1)); echo "FAIL: $1"; fi
}
t /api/values "controller named 'values'.*404$"
t /api/values/get/5 "controller named 'values'.*404$"
t /api/values/5 '^{"$id":"1",'
t /api '<html.*404$'
kill $f $n
echo "$P passed, $F failed"
[ $F = 0 ]
