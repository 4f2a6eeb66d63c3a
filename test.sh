#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the add-in, the stand-ins and the tests,
# runs the tests under Xvfb and prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
	sudo=""
	[ "$(id -u)" = 0 ] || sudo=sudo
	$sudo apt-get update -qq
	DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi

dotnet build tests/PWUpdateManager.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/PWUpdateManager.Tests.dll 2>&1 | tee /tmp/pwum-tests.$$
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -Eo 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' /tmp/pwum-tests.$$ | tail -n 1 | tr -cd '0-9 ')
rm -f /tmp/pwum-tests.$$
if [ -z "$summary" ]; then
	echo "no test summary: the runner did not finish"
	exit 1
fi
read -r total errors failed skipped <<<"$summary"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
exit "$rc"
