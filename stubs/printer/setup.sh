#!/bin/bash
# Sets up the stand-in printer (run as root): CUPS with one queue, "BradeLix", whose jobs land
# as files in /tmp/bradelix-printer (see bradelix-file), with the paper sizes of bradelix.ppd.
set -e
here=$(cd "$(dirname "$0")" && pwd)
install -m 755 "$here/bradelix-file" /usr/lib/cups/backend/bradelix-file
mkdir -p -m 1777 /tmp/bradelix-printer
pgrep -x cupsd > /dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do
    lpadmin -p BradeLix -E -v bradelix-file:/tmp/bradelix-printer -P "$here/bradelix.ppd" 2> /dev/null && exit 0
    sleep 1
done
exit 1
