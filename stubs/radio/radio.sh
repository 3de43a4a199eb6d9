#!/usr/bin/env bash
# radio.sh: starts the stand-in for the DORRONOR-666D radio (a device these machines lack), for
# development and tests. socat makes a pty pair (rawer on both ends, no echo); one end is linked at
# /dev/ttyUSB9 (or at the first argument, if it is a /dev/tty* name) for the programming software,
# RadioStandIn.exe serves the other end with the remaining arguments:
#   [--type T] [--range N] [--password P] [--date yyyy-MM-dd] [-v]
# Builds ptyioctl.so (gcc) and the stand-in (dotnet build) when missing or older than their sources.
# Prints one line telling how to start the program, then "ready" once the link exists and the
# stand-in serves it. Runs until the stand-in ends or a signal comes; then socat goes and the link too.
# Person: stubs/radio/radio.sh [/dev/ttyUSBn] [options]; Ctrl-C stops it.
# Test fixture: start `bash stubs/radio/radio.sh ...` as a child, read its stdout until the line
# "ready"; stop it with `kill -TERM -- -PID` (the script leads its own process group: it re-runs
# itself under setsid when its parent did not give it one) or `kill -TERM PID`. If only the script is
# SIGKILLed, a watchdog ends socat and the stand-in within a second.
set -u

read -r _ _ _ _ pgid _ < /proc/$$/stat
if [ "$pgid" != "$$" ] && [ -z "${RADIO_SH_SETSID:-}" ]; then
    export RADIO_SH_SETSID=1
    exec setsid bash "$0" "$@"          # not a group leader, so setsid keeps this pid
fi

here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
link=/dev/ttyUSB9
case "${1:-}" in /dev/tty*) link=$1; shift ;; esac

so=$here/ptyioctl.so
exe=$here/bin/Release/net48/RadioStandIn.exe
if [ ! -f "$so" ] || [ "$here/ptyioctl.c" -nt "$so" ]; then
    gcc -shared -fPIC -O2 -o "$so" "$here/ptyioctl.c" -ldl >&2 || { echo "radio.sh: gcc failed" >&2; exit 1; }
fi
if [ ! -f "$exe" ] || [ "$here/RadioStandIn.cs" -nt "$exe" ]; then
    dotnet build -c Release -nologo -v q "$here/RadioStandIn.csproj" >&2 || { echo "radio.sh: dotnet build failed" >&2; exit 1; }
fi

end=/tmp/radio-standin-$(basename "$link")   # the stand-in's end of the pty pair
pidfile=$end.pid
if [ -L "$link" ]; then                 # left by a radio.sh killed with SIGKILL?
    old=$(cat "$pidfile" 2>/dev/null)
    if [ -n "$old" ] && kill -0 "$old" 2>/dev/null; then
        echo "radio.sh: $link is served by radio.sh pid $old" >&2
        exit 1
    fi
    if [ -n "$old" ] || [ ! -e "$link" ]; then rm -f "$link"; fi
fi
if [ -e "$link" ] || [ -L "$link" ]; then
    echo "radio.sh: $link exists already (a real port?)" >&2
    exit 1
fi
rm -f "$end"
echo $$ > "$pidfile"

socat_pid= radio_pid= watch_pid=
cleanup() {
    trap - EXIT INT TERM HUP
    [ -n "$watch_pid" ] && kill "$watch_pid" 2>/dev/null
    [ -n "$radio_pid" ] && kill "$radio_pid" 2>/dev/null
    [ -n "$socat_pid" ] && kill "$socat_pid" 2>/dev/null
    wait 2>/dev/null
    [ -L "$link" ] && rm -f "$link"
    rm -f "$end" "$pidfile"
}
trap cleanup EXIT
trap 'cleanup; exit 130' INT
trap 'cleanup; exit 143' TERM HUP

socat PTY,link="$link",rawer PTY,link="$end",rawer </dev/null &
socat_pid=$!
for _ in $(seq 100); do
    [ -e "$link" ] && [ -e "$end" ] && break
    kill -0 "$socat_pid" 2>/dev/null || break
    sleep 0.1
done
if [ ! -e "$link" ] || [ ! -e "$end" ]; then
    echo "radio.sh: socat did not make $link" >&2
    exit 1
fi

prog=$(cd "$here/../.." && pwd)/src/bin/Debug/net48/ClientProgrammingSoftwave.exe
echo "radio stand-in on $link; start the program with: LD_PRELOAD=$so mono $prog  (port: $link)"
mono "$exe" "$@" "$end" </dev/null &
radio_pid=$!

# if this script is SIGKILLed alone, do not leave socat and the stand-in behind
me=$$
( while kill -0 "$me" 2>/dev/null; do sleep 1; done
  kill "$radio_pid" "$socat_pid" 2>/dev/null
  [ -L "$link" ] && rm -f "$link"; rm -f "$end" "$pidfile" ) >/dev/null 2>&1 </dev/null &
watch_pid=$!

wait "$radio_pid"
status=$?
radio_pid=
exit "$status"
