#!/usr/bin/env bash
# Construit toute la solution, démarre Xvfb et le service remplaçant (données copiées dans un dossier
# temporaire, que les tests peuvent modifier), puis lance les tests sous Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build CALVOTO.slnx -nologo -v q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
TRAVAIL=$(mktemp -d)
cp -r stubs/ServeurOAC/bin/Debug/Donnees "$TRAVAIL/Donnees"
Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
XVFB=$!
mono stubs/ServeurOAC/bin/Debug/ServeurOAC.exe --prefixe http://127.0.0.1:48081/ --donnees "$TRAVAIL/Donnees" --etat "$TRAVAIL/etat" > "$TRAVAIL/serveur.log" 2>&1 &
SERVEUR=$!
trap 'kill $SERVEUR $XVFB 2>/dev/null || true; rm -rf "$TRAVAIL"' EXIT
sleep 2
# HOME temporaire : registre Mono et clés de chiffrement propres aux tests.
export DISPLAY=:97 HOME="$TRAVAIL" CALVOTO_TESTS="$TRAVAIL"
mono "$RUNNER" tests/PluginWord.Tests/bin/Debug/PluginWord.Tests.dll -noshadow -parallel none
