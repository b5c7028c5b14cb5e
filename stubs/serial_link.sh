#!/bin/sh
# Stand-in for a serial cable to a BC2 driver: links a pseudo-terminal named /dev/ttyS<N>
# to the driver stand-in's TCP port with socat, until stopped.
# usage: stubs/serial_link.sh <N> <port>     (as root, since it writes /dev)
# Start the program with LD_PRELOAD=stubs/bin/Debug/net48/tiocm_preload.so so that Mono opens the pty.
[ $# -eq 2 ] || { echo "usage: $0 <N> <port>" >&2; exit 2; }
exec socat pty,link=/dev/ttyS$1,raw,echo=0 tcp:127.0.0.1:$2
