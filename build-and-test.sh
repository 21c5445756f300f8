#!/usr/bin/env bash
# Builds the solution and runs every test under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AutoControl.sln -c Release
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd tests/AutoControl.Tests/bin/Release/net48
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" AutoControl.Tests.dll -parallel none | tee /tmp/xunit-out.txt
grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' /tmp/xunit-out.txt | tail -1 \
  | awk -F'[:,] *' '{print $2-$6 " passed, " $6 " failed"}'
