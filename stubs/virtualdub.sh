#!/bin/sh
# Stand-in for VirtualDub with AviSynth, which are Windows programs: it does not make a movie,
# it only appends the script path it receives to virtualdub.log beside this file.
printf '%s\n' "$*" >> "$(dirname "$0")/virtualdub.log"
