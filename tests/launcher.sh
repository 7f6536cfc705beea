#!/bin/bash
# Pruebas del lanzador: lo construye y lo ejecuta como un usuario, con sus scripts embebidos.
cd "$(dirname "$0")/.." && dotnet build src -o src/bin/prueba -v q >/dev/null || exit 1
pass=0; fail=0; data=/usr/share/Fenterex; err=$(mktemp)
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FALLA: $1"; fi; }
rm -rf $data
PATH="$PWD/stubs:$PATH" dotnet src/bin/prueba/launcher.dll 'uno dos' tres 'co"mi lla' </dev/null; code=$?
check asistente '[ $code = 0 ] && grep -qF "[uno dos] [tres] [co\"mi lla]" $data/asistente.log &&
  [ -f $data/desinstalar-asistente.ps1 ] && [ -f $data/desinstalar-asistente.cmd ] && ! ls -d ${TMPDIR:-/tmp}/fenterex-asistente-* 2>/dev/null'
pwsh -NoProfile -File $data/desinstalar-asistente.ps1
check desinstalador '[ ! -e $data ]'
out=$(dotnet src/bin/prueba/launcher.dll </dev/null 2>$err); code=$?
check 'sin PowerShell' '[ $code = 1 ] && grep -q "^Error: " $err && [[ $out == *"Algo no ha ido bien (codigo 1)"* ]]'
echo "$pass passed, $fail failed"; [ $fail = 0 ]
