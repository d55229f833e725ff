#!/bin/sh
# Builds every project and runs the tests under Xvfb, with CUPS and its PDF printer up (stubs/printer.sh).
set -e
cd "$(dirname "$0")/.."
stubs/printer.sh
# Mono's open and save dialogs start in ~/Desktop and refuse every path when it is missing
mkdir -p "$HOME/Desktop"
xvfb-run -a dotnet test SELNEFEN.slnx
