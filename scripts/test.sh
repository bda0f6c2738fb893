#!/usr/bin/env bash
# Builds QLTB, starts it (scripts/start.sh) on a fresh database, runs the tests against it, stops it again.
set -uo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
data=$(mktemp -d)
if QLTB_DATA="$data/QLTB.db" "$top/scripts/start.sh"; then
	QLTB_URL="http://127.0.0.1:${QLTB_WEB_PORT:-8080}" dotnet test "$top/tests/QLTB.Tests.csproj" --no-build
	rc=$?
else
	rc=1
fi
"$top/scripts/stop.sh"
rm -rf "$data"
exit $rc
