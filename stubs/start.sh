#!/usr/bin/env bash
# Starts draneRio under mono with its stand-ins (stubs/standins.sh): builds what is not built,
# then runs the program from its folder; the stand-ins stop when it ends.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/draneRio/bin/Debug"
[ -f "$bin/draneRio.exe" ] && [ -f "$root/stubs/ModbusDevice/bin/Debug/ModbusDevice.exe" ] || dotnet build "$root/draneRio.sln" -nologo -v q
source "$root/stubs/standins.sh"
# The report export and the MIDANO report write to the Desktop, which Windows always has and a
# fresh machine may not: make the folder Mono returns for SpecialFolder.Desktop.
mkdir -p "${XDG_DESKTOP_DIR:-$HOME/Desktop}"
cd "$bin"
# Mono names a process after its executable file, so the program runs under a copy of mono
# called draneRio: then Program.cs finds an instance already running by that name.
[ -x draneRio ] || cp "$(readlink -f "$(command -v mono)")" draneRio
LD_PRELOAD="$SHIM" MONO_IOMAP=all ./draneRio draneRio.exe
