#!/usr/bin/env bash
# Stand-in printer: the program prints to a device, which this machine does not have. This starts
# CUPS with a cups-pdf queue "PDF" (Debian's packages cups and printer-driver-cups-pdf) and makes
# it the default printer, so printed diaries land as PDF files in $HOME/PDF.
set -e
if [ "$(lpstat -r 2>/dev/null)" != "scheduler is running" ]; then
    cupsd
fi
for i in $(seq 1 30); do
    [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ] && break
    sleep 1
done
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
