#!/usr/bin/env bash
# Builds everything and runs the tests under mono, from the test output folder (beside
# draneRio.exe and its data, so that Application.StartupPath is the program's folder), with the
# stand-ins of stubs/standins.sh up: the tests change the devices' registers in a copy of the
# register file ($DRANERIO_REGISTERS), read the mails from $DRANERIO_MAILDIR and use the serial
# port $DRANERIO_TTY (TTY=... bash tests/run.sh picks another than /dev/ttyUSB0).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build draneRio.sln -nologo -v q
export REGISTERS=$(mktemp) MAILDIR=$(mktemp -d)
cp stubs/registers.txt "$REGISTERS"
source stubs/standins.sh
export DRANERIO_REGISTERS="$REGISTERS" DRANERIO_MAILDIR="$MAILDIR" DRANERIO_TTY="$TTY"
cd tests/draneRio.Tests/bin/Debug
LD_PRELOAD="$SHIM" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe draneRio.Tests.dll -parallel none "$@"
