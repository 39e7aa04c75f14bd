#!/bin/sh
# Stand-in for the check engine's script HPActiveCheck.js (see HPActiveCheck.cs): runs the stand-in
# engine beside it.
exec mono "$(dirname "$(readlink -f "$0")")/HPActiveCheck.exe" "$@"
