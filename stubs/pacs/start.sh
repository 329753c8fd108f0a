#!/bin/bash
# Starts the stand-in hosts on 127.0.0.1: the PACS (dcmtk dcmqrscp, query/retrieve with its own archive)
# and the DICOM receiver (dcmtk storescp, writing the retrieved files into the folder the program imports from).
# Settings from the environment:
#   PACS_AE (PACS), PACS_PORT (11112), RECEIVER_AE (the program's own AE, DICOMEXPORT), RECEIVER_PORT (11113),
#   PACS_DIR (archive, config, logs and pids; ~/.dicomexport-pacs), RECEIVER_DIR (received files; $PACS_DIR/received).
# Usage: start.sh [FILE.dcm...]   start both (if not running) and store the given files into the PACS
#        start.sh stop            stop both
set -e
: "${PACS_AE:=PACS}" "${PACS_PORT:=11112}" "${RECEIVER_AE:=DICOMEXPORT}" "${RECEIVER_PORT:=11113}"
: "${PACS_DIR:=$HOME/.dicomexport-pacs}" "${RECEIVER_DIR:=$PACS_DIR/received}"
if [ "$1" = stop ]; then
  for p in dcmqrscp storescp; do
    [ -f "$PACS_DIR/$p.pid" ] && kill "$(cat "$PACS_DIR/$p.pid")" 2>/dev/null; rm -f "$PACS_DIR/$p.pid"
  done
  exit 0
fi
mkdir -p "$PACS_DIR/archive" "$RECEIVER_DIR"
sed -e "s|@PACS_AE@|$PACS_AE|; s|@PACS_PORT@|$PACS_PORT|; s|@RECEIVER_AE@|$RECEIVER_AE|; s|@RECEIVER_PORT@|$RECEIVER_PORT|; s|@PACS_DIR@|$PACS_DIR|" \
  "$(dirname "$0")/dcmqrscp.cfg" > "$PACS_DIR/dcmqrscp.cfg"
if ! kill -0 "$(cat "$PACS_DIR/dcmqrscp.pid" 2>/dev/null)" 2>/dev/null; then
  dcmqrscp -v -c "$PACS_DIR/dcmqrscp.cfg" >> "$PACS_DIR/dcmqrscp.log" 2>&1 &
  echo $! > "$PACS_DIR/dcmqrscp.pid"
fi
if ! kill -0 "$(cat "$PACS_DIR/storescp.pid" 2>/dev/null)" 2>/dev/null; then
  storescp -v +xa -aet "$RECEIVER_AE" -od "$RECEIVER_DIR" "$RECEIVER_PORT" >> "$PACS_DIR/storescp.log" 2>&1 &
  echo $! > "$PACS_DIR/storescp.pid"
fi
for i in $(seq 50); do
  echoscu -aet "$RECEIVER_AE" -aec "$PACS_AE" 127.0.0.1 "$PACS_PORT" 2>/dev/null && break
  sleep 0.1
done
[ $# -gt 0 ] && storescu -aet "$RECEIVER_AE" -aec "$PACS_AE" 127.0.0.1 "$PACS_PORT" "$@"
echo "PACS $PACS_AE on 127.0.0.1:$PACS_PORT, receiver $RECEIVER_AE on 127.0.0.1:$RECEIVER_PORT into $RECEIVER_DIR"
