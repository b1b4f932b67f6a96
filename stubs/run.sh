#!/usr/bin/env bash
# Starts the panel here with the stand-ins of stubs/: builds, lays out run/CW/Alarm (the panel's
# folder and working directory, with a C: folder for C:\MINEZA.log), starts the stand-ins, runs
# `mono Alarm.exe` and stops the stand-ins when the panel ends. The licence key is read from
# run/license.key (two folders above the panel's folder); none ships.
set -e
cd "$(dirname "$0")/.."
top=$PWD
dotnet build Alarm.sln -v q -nologo

panel=$top/run/CW/Alarm
mkdir -p "$panel/C:"
cp -r src/bin/Debug/net48/. "$panel/"
# The power service's address: this machine.
sed -i 's/192\.168\.0\.128/127.0.0.1/' "$panel/Alarm.exe.config"
# The updater stand-ins beside Alarm.exe.
cp stubs/updater.sh "$panel/UPDATE.exe"
cp stubs/updater.sh "$panel/UPLOAD.exe"

pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
# QC server stand-in, status PASS (type PASS or NG into run/qc.in to change it).
rm -f run/qc.in && mkfifo run/qc.in
mono stubs/QC_Server/bin/Debug/net48/QC_Server.exe PASS < <(tail -f run/qc.in) > run/qc.log 2>&1 & pids+=($!)
# Power service stand-in: prints the commands it gets.
mono stubs/Power_Server/bin/Debug/net48/Power_Server.exe > run/power.log 2>&1 & pids+=($!)

cd "$panel"
MONO_IOMAP=all mono Alarm.exe
