#!/bin/sh
# Builds the program, the stand-ins of stubs/ and the tests, then runs the tests with Mono.
# Needs an X display (DISPLAY) and the server stand-in on 127.0.0.1, port SPT_PORT (default 6000).
set -e
cd "$(dirname "$0")"
dotnet build tests/Client_w_Stress.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
     tests/bin/Debug/net48/Client_w_Stress.Tests.dll -noshadow
