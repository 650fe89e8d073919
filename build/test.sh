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
# Each test class runs in its own Mono process, one test at a time: System.Web, configuration and the culture
# are process-wide, and one class's setup must not leak into another's.
classes() {
  python3 - "$1" <<'PY'
import os, re, sys
seen = set()
for root, dirs, files in os.walk(sys.argv[1]):
    dirs[:] = [d for d in dirs if d not in ("obj", "bin", "results")]
    for f in sorted(files):
        if not f.endswith(".cs"):
            continue
        src = open(os.path.join(root, f), encoding="utf-8-sig").read()
        if not re.search(r"\[(Fact|Theory)\b", src):
            continue
        ns = re.search(r"^\s*namespace\s+([\w.]+)", src, re.M).group(1)
        for c in re.findall(r"^\s*public\s+(?:sealed\s+|static\s+|partial\s+)*class\s+(\w+)", src, re.M):
            if ns + "." + c not in seen:
                seen.add(ns + "." + c)
                print(ns + "." + c)
PY
}
for dll in bin/*.Tests/Debug/*.Tests.dll; do
  name=$(basename "$dll" .dll)
  others=()
  for class in $(classes "tests/$name"); do
    others+=(-noclass "$class")
    xml="tests/results/$class.xml"; rm -f "$xml"
    # a class gets 15 minutes
    # (under load Mono at times hangs unloading the test domain: such a class runs once more)
    for try in 1 2; do
      MONO_IOMAP=all timeout -k 10 900 mono "$runner" "$dll" -noshadow -parallel none -class "$class" -xml "$xml"
      [ -f "$xml" ] && break
    done
    add_counts "$xml"
  done
  # tests in classes the listing above missed, if any
  xml="tests/results/$name.rest.xml"; rm -f "$xml"
  MONO_IOMAP=all mono "$runner" "$dll" -noshadow -parallel none "${others[@]}" -xml "$xml" >/dev/null 2>&1
  [ -f "$xml" ] && add_counts "$xml"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
