#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, on a virtual display for the window tests.
set -e
cd "$(dirname "$0")"
dotnet build SemiComp.slnx -c Release
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/SemiComp.Tests/bin/Release/net48/SemiComp.Tests.dll -noshadow
