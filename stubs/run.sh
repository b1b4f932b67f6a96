#!/usr/bin/env bash
# Starts the panel here with the stand-ins of stubs/: builds, lays out run/CW/Alarm (the panel's
# folder and working directory, with a C: folder for C:\MINEZA.log and the serial line COM3),
# starts the stand-ins, runs the panel and stops the stand-ins when the panel ends.
# The licence key is read from run/license.key (two folders above the panel's folder); none ships.
# While it runs: `echo NG > run/qc.in` changes the QC status, `echo M100=1 > run/plc.in` a PLC value.
set -e
cd "$(dirname "$0")/.."
top=$PWD
dotnet build Alarm.sln -v q -nologo
gcc -shared -fPIC stubs/serial_shim.c -o stubs/serial_shim.so -ldl
gcc -shared -fPIC stubs/user32.c -o stubs/user32.so
export LD_PRELOAD=$top/stubs/serial_shim.so

panel=$top/run/CW/Alarm
mkdir -p "$panel/C:"
cp -r src/bin/Debug/net48/. "$panel/"
# The power service's address: this machine.
sed -i 's/192\.168\.0\.128/127.0.0.1/' "$panel/Alarm.exe.config"
# Windows' user32 (dragging the window): the stand-in stubs/user32.so.
sed -i "s#</configuration>#  <dllmap dll=\"user32.dll\" target=\"$top/stubs/user32.so\" />\n</configuration>#" "$panel/Alarm.exe.config"
# A copy of Mono's executable named Alarm: other processes then see the panel as Alarm, and
# AppAlreadyRunning refuses a second panel as on Windows.
cp "$(readlink -f "$(command -v mono)")" "$panel/Alarm"
# The updater stand-ins beside Alarm.exe.
cp stubs/updater.sh "$panel/UPDATE.exe"
cp stubs/updater.sh "$panel/UPLOAD.exe"

pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
rm -f run/qc.in run/plc.in && mkfifo run/qc.in run/plc.in
exec 3<>run/qc.in 4<>run/plc.in
# QC server stand-in on 127.0.0.1:315, status PASS.
mono stubs/QC_Server/bin/Debug/net48/QC_Server.exe PASS <&3 > run/qc.log 2>&1 & pids+=($!)
# Power service stand-in: prints the commands it gets.
mono stubs/Power_Server/bin/Debug/net48/Power_Server.exe > run/power.log 2>&1 & pids+=($!)
# Two vision device stand-ins, each with a sample program.
for n in 1 2; do
  mkdir -p run/cam$n/programs
  echo "sample program $n" > run/cam$n/programs/sample$n.vp
  mono stubs/VisionDevice/bin/Debug/net48/VisionDevice.exe 127.0.0.$n 10001 Camera$n run/cam$n > run/cam$n.log 2>&1 & pids+=($!)
done
# The serial line: COM3 in the panel's folder, PLC at the stand-in's end.
socat pty,link="$panel/COM3",raw,echo=0 pty,link=run/PLC,raw,echo=0 & pids+=($!)
while [ ! -e run/PLC ]; do sleep 0.1; done
mono stubs/PLC_Stub/bin/Debug/net48/PLC_Stub.exe run/PLC M39=1 M30=1 M0=1 M295=1 M296=1 M297=1 M298=1 M100=1 D56=5 D217=10 D500=120 D502=130 D504=140 D506=150 <&4 > run/plc.log 2>&1 & pids+=($!)

cd "$panel"
MONO_IOMAP=all ./Alarm Alarm.exe
