#!/usr/bin/env bash
# Starts the device stand-in (stubs/DeviceStub, built by `dotnet build`) on a pty linked at
# /dev/ttyUSB0, runs the given command with stubs/ptyserial.so preloaded, then stops the
# stand-in. KEY=value arguments before -- set the stand-in's starting values.
# Usage: bash stubs/device.sh [KEY=value ...] -- command [args ...]
set -u
stubs=$(cd "$(dirname "$0")" && pwd)
args=()
while [ $# -gt 0 ] && [ "$1" != "--" ]; do args+=("$1"); shift; done
shift
[ -f "$stubs/ptyserial.so" ] || gcc -shared -fPIC -o "$stubs/ptyserial.so" "$stubs/ptyserial.c" -ldl || exit 1
socat PTY,link=/dev/ttyUSB0,rawer EXEC:"mono $stubs/DeviceStub/bin/Debug/net48/DeviceStub.exe${args[*]:+ ${args[*]}}" &
device=$!
while [ ! -e /dev/ttyUSB0 ] && kill -0 $device 2>/dev/null; do sleep 0.1; done
LD_PRELOAD="$stubs/ptyserial.so" "$@"
status=$?
kill $device
exit $status
