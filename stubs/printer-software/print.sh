#!/bin/sh
# Stand-in for a printer's own software, which a printer's CommandWin starts with the names of the
# checked files: it records the arguments of each run, each in brackets, one run a line, in
# $PRINTER_SOFTWARE_LOG.
echo "$(printf '[%s]' "$@")" >> "${PRINTER_SOFTWARE_LOG:-/tmp/printer-software.log}"
