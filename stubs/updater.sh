#!/bin/sh
# Stand-in for the updater programs UPDATE.exe and UPLOAD.exe that Btn_UPDATE starts from the
# panel's folder (other programs). stubs/run.sh copies this script there under both names; each
# start records its name and the time in updater.log beside it.
echo "$(basename "$0") $(date '+%Y-%m-%d %H:%M:%S')" >> "$(dirname "$0")/updater.log"
