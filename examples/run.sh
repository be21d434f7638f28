#!/usr/bin/env bash
# Starts the DeepSeek API stand-in on 127.0.0.1 and plays memoQ's part through the example, in the current folder:
#   examples/run.sh options                   the configuration dialog (on $DISPLAY, else under Xvfb)
#   examples/run.sh translate SRC TRG < file  one segment a line; an optional TAB and a reference target
#   examples/run.sh store SRC TRG < file      `source TAB target` lines
# DEEPSEEK_PORT (5077) and DEEPSEEK_KEY (sk-local) set the stand-in's port and the API key that it accepts.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
port=${DEEPSEEK_PORT:-5077}
key=${DEEPSEEK_KEY:-sk-local}
dotnet build "$root/examples/MemoQHost" -v q -nologo >&2
dotnet build "$root/stubs/DeepSeekApi" -v q -nologo >&2
bash "$root/stubs/c-drive.sh"
mono "$root/stubs/DeepSeekApi/bin/Debug/net48/DeepSeekApi.exe" "$port" "$key" >&2 &
api=$!
trap 'kill $api 2>/dev/null || true' EXIT
sleep 1
export MONO_IOMAP=all DEEPSEEK_ACTIVATION_URL="http://127.0.0.1:$port/activate"
host="$root/examples/MemoQHost/bin/Debug/net48/MemoQHost.exe"
if [ -n "${DISPLAY:-}" ]; then
  mono "$host" "$@"
else
  xvfb-run -a mono "$host" "$@"
fi
