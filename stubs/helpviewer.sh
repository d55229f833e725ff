#!/bin/sh
# Stand-in for the Windows HTML Help viewer, which these machines lack. Under Mono, Help.ShowHelp
# starts the program named by MONO_HELP_VIEWER with the help file's path (stubs/start.sh points it
# here); a Windows path (folder\file) is turned into a Unix one and the file is opened in xchm.
exec xchm "$(printf '%s' "$1" | tr '\\' '/')"
