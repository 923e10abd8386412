#!/usr/bin/env bash
# Builds both programs and runs the tests with the xunit console runner under Mono and Xvfb.
# Ends with a line "N passed, N failed"; exits non-zero when a test fails or none ran.
set -uo pipefail
cd "$(dirname "$0")"

dotnet build Programs.sln -nologo -v q || exit 1

# The programs build their paths with backslashes; MONO_IOMAP lets Mono map them.
export MONO_IOMAP=all
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
output=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow 2>&1 | tee "$output"
status=${PIPESTATUS[0]}

summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$output" | tail -n 1)
rm -f "$output"
read -r total errors failed skipped <<<"$(echo "$summary" | grep -o '[0-9]\+' | tr '\n' ' ')"
total=${total:-0}
failed=$(( ${failed:-0} + ${errors:-0} ))
echo "$(( total - failed - ${skipped:-0} )) passed, $failed failed"

[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
