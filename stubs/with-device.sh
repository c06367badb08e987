#!/usr/bin/env bash
# Stands in for: the alarm unit plugged into a USB serial adapter (/dev/ttyUSB0).
#
# Usage: stubs/with-device.sh <command> [args...]
#   DEVICE_ARGS  stand-in preset and overrides, e.g. "K64" or "K60 --rev 99" (default K60)
#   DEVICE_LOG   stand-in output, truncated at start (default /tmp/device-standin.log)
#
# Builds what is missing (stubs/serial/ptyshim.so, stubs/DeviceStandIn), makes a pty
# pair with socat (/dev/ttyUSB0 <-> <tmpdir>/device), starts the stand-in on
# <tmpdir>/device, runs the command with LD_PRELOAD (the shim), DEVICE_PORT,
# DEVICE_LOG and DEVICE_STANDIN exported, then stops what it started (by pid) and
# returns the command's exit code. A test can start another stand-in the same way:
#   socat pty,raw,echo=0,link=/dev/ttyUSB1 pty,raw,echo=0,link=$tmp/dev1 &
#   mono "$DEVICE_STANDIN" $tmp/dev1 K64 --rev 7 >log &   (wait for its "ready on" line)
set -e

if [ $# -eq 0 ]; then
    echo "usage: $0 <command> [args...]" >&2
    exit 2
fi

stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
shim_c=$stubs/serial/ptyshim.c
shim=$stubs/serial/ptyshim.so
proj=$stubs/DeviceStandIn
exe=$proj/bin/Debug/net48/DeviceStandIn.exe
port=/dev/ttyUSB0
DEVICE_LOG=${DEVICE_LOG:-/tmp/device-standin.log}
DEVICE_ARGS=${DEVICE_ARGS:-K60}

# --- build what is missing -------------------------------------------------
if [ ! -f "$shim" ] || [ "$shim_c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$shim" "$shim_c" -ldl
fi
if [ ! -f "$exe" ] || [ "$proj/Program.cs" -nt "$exe" ] || [ "$proj/DeviceStandIn.csproj" -nt "$exe" ]; then
    build_log=$(mktemp)
    if ! DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1 \
        dotnet build "$proj/DeviceStandIn.csproj" -nologo -v q -c Debug >"$build_log" 2>&1; then
        cat "$build_log" >&2
        rm -f "$build_log"
        echo "with-device: building the stand-in failed" >&2
        exit 1
    fi
    rm -f "$build_log"
fi

if [ -e "$port" ] && [ ! -L "$port" ]; then
    echo "with-device: $port exists and is not a link (a real device?); not touching it" >&2
    exit 1
fi

# --- start the line and the stand-in; clean up on any exit -------------------
tmp=$(mktemp -d /tmp/with-device.XXXXXX)
socat_pid= dev_pid= cmd_pid=

cleanup() {
    local rc=$?
    trap - EXIT INT TERM
    local p
    for p in $cmd_pid $dev_pid $socat_pid; do
        kill "$p" 2>/dev/null || true
    done
    for p in $cmd_pid $dev_pid $socat_pid; do
        for _ in $(seq 30); do kill -0 "$p" 2>/dev/null || break; sleep 0.1; done
        kill -9 "$p" 2>/dev/null || true
        wait "$p" 2>/dev/null || true
    done
    rm -rf "$tmp"
    exit "$rc"
}
trap cleanup EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$tmp/device" &
socat_pid=$!
for _ in $(seq 50); do
    [ -e "$port" ] && [ -e "$tmp/device" ] && break
    sleep 0.1
done
if ! [ -e "$port" ] || ! [ -e "$tmp/device" ]; then
    echo "with-device: socat did not make $port and $tmp/device" >&2
    exit 1
fi

: >"$DEVICE_LOG"
# shellcheck disable=SC2086  # DEVICE_ARGS is a word list on purpose
mono "$exe" "$tmp/device" $DEVICE_ARGS >>"$DEVICE_LOG" 2>&1 &
dev_pid=$!
for _ in $(seq 200); do
    grep -q ' ready on ' "$DEVICE_LOG" && break
    kill -0 "$dev_pid" 2>/dev/null || break
    sleep 0.1
done
if ! grep -q ' ready on ' "$DEVICE_LOG"; then
    echo "with-device: the stand-in did not start:" >&2
    cat "$DEVICE_LOG" >&2
    exit 1
fi

# --- run the command ------------------------------------------------------------
export LD_PRELOAD=$shim${LD_PRELOAD:+:$LD_PRELOAD}
export DEVICE_PORT=$port DEVICE_LOG DEVICE_STANDIN=$exe

# In the background (stdin kept) and waited for, so that INT/TERM reach the trap
# at once; the cleanup then stops the command too.
"$@" <&0 &
cmd_pid=$!
rc=0
wait "$cmd_pid" || rc=$?
cmd_pid=
exit "$rc"
