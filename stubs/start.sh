#!/bin/sh
# Starts the program with its stand-ins: the controller stand-in (stubs/controller) on a
# pseudo-terminal linked as COM0 in the program's folder, then the program under Mono (under Xvfb
# when there is no display); the stand-in stops when the program ends.
# Usage: stubs/start.sh [program folder]
#   without a folder, builds src/SELNEFEN.csproj in Release and uses src/bin/Release/net48.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
if [ -n "$1" ]; then
	out=$(cd "$1" && pwd)
else
	dotnet build "$root/src/SELNEFEN.csproj" -c Release
	out=$root/src/bin/Release/net48
fi

rm -f "$out/COM0"
socat "pty,link=$out/COM0,raw,echo=0" EXEC:"python3 $root/stubs/controller/controller.py" &
ctrl=$!
trap 'kill $ctrl 2>/dev/null || true' EXIT
trap 'exit 1' INT TERM
n=0
while [ ! -e "$out/COM0" ] && [ $n -lt 50 ]; do sleep 0.1; n=$((n + 1)); done

# the printer: CUPS with its PDF printer
"$root/stubs/printer.sh"

# Mono's open and save dialogs start in ~/Desktop and refuse every path when it is missing
mkdir -p "$HOME/Desktop"

cd "$out"
x=
[ -n "$DISPLAY" ] || x="xvfb-run -a"
$x env MONO_IOMAP=all MONO_HELP_VIEWER="$root/stubs/helpviewer.sh" LD_PRELOAD="$out/libptyioctl.so" ./SELNEFEN
