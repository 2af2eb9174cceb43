#!/bin/bash
# Compila, crea la base de datos si falta e inicia nginx + fastcgi-mono-server4 en 127.0.0.1.
#   ./start.sh          inicia en http://127.0.0.1:$PUERTO/ (8080; FastCGI en $PUERTO_FCGI, 9000)
#   ./start.sh stop     detiene lo que inició
# RAIZ (carpeta web, src/), ESTADO (pids, logs, vistas compiladas) y COMPILAR=0 permiten a las pruebas
# arrancar una copia del sitio.
set -e
REPO="$(cd "$(dirname "$0")" && pwd)"
RAIZ="$(cd "${RAIZ:-$REPO/src}" && pwd)"
ESTADO="${ESTADO:-$REPO/.run}"
PUERTO="${PUERTO:-8080}"
PUERTO_FCGI="${PUERTO_FCGI:-9000}"

detener() {
    for p in "$ESTADO/nginx.pid" "$ESTADO/fastcgi.pid"; do
        [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null || true
        rm -f "$p"
    done
}

if [ "$1" = "stop" ]; then detener; exit 0; fi

detener
mkdir -p "$ESTADO/tmp"
if [ "${COMPILAR:-1}" = "1" ]; then
    dotnet build "$REPO/src/EVRIVIA.csproj" -nologo -v q
fi
if [ ! -f "$RAIZ/App_Data/evrivia.db" ]; then
    sqlite3 "$RAIZ/App_Data/evrivia.db" < "$RAIZ/App_Data/evrivia.sql"
fi
sed -e "s|@PUERTO@|$PUERTO|; s|@PUERTO_FCGI@|$PUERTO_FCGI|; s|@RAIZ@|$RAIZ|; s|@ESTADO@|$ESTADO|g" \
    "$REPO/nginx.conf" > "$ESTADO/nginx.conf"
TMPDIR="$ESTADO/tmp" nohup fastcgi-mono-server4 /applications=/:"$RAIZ" /socket=tcp:127.0.0.1:$PUERTO_FCGI \
    > "$ESTADO/fastcgi.log" 2>&1 &
echo $! > "$ESTADO/fastcgi.pid"
nginx -c "$ESTADO/nginx.conf"
for i in $(seq 1 120); do
    if curl -sf -o /dev/null "http://127.0.0.1:$PUERTO/sesiones/Index"; then
        echo "EVRIVIA: http://127.0.0.1:$PUERTO/"
        exit 0
    fi
    sleep 1
done
echo "EVRIVIA no respondió; ver $ESTADO/fastcgi.log" >&2
exit 1
