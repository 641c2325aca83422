#!/usr/bin/env bash
# Installs what is missing (Mono, libgdiplus, Xvfb, Azurite), starts Xvfb when there is no display
# and Azurite in memory on 127.0.0.1, then
#   ./storage-manager.sh test    builds the program and runs the tests (further arguments go to
#                                dotnet test, e.g. --filter Form1Tests);
#   ./storage-manager.sh start   builds the program and starts it from its output folder.
# Stops what it started when it ends.
set -euo pipefail
cd "$(dirname "$0")"
mode="${1:-start}"
shift || true

if ! dpkg -s mono-devel libgdiplus xvfb >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb
fi
[ -x node_modules/.bin/azurite ] || npm ci

started=()
trap 'for pid in "${started[@]}"; do kill "$pid" 2>/dev/null || true; done' EXIT

if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  Xvfb "$DISPLAY" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  started+=($!)
fi

if [ "$mode" = test ]; then
  # Two accounts, so that the tests can switch between them, and settings of their own.
  export AZURITE_ACCOUNTS="devstoreaccount1:Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;second:c2Vjb25kLWFjY291bnQta2V5LWZvci10ZXN0cw=="
  export XDG_DATA_HOME="$(mktemp -d)"
fi
node_modules/.bin/azurite --inMemoryPersistence --skipApiVersionCheck --disableTelemetry --silent \
  --blobHost 127.0.0.1 --queueHost 127.0.0.1 --tableHost 127.0.0.1 &
started+=($!)
for port in 10000 10001 10002; do
  for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
done
export STORAGE_BLOB_ENDPOINT=http://127.0.0.1:10000
export STORAGE_QUEUE_ENDPOINT=http://127.0.0.1:10001
export STORAGE_TABLE_ENDPOINT=http://127.0.0.1:10002

if [ "$mode" = test ]; then
  dotnet test tests/StorageManager.Tests "$@"
else
  dotnet build src -c Release
  cd src/bin/Release/net48
  mono StorageManager.exe
fi
