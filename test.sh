#!/usr/bin/env bash
# Builds both programs, the stand-in server and the tests, starts the stand-in server, and runs
# every test under Xvfb. Ends with one line "N passed, N failed"; exits non-zero on any failure.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build stubs/StubServer/StubServer.csproj -nologo -v q || exit 1
dotnet build tests/Tests.csproj -nologo -v q || exit 1
. ./stubs/up.sh
cd tests/bin
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -noappdomain 2>&1 | tee ../../test.log
cd ../..
[ -n "${stub_pid:-}" ] && kill "$stub_pid"
summary=$(grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" test.log | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
if [ -z "${total:-}" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
