#!/usr/bin/env bash
# Starts the program as a user does: PostgreSQL and the SQL Server stand-in behind it, the Tools
# stand-ins on PATH, and the main window (under Xvfb when there is no display).
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
bash "$root/scripts/setup.sh"
bash "$root/scripts/db.sh" up banquet
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all
day_first="env LANG=en_GB.UTF-8 LC_ALL=en_GB.UTF-8"
if [ -n "${DISPLAY:-}" ]; then exec $day_first mono "$root/bin/Banquet.exe"; fi
exec $day_first xvfb-run -a -s "-screen 0 1280x1024x24" mono "$root/bin/Banquet.exe"
