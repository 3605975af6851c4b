#!/usr/bin/env bash
# Puts the stand-ins beside a built toolbox (see the README): libwininet.so, compiled here, for Windows'
# wininet.dll; mono-webkit.dll, the browser engine stand-in; a copy of the tool stand-in at each path
# where the toolbox looks for one of the maker's programs; and Lid57x_toolbox, a copy of the Mono runtime
# that starts the toolbox under its own process name, as on Windows, so that it can find a second instance.
# Usage: stubs/install.sh OUTDIR (after the solution is built)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: install.sh OUTDIR}
bin=bin/${CONFIGURATION:-Debug}/net48
gcc -shared -fPIC -O2 -Wall -o "$out/libwininet.so" "$here/wininet/wininet.c"
cp "$here/MonoWebKit/$bin/mono-webkit.dll" "$out/"
cp "$(readlink -f "$(command -v mono)")" "$out/Lid57x_toolbox"
for tool in "Soft57x/Soft57x.exe" "Soft57x.NET/Soft57x_NET.exe" "LID57x Menucreator/LID57x Menucreator.exe" \
    "LID57x History extractor/LID57x History extractor.exe" "HandheldSettings/LID57x Ascii Settings.exe"; do
    mkdir -p "$out/$(dirname "$tool")"
    cp "$here/Tool/$bin/LID57xTool.exe" "$out/$tool"
done
