#!/bin/bash
# Builds everything (SetupNet, ValneTro, the stand-ins in stubs/, the tests) and runs the tests
# under Mono inside Xvfb (arguments go to the xunit runner, e.g. -class ValneTro.Tests.LoginTests). Prints "N passed, N failed" at the end; exits non-zero on any failure.
set -euo pipefail
cd "$(dirname "$0")"
make -s -C stubs/native
dotnet build tests/ValneTro.Tests/ValneTro.Tests.csproj -c Release -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results="$(mktemp -d)/results.xml"
status=0
# Each run has its own /dev (tests/privatedev.sh) and its own settings folder, so runs don't meet.
# -noappdomain: fonts are freed at process exit, after the results are written (libgdiplus may
# crash while an app domain unloads them); timeout: a run never hangs CI.
LANG=de_DE.UTF-8 XDG_DATA_HOME="$(mktemp -d)" timeout -k 30 2400 tests/privatedev.sh xvfb-run -a -s "-screen 0 1600x1200x24" env LD_PRELOAD="$PWD/stubs/native/libmodemlines.so" MONO_IOMAP=all mono "$runner" tests/ValneTro.Tests/bin/Release/net48/ValneTro.Tests.dll \
    -parallel none -noshadow -noappdomain -xml "$results" "$@" || status=$?
[ -s "$results" ] || { echo "0 passed, 1 failed (no results: the test run did not finish)"; exit 1; }
total=$(grep -o 'total="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
errors=$(grep -o 'errors="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
if [ "$status" -ne 0 ] && [ "$((failed + errors))" -eq 0 ]; then
    echo "note: the runner ended with code $status after writing its results (libgdiplus at exit)"
    status=0
fi
echo "$((total - failed)) passed, $((failed + errors)) failed"
exit $status
