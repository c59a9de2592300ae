#!/usr/bin/env bash
# Builds the program and the launcher stand-in, then runs the program as a user would.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -o bin && dotnet build stubs -o bin/Launcher || exit 1
launcher="bin/Launcher/TorvaDex Launcher.exe"
pass=0 fail=0
check() {
    if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: got $2, want $3"; fi
}
# Starts the program with no argument and answers its message box; prints its exit code.
answered() {
    mono bin/TorvaDex.exe >&2 & local pid=$!
    if timeout 30 xdotool search --sync --onlyvisible --name '^TorvaDex$' windowfocus --sync key Return >/dev/null; then
        wait $pid; echo $?
    else
        kill $pid 2>/dev/null; echo "no box"
    fi
}

rm -f bin/Launcher/started.txt
(cd /tmp && mono "$OLDPWD/bin/TorvaDex.exe"); check "start" $? 0
for i in {1..20}; do [ -s bin/Launcher/started.txt ] && break; sleep 1; done
check "launcher's working folder" "$(cat bin/Launcher/started.txt)" "$PWD/bin/Launcher"

(unset DISPLAY; mono bin/TorvaDex.exe --check); check "--check, launcher there" $? 0
mv "$launcher" bin/launcher.bak
(unset DISPLAY; mono bin/TorvaDex.exe --check); check "--check, launcher missing" $? 2
check "start, launcher missing" "$(answered)" 2
echo "not a program" >"$launcher"
check "start, launcher fails" "$(answered)" 1
mv bin/launcher.bak "$launcher"

echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
