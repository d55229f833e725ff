#!/bin/sh
# Builds every project and runs the tests under Xvfb, with CUPS and its PDF printer up (stubs/printer.sh).
set -e
cd "$(dirname "$0")/.."
stubs/printer.sh
xvfb-run -a dotnet test SELNEFEN.slnx
