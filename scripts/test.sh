#!/usr/bin/env bash
# The test command: installs what is missing, builds, brings up a fresh test database behind the
# SQL Server stand-in, runs the tests under Mono and Xvfb, and stops what it started.
#   scripts/test.sh [xunit.console options, e.g. -class Banquet.Tests.BillingTests]
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
db=${BANQUET_TEST_DB:-banquet_test}
bash "$root/scripts/setup.sh" || exit 1
bash "$root/scripts/db.sh" up "$db" --fresh || exit 1
trap 'bash "$root/scripts/db.sh" down' EXIT
runner=$(ls ~/.nuget/packages/xunit.runner.console/*/tools/net48/xunit.console.exe | tail -1)
cd "$root/Banquet.Tests/bin"
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all BANQUET_TEST_DB=$db
env LANG=en_GB.UTF-8 LC_ALL=en_GB.UTF-8 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Banquet.Tests.dll -parallel none -noshadow "$@" 2>&1 | tee /tmp/banquet-run/test.log
rc=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" /tmp/banquet-run/test.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$summary" ] || { total=0; failed=0; errors=1; skipped=0; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
