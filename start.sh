#!/bin/sh
# Starts the program under Xvfb, with an optional layout file: ./start.sh [layout.cpt]
cd "$(dirname "$0")/SelsaRio/bin/Debug/net48" || exit 1
exec xvfb-run -a mono SelsaRio.exe "$@"
