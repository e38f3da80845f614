#!/bin/bash
# Builds every part in NORRAREL.sln and runs all tests under Mono inside Xvfb.
# The last line it prints is "N passed, N failed"; it exits non-zero when the build or a test fails.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all ALSA_CONFIG_PATH="$PWD/stubs/sound/alsa-null.conf"
if [ -f stubs/native/Makefile ]; then make -s -C stubs/native; fi
dotnet build NORRAREL.sln -v q -nologo -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
rm -rf TestResults; mkdir -p TestResults
# The runner sits beside the tests, so the program folder the code reads (Application.StartupPath) is tests/bin/Debug.
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/*.* tests/bin/Debug/
# One runner process per test namespace: the views keep statics, threads and windows for the life of the
# process, and WinForms on Mono does not bear them all in one; a namespace that hangs is stopped after 10 minutes.
rc=0
# Mono may end a runner while it unloads the tests' AppDomain (its timer thread aborted mid-sort), after the tests
# ran but before it writes their results: such a namespace runs once more.
for ns in $(grep -ho "^namespace Tests\.[A-Za-z]*" tests/*/*.cs | cut -d' ' -f2 | sort -u); do
  for try in 1 2; do
    r=0
    LD_PRELOAD="$PWD/stubs/native/bin/libptyserial.so" timeout 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono tests/bin/Debug/xunit.console.exe \
      tests/bin/Debug/Tests.dll -noshadow -namespace "$ns" -xml "TestResults/$ns.xml" || r=$?
    [ -s "TestResults/$ns.xml" ] && break
    echo "$ns: the runner ended without results"; r=1
  done
  [ $r = 0 ] || rc=$r
done
python3 - <<'PY'
import glob, xml.etree.ElementTree as ET
runs = [ET.parse(f).getroot().find("assembly") for f in glob.glob("TestResults/*.xml")]
print(f"{sum(int(a.get('passed')) for a in runs)} passed, {sum(int(a.get('failed')) for a in runs)} failed")
PY
exit $rc
