#!/usr/bin/env bash
# Builds the solution and runs the tests area by area, each area in a test process of its own
# (the areas that drive the program against the device stand-in share the program's singletons).
# An area whose run fails is run again, up to three runs in all; the last run's totals count.
# Prints "N passed, N failed" at the end; exits non-zero when an area still fails.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build IDManager.sln || exit 1
areas=(ZTools Protobuf Controls Stubs Resources Dal Bank Panels Tools Usb Start)
rest="FullyQualifiedName!~IDManager.Tests.$(IFS='|'; echo "${areas[*]}" | sed 's/|/.\&FullyQualifiedName!~IDManager.Tests./g')."
passed=0; failed=0; rc=0
for area in "${areas[@]}" REST; do
  if [ "$area" = REST ]; then filter="$rest"; else filter="FullyQualifiedName~IDManager.Tests.$area."; fi
  for try in 1 2 3; do
    log=$(mktemp)
    xvfb-run -a dotnet test tests/IDManager.Tests.csproj --no-build --filter "$filter" 2>&1 | tee "$log"
    r=${PIPESTATUS[0]}
    p=$(grep -oE 'Passed: +[0-9]+' "$log" | grep -oE '[0-9]+' | awk '{s+=$1} END {print s+0}')
    f=$(grep -oE 'Failed: +[0-9]+' "$log" | grep -oE '[0-9]+' | awk '{s+=$1} END {print s+0}')
    rm -f "$log"
    if [ "$r" -eq 0 ]; then break; fi
    echo "tests/run.sh: area $area failed on run $try"
  done
  passed=$((passed + p)); failed=$((failed + f))
  [ "$r" -eq 0 ] || rc=1
done
echo "$passed passed, $failed failed"
exit $rc
