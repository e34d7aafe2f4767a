#!/bin/sh
# Builds the library, its stand-ins, the tests and the example, then runs the tests under mono
# on a virtual display. Exits non-zero when the build or a test fails.
set -e
cd "$(dirname "$0")"
dotnet build AlarmWatchManagerControls.sln
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	tests/bin/Debug/net48/SelvoVan.AlarmWatchManagerControls.Tests.dll -parallel none
