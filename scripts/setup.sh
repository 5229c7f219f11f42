#!/usr/bin/env bash
# Installs what the build, the start and the tests need (Debian's packages) when it is missing, and builds.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 && command -v pg_ctlcluster >/dev/null || need+=(postgresql)
command -v import >/dev/null || need+=(imagemagick)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
command -v dotnet >/dev/null || { echo "the .NET SDK (dotnet) is needed to build" >&2; exit 1; }
dotnet build "$root/Banquet.Tests/Banquet.Tests.csproj" -v q -nologo | grep -E "error|Warn.*[1-9] Warn" || true
test -f "$root/bin/Banquet.exe"
