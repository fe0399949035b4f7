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
# une classe de tests par processus : chacune part d'un programme neuf (gData, Orphys, MDIGTI2 sont statiques)
rc=0
for classe in $(grep -ho 'public class [A-Za-z]*Tests' tests/AlvaVio.Tests/*.cs | awk '{print $3}' | sort); do
  # libptyshim.so : Mono ouvre les pseudo-terminaux des simulateurs de boîtiers série (stubs/serial) ;
  # timeout : une classe bloquée échoue sans retenir les suivantes ; -noappdomain : au déchargement du
  # domaine des tests, Mono interrompait parfois le fil de ses minuteries en plein tri et xunit restait bloqué
  xvfb-run -a timeout -k 10 900 env LD_PRELOAD="$PWD/tests/AlvaVio.Tests/bin/Release/libptyshim.so" mono "$runner" tests/AlvaVio.Tests/bin/Release/AlvaVio.Tests.dll -noshadow -noappdomain -parallel none -class "AlvaVio.Tests.$classe" | tee -a "$out"
  [ "${PIPESTATUS[0]}" -eq 0 ] || rc=1
done
total=$(grep -oE 'Total: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
errors=$(grep -oE 'Errors: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | awk '{s+=$2} END {print s+0}')
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ]
