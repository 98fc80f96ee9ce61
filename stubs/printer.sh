#!/bin/sh
# Printer stand-in: a default CUPS queue "PDF" (printer-driver-cups-pdf) that writes each job as
# a PDF. System.Drawing.Printing under Mono needs a CUPS printer. Starts cupsd when it isn't running.
pgrep -x cupsd >/dev/null || cupsd
lpstat -d 2>/dev/null | grep -q PDF || {
	lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
	lpadmin -d PDF
}
