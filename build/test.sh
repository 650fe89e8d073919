#!/usr/bin/env bash
# Builds the whole solution, then runs every test assembly under Mono with xunit.runner.console.
# The last line is "N passed, N failed"; the exit code is 0 only when the build and every test pass.
set -u
cd "$(dirname "$0")/.."
if ! dotnet build eDocument.sln -clp:NoSummary -v:q -nologo; then
  echo "build failed"
  echo "0 passed, 1 failed"
  exit 1
fi
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mkdir -p tests/results
passed=0; failed=0
add_counts() {
  if [ -f "$1" ]; then
    counts=$(python3 -c "import sys,xml.etree.ElementTree as E; a=E.parse(sys.argv[1]).getroot().find('assembly'); n=lambda k: int(a.get(k) or 0); print(n('passed'), n('failed')+n('errors'))" "$1")
    passed=$((passed + ${counts% *})); failed=$((failed + ${counts#* }))
  else
    failed=$((failed + 1))
  fi
}
# Each area (a folder of tests/<project>/, namespace <project>.<Area>) runs in its own process, one test at a
# time: System.Web, configuration and the culture are process-wide, and one area's setup must not leak into another's.
for dll in bin/*.Tests/Debug/*.Tests.dll; do
  name=$(basename "$dll" .dll)
  others=()
  for dir in tests/$name/*/; do
    area=$(basename "$dir")
    [ "$area" = obj ] && continue
    others+=(-nonamespace "$name.$area")
    xml="tests/results/$name.$area.xml"; rm -f "$xml"
    MONO_IOMAP=all mono "$runner" "$dll" -noshadow -parallel none -namespace "$name.$area" -xml "$xml"
    add_counts "$xml"
  done
  # tests outside the area folders, if any
  xml="tests/results/$name.xml"; rm -f "$xml"
  MONO_IOMAP=all mono "$runner" "$dll" -noshadow -parallel none "${others[@]}" -xml "$xml" >/dev/null 2>&1
  [ -f "$xml" ] && add_counts "$xml"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
