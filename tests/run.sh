#!/usr/bin/env bash
# Builds the plug-in, the stand-ins and the tests, runs every test under Mono on a virtual display,
# and ends with the line "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Obsalin.Tests.csproj -c Release -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd tests/bin/Release/net48 || exit 1
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x900x24" mono "$runner" Obsalin.Tests.dll -noshadow -parallel none | tee /tmp/obsalin-tests.log
status=$?
awk '/Total:/ { for (i = 1; i < NF; i++) { v = $(i + 1); sub(/,/, "", v); n[$i] = v }
  print n["Total:"] - n["Errors:"] - n["Failed:"] - n["Skipped:"] " passed, " n["Errors:"] + n["Failed:"] " failed" }' /tmp/obsalin-tests.log
exit $status
