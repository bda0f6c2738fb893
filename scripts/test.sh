#!/usr/bin/env bash
# Builds QLTB and runs the tests.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$top/QLTB.sln" -nologo -v q
dotnet test "$top/tests/QLTB.Tests.csproj" --no-build
