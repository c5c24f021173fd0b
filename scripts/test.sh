#!/usr/bin/env bash
# Builds every project and runs the tests (xunit on net48, run under Mono by dotnet test).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build ZenlaLia.slnx
dotnet test tests/Tests.csproj --no-build
