#!/usr/bin/env bash
# Starts draneRio under mono: builds what is not built, then runs the program from its folder.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/002_draneRio/bin/Debug"
[ -f "$bin/draneRio.exe" ] || dotnet build "$root/draneRio.sln" -nologo -v q
cd "$bin"
MONO_IOMAP=all mono draneRio.exe
