#!/usr/bin/env bash
# Installs what a new Debian machine lacks, builds everything and runs all the tests.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for package in mono-complete xvfb xauth libgdiplus xdg-utils; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

dotnet build PT.sln
if [ -n "${DISPLAY:-}" ]; then
    dotnet test PT.sln --no-build
else
    xvfb-run -a dotnet test PT.sln --no-build
fi
