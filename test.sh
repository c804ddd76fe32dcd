#!/usr/bin/env bash
# Builds Unzipper, zips a small tree and runs the built program on it as a user would.
cd "$(dirname "$0")"
t=$(mktemp -d)
trap 'rm -rf "$t"' EXIT
dotnet build src -o "$t/bin" >/dev/null || exit 1
mkdir -p "$t/in/sub"
echo small > "$t/in/a.txt"
seq 5000 > "$t/in/sub/big.txt"
(cd "$t/in" && zip -qr ../a.zip .)
pass=0 fail=0
check() {
  want=$1 name=$2
  shift 2
  "$@" >/dev/null 2>&1
  got=$?
  if [ $got = $want ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $name: exit $got, want $want"; fi
}
check 0 "extract" "$t/bin/Unzipper" "$t/a.zip" "$t/out"
check 0 "extracted tree" diff -r "$t/in" "$t/out"
echo changed > "$t/out/sub/big.txt"
check 0 "rerun" "$t/bin/Unzipper" "$t/a.zip" "$t/out"
check 0 "rerun restores" diff -r "$t/in" "$t/out"
check 255 "wrong argument count" "$t/bin/Unzipper" "$t/a.zip"
check 255 "missing archive" "$t/bin/Unzipper" "$t/none.zip" "$t/out"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
