#!/usr/bin/env bash
# Builds Ambilight, its output plug-ins and the stand-ins, then starts it with Mono on the current DISPLAY.
set -e
cd "$(dirname "$0")"
dotnet build Ambilight.slnx -nologo -v q
cd Ambilight/bin/Debug/net48
MONO_IOMAP=all exec mono Ambilight.exe "$@"
