#!/usr/bin/env bash
# Starts the stand-in for the alarm panel (Panel.cs): builds it and its ioctl library, makes the
# serial line as a socat pseudo-terminal pair, runs the panel on one end at 57600 baud and
# prints the other end's name, to pick in ConnectionForm. Ctrl-C (or SIGTERM) stops it all.
#
# Usage: start-panel.sh EVENTS_FILE [PASSWORD [PORT]]
#   PASSWORD  the panel's password, 4 or 6 digits (default 1234)
#   PORT      the program's end of the line (default /dev/ttyUSB-panel, which Mono's
#             SerialPort.GetPortNames lists; any other path can be typed into ConnectionForm)
# The program must run with LD_PRELOAD=<this folder>/bin/ptyioctl.so to open the line.
set -euo pipefail
unset LD_PRELOAD
dir=$(cd "$(dirname "$0")" && pwd)
events=$(realpath "$1")
password=${2:-1234}
port=${3:-/dev/ttyUSB-panel}
so=$dir/bin/ptyioctl.so

dotnet build "$dir/Panel.csproj" -v q -nologo --disable-build-servers >&2
mkdir -p "$dir/bin"
gcc -shared -fPIC -o "$so" "$dir/ptyioctl.c" -ldl

end=$(mktemp -u /tmp/panel-end.XXXXXX)
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$end" &
socat_pid=$!
trap 'kill $socat_pid ${panel_pid:-} 2>/dev/null' EXIT
trap 'exit 130' INT TERM
while [ ! -e "$port" ] || [ ! -e "$end" ]; do sleep 0.1; done

echo "Stand-in panel's serial line: $port (pick it in ConnectionForm; password $password)"
LD_PRELOAD=$so mono "$dir/bin/Debug/net48/Panel.exe" "$end" "$events" "$password" &
panel_pid=$!
wait $panel_pid
