#!/usr/bin/env bash
# Builds MivoTo and runs its tests on a Debian machine: installs Mono, Xvfb and nginx where they
# are missing, starts a virtual display and the file host from stubs/, then runs dotnet test.
set -eu
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb nginx
fi
export DISPLAY=:99 MONO_IOMAP=all
if [ ! -e /tmp/.X11-unix/X99 ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 2
fi
nginx -p "$PWD/stubs" -c nginx.conf -s stop 2>/dev/null && sleep 1 || true
nginx -p "$PWD/stubs" -c nginx.conf
dotnet test tests/MivoTo.Tests
