#!/usr/bin/env bash
# Stops the stand-in for the company's web servers started by start.sh (by the pid it wrote).
cd "$(dirname "$0")"
[ -f run/server.pid ] && kill "$(cat run/server.pid)" 2>/dev/null; rm -f run/server.pid
