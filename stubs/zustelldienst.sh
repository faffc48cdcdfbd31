#!/bin/sh
# Stand-in for a delivery service's client program: files the invoice given as its parameter into
# the outbox folder $ZUSTELL_OUTBOX (default: ~/Zustelldienst-Ausgang).
outbox="${ZUSTELL_OUTBOX:-$HOME/Zustelldienst-Ausgang}"
mkdir -p "$outbox" && cp "$1" "$outbox/"
