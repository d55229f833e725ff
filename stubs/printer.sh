#!/bin/sh
# The printer these machines lack: starts CUPS when it is not running and makes its PDF printer
# (printer-driver-cups-pdf, output in ~/PDF, or /var/spool/cups-pdf/ANONYMOUS) the default.
command -v cupsd >/dev/null || exit 0
lpstat -r 2>/dev/null | grep -q "is running" || cupsd
n=0
while ! lpstat -r 2>/dev/null | grep -q "is running" && [ $n -lt 50 ]; do sleep 0.1; n=$((n + 1)); done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF 2>/dev/null
