#!/usr/bin/env bash
# Stand-in for the printer (a device): a CUPS PDF printer from Debian's cups and
# printer-driver-cups-pdf, made the default. Printed pages end as PDF files in the printing user's ~/PDF.
set -e
running() { lpstat -r | grep -qx "scheduler is running"; }
running || cupsd
for i in $(seq 30); do running && break; sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
