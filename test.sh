#!/usr/bin/env bash
# Builds the solution and runs tests/ under Mono with xunit.runner.console, through xvfb-run.
# The last line is "N passed, N failed"; the exit code is non-zero when a test fails or none ran.
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build DradaDor.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 0 failed"; exit 1; }
packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
# The runner is started from beside the program's copy in tests/bin/Debug, where the program's
# Application.StartupPath finds what the build puts beside it (DEFAULT, vars, Arquivo/TLV).
cp "$packages"/xunit.runner.console/2.9.3/tools/net472/* tests/bin/Debug/
runner=tests/bin/Debug/xunit.console.exe
results="$(mktemp -d)/results.xml"
xvfb-run -a mono "$runner" tests/bin/Debug/Tests.dll -nologo -noshadow -xml "$results" "$@"
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    root = ET.parse(sys.argv[1]).getroot()
    passed = sum(int(a.get('passed', 0)) for a in root.iter('assembly'))
    failed = sum(int(a.get('failed', 0)) + int(a.get('errors', 0)) for a in root.iter('assembly'))
except Exception:
    passed, failed = 0, 0
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or not passed else 0)
PY
