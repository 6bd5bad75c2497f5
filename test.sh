#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono (needs DISPLAY, e.g. xvfb-run -a bash test.sh).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/SolnoVan.Tests/SolnoVan.Tests.csproj -nologo -v q
out=tests/SolnoVan.Tests/bin/Debug/net48
cp -n /usr/lib/mono/4.5/Mono.Data.Sqlite.dll "$out/" 2>/dev/null || true
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe "$out/SolnoVan.Tests.dll" -parallel none
