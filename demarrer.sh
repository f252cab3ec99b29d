#!/usr/bin/env bash
# Démarre le remplaçant du service CALVOTO, puis le remplaçant de Word, qui charge les compléments
# inscrits (voir README : inscrire le complément d'abord). Sans affichage, un Xvfb est lancé sur :99.
set -eu
cd "$(dirname "$0")"

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    XVFB=$!
    export DISPLAY=:99
    sleep 1
fi
SERVEUR_DIR=stubs/ServeurOAC/bin/Debug
mono "$SERVEUR_DIR/ServeurOAC.exe" > "$SERVEUR_DIR/serveur.log" 2>&1 &
SERVEUR=$!
trap 'kill $SERVEUR ${XVFB:-} 2>/dev/null || true' EXIT
sleep 2
mono stubs/Word/bin/Debug/Word.exe
