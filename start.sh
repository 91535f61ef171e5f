#!/usr/bin/env bash
# Starts one program from bin/ with the stand-in server it needs: ./start.sh SyroRex  or  ./start.sh update
# Under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build stubs/StubServer/StubServer.csproj -nologo -v q >/dev/null
dotnet build SyroRex/SyroRex.csproj -nologo -v q >/dev/null
dotnet build SylavelUpdate/SylavelUpdate.csproj -nologo -v q >/dev/null
. ./stubs/up.sh
cd bin
if [ -n "${DISPLAY:-}" ]; then exec mono "${1:-SyroRex}.exe"; else exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "${1:-SyroRex}.exe"; fi
