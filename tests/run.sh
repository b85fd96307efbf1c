#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's net48 console runner under
# mono on an Xvfb display, in a fresh HOME (a first run: Mono keeps the registry there).
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/ProofsAndAlgorithms.Tests.csproj -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:91
  Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true' EXIT
  sleep 1
fi
# The runner is copied into the fresh HOME, so that Application.StartupPath, where the program keeps
# its preferences file, is new too.
home=$(mktemp -d)
cp "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$home"
set +e
HOME="$home" MONO_IOMAP=all mono "$home/xunit.console.exe" \
  tests/bin/Debug/net48/ProofsAndAlgorithms.Tests.dll -noappdomain -parallel none "$@" | tee "$home/xunit-out.txt"
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+" "$home/xunit-out.txt" | tail -1)
rm -rf "$home"
summary=${summary:-"Total: 0, Errors: 1, Failed: 0, Skipped: 0"}

total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ]
