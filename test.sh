#!/bin/sh
# Builds every part and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
sh stubs/DeviceControl/build.sh
dotnet build PowerTool.sln
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/PowerTool.Tests.dll
