#!/usr/bin/env bash
# Builds the solution and runs every test under Mono inside Xvfb. The tests run in three
# processes, one for each value of the trait "Process"; each lane process starts the program once.
# The program's own threads keep a process alive after its tests (only StopService ends it, and no
# test calls it), so each process is ended once its runner has printed the summary.
# Optional: $1 names the processes to run (default "Settings Lane One"); further arguments go to
# the runner, e.g. ./build-and-test.sh Lane -class AutoControl.Tests.StartTests
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AutoControl.sln -c Release
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd tests/AutoControl.Tests/bin/Release/net48
passed=0; failed=0
processes=${1:-Settings Lane One}; shift || true
for process in $processes; do
  out=$(mktemp)
  MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    AutoControl.Tests.dll -noshadow -appdomains denied -parallel none -trait "Process=$process" "$@" > "$out" 2>&1 &
  runner=$!
  while kill -0 $runner 2>/dev/null && ! grep -q 'Total: [0-9]*, Errors' "$out"; do sleep 1; done
  sleep 1; pkill -P $runner 2>/dev/null || true; wait $runner || true
  grep -avE "^(LED|VOICE) " "$out" || true
  summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$out" | tail -1)
  [ -n "$summary" ] || { echo "the $process tests did not run"; exit 1; }
  total=$(echo "$summary" | awk -F'[:,] *' '{print $2}'); bad=$(echo "$summary" | awk -F'[:,] *' '{print $4 + $6}')
  passed=$((passed + total - bad)); failed=$((failed + bad))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
