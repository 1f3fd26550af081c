#!/usr/bin/env bash
# Builds everything and runs the tests under mono, from the test output folder (beside
# draneRio.exe and its data, so that Application.StartupPath is the program's folder).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build draneRio.sln -nologo -v q
cd tests/draneRio.Tests/bin/Debug
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe draneRio.Tests.dll -parallel none "$@"
