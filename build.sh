#!/bin/bash
# Builds every part in NORRAREL.sln and runs all tests under Mono inside Xvfb.
# The last line it prints is "N passed, N failed"; it exits non-zero when the build or a test fails.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ -f stubs/native/Makefile ]; then make -s -C stubs/native; fi
dotnet build NORRAREL.sln -v q -nologo -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
mkdir -p TestResults
# The runner sits beside the tests, so the program folder the code reads (Application.StartupPath) is tests/bin/Debug.
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/*.* tests/bin/Debug/
rc=0
LD_PRELOAD="$PWD/stubs/native/bin/libptyserial.so" xvfb-run -a -s "-screen 0 1280x1024x24" mono tests/bin/Debug/xunit.console.exe \
  tests/bin/Debug/Tests.dll -noshadow -xml TestResults/results.xml || rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("TestResults/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed")
PY
exit $rc
