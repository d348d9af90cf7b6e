#!/usr/bin/env bash
# Builds the program, then runs PT_GUI.exe on Mono in the folder it was built to, which is its
# working folder: the data files, the reports and the plug-ins live there, and the stand-in
# plug-in PTP_Sample.dll is put beside it. It uses $DISPLAY, or an Xvfb of its own when there is
# none.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PT.sln
cp stubs/PTP_Sample/bin/Debug/net48/PTP_Sample.dll PT_GUI/bin/Debug/net48/
cd PT_GUI/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    exec mono PT_GUI.exe
else
    exec xvfb-run -a mono PT_GUI.exe
fi
