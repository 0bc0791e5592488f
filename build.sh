#!/bin/bash
# Builds everything (native stand-in, Register.exe, CustomTools.exe, Mainform.exe, the stand-in server,
# the tests) and runs the tests under mono and Xvfb with a throwaway HOME (so a throwaway registry).
# Exits non-zero on any failure.  Usage: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
make -s -C stubs/win32
for p in Register/Register.csproj CustomTools/CustomTools.csproj CustomTools/Mainform/Mainform.csproj \
	stubs/server/Server.csproj tests/Tests.csproj; do
	dotnet build "$p" -nologo -v:q -clp:ErrorsOnly
done
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results=$(mktemp -d)
status=0
HOME="$results" PATH="$PWD/stubs/bin:$PATH" LD_LIBRARY_PATH="$PWD/stubs/win32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
	mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -xml "$results/results.xml" || status=$?
sed -n 's/.*<assembly [^>]* passed="\([0-9]*\)" failed="\([0-9]*\)" skipped="\([0-9]*\)".*/tests: \1 passed, \2 failed, \3 skipped/p' "$results/results.xml" 2>/dev/null || true
rm -rf "$results"
exit $status
