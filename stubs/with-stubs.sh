#!/usr/bin/env bash
# Runs a command with the stand-ins of stubs/: builds the modem-line preload, starts the radio
# stand-in on a pseudo-terminal linked at $RADIO_PORT (default /dev/ttyUSB0) with its memory in
# $RADIO_MEMORY (default /tmp/radio-memory.bin), puts ImportPictureTools on PATH, runs the
# command, then stops the radio.
# usage: stubs/with-stubs.sh command [args...]
set -eu
here=$(cd "$(dirname "$0")" && pwd)
export RADIO_PORT=${RADIO_PORT:-/dev/ttyUSB0}
export RADIO_MEMORY=${RADIO_MEMORY:-/tmp/radio-memory.bin}
build=$(mktemp -d)
gcc -shared -fPIC -o "$build/modemlines.so" "$here/modemlines.c" -ldl
python3 "$here/radio.py" "$RADIO_PORT" "$RADIO_MEMORY" &
radio=$!
trap 'kill $radio 2>/dev/null; wait $radio 2>/dev/null; rm -rf "$build"' EXIT
for _ in $(seq 50); do
    [ -e "$RADIO_PORT" ] && break
    sleep 0.1
done
export LD_PRELOAD="$build/modemlines.so${LD_PRELOAD:+:$LD_PRELOAD}"
export PATH="$here:$PATH"
"$@"
