#!/usr/bin/env bash
# Builds everything and runs the tests under a virtual X display; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build example/Example.csproj -nologo -v q || exit 1
dotnet build tests/GraphUI.Tests.csproj -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
xvfb-run -a -s "-screen 0 1600x900x24" mono "$runner" tests/bin/Debug/GraphUI.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out"
total=$(grep -oE "Total: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
failed=$(grep -oE "Failed: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
errors=$(grep -oE "Errors: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
skipped=$(grep -oE "Skipped: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
rm -f "$out"
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
