#!/usr/bin/env bash
# Stops what scripts/start.sh started (by the process ids it wrote into .run/).
top=$(cd "$(dirname "$0")/.." && pwd)
for name in nginx fastcgi sqlserver; do
	pidfile="$top/.run/$name.pid"
	[ -f "$pidfile" ] || continue
	kill "$(cat "$pidfile")" 2>/dev/null && echo "stopped $name"
	rm -f "$pidfile"
done
