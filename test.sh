#!/usr/bin/env bash
# Builds MivoTo and runs its tests on a Debian machine: installs Mono, Xvfb and nginx where they
# are missing, starts a virtual display and the file host from stubs/, then runs dotnet test.
set -eu
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb nginx
fi
# A virtual display of its own: Xvfb takes a free number and writes it to fd 3 once it is ready,
# so a lock or socket left by a display that is gone can't stand in for it.
display=$(mktemp)
Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$display" >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null; rm -f "$display"' EXIT
for i in $(seq 300); do [ -s "$display" ] && break; sleep 0.1; done
export DISPLAY=:$(cat "$display") MONO_IOMAP=all
nginx -p "$PWD/stubs" -c nginx.conf -s stop 2>/dev/null && sleep 1 || true
nginx -p "$PWD/stubs" -c nginx.conf
dotnet test tests/MivoTo.Tests
