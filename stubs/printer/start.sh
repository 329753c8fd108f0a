#!/bin/bash
# The printer host, a stand-in for a real printer: CUPS (cupsd) with a cups-pdf queue that writes every job
# as a PDF file into one folder. Needs Debian's `cups` and `printer-driver-cups-pdf`; run as root.
# Settings from the environment:
#   PRINTER_NAME (the queue, PDF), PRINTER_OUT_DIR (the PDF files; /var/spool/cups-pdf/ANONYMOUS).
# Usage: start.sh   start cupsd (if not running), add and enable the queue and make it the default (if not yet),
#                   then print the output folder on stdout. Files are named job_<id>-<title>.pdf
#                   (mono sends the title Untitled); a file appears a moment after the job is sent.
set -e
: "${PRINTER_NAME:=PDF}" "${PRINTER_OUT_DIR:=/var/spool/cups-pdf/ANONYMOUS}"
mkdir -p "$PRINTER_OUT_DIR" /run/cups
chmod 1777 "$PRINTER_OUT_DIR"
# One cups-pdf instance a queue: the device cups-pdf:/NAME reads /etc/cups/cups-pdf-NAME.conf.
conf="/etc/cups/cups-pdf-$PRINTER_NAME.conf"
printf 'Out %s\nAnonDirName %s\nLabel 1\nTitlePref 1\nUserUMask 0000\nGrp lpadmin\n' "$PRINTER_OUT_DIR" "$PRINTER_OUT_DIR" > "$conf.new"
if cmp -s "$conf.new" "$conf"; then rm "$conf.new"; else mv "$conf.new" "$conf"; fi
if ! lpstat -r 2>/dev/null | grep -qx "scheduler is running"; then
  cupsd
  for i in $(seq 100); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.1; done
fi
# cups-pdf's own PPD, with two paper trays added (it has none, and mono's PaperSources would stay empty).
if ! lpstat -v "$PRINTER_NAME" 2>/dev/null | grep -q "cups-pdf:/$PRINTER_NAME\$" \
   || ! grep -q '^\*DefaultInputSlot' "/etc/cups/ppd/$PRINTER_NAME.ppd" 2>/dev/null; then
  ppd="$(mktemp --suffix=.ppd)"
  sed '/^\*OpenUI \*PageSize/i *OpenUI *InputSlot/Paper Source: PickOne\n*OrderDependency: 100 AnySetup *InputSlot\n*DefaultInputSlot: Tray1\n*InputSlot Tray1/Tray 1: ""\n*InputSlot Tray2/Tray 2: ""\n*CloseUI: *InputSlot\n' \
    /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd > "$ppd"
  lpadmin -p "$PRINTER_NAME" -E -v "cups-pdf:/$PRINTER_NAME" -P "$ppd"
  rm -f "$ppd"
fi
lpstat -p "$PRINTER_NAME" | grep -q enabled || cupsenable "$PRINTER_NAME"
lpstat -a "$PRINTER_NAME" | grep -q 'accepting requests' || cupsaccept "$PRINTER_NAME"
[ "$(lpstat -d 2>/dev/null)" = "system default destination: $PRINTER_NAME" ] || lpadmin -d "$PRINTER_NAME"
echo "$PRINTER_OUT_DIR"
