#!/usr/bin/env bash
# Compile les trois parties et les tests, puis lance xunit sous Mono (Xvfb pour les formulaires).
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# le programme est écrit pour un poste français (virgule décimale dans les fichiers)
export LANG=fr_FR.UTF-8
dotnet build tests/AlvaVio.Tests/AlvaVio.Tests.csproj -c Release -nologo -v q || exit 1
# lanceur copié à côté des tests (AlvaVio.Tests.csproj) : le programme y trouve ses fichiers de données
runner="tests/AlvaVio.Tests/bin/Release/xunit.console.exe"
out=$(mktemp)
# libptyshim.so : Mono ouvre les pseudo-terminaux des simulateurs de boîtiers série (stubs/serial)
xvfb-run -a env LD_PRELOAD="$PWD/tests/AlvaVio.Tests/bin/Release/libptyshim.so" mono "$runner" tests/AlvaVio.Tests/bin/Release/AlvaVio.Tests.dll -noshadow -parallel none | tee "$out"
rc=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
errors=$(grep -oE 'Errors: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ]
