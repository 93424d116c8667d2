#!/usr/bin/env bash
# Builds everything, then runs all tests under Mono (in a virtual display, for the dialogs).
# The last line printed is "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build tests/ZalsaRen.Integration.Sanction.Tests.csproj -nologo -v quiet || { echo "0 passed, 1 failed"; exit 1; }
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/ZalsaRen.Integration.Sanction.Tests.dll "$@" > "$log" 2>&1
status=$?
cat "$log"
summary=$(grep -E '^ *=== TEST EXECUTION SUMMARY ===' -A 20 "$log" | grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' | tail -n 1)
rm -f "$log"
total=$(sed -E 's/Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
