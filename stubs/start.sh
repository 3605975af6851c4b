#!/usr/bin/env bash
# Builds the toolbox, puts the stand-ins beside it and starts it with them (see the README): the reader
# answers from the file $LID57X_READER, the installed version $LID57X_VERSION is written to Mono's
# registry, and the vendor's update server stand-in serves a setup of version $LID57X_ONLINE_VERSION with
# its release notes on 127.0.0.1:$LID57X_SERVER_PORT, which the toolbox reaches as its http_proxy.
set -euo pipefail
top=$(cd "$(dirname "$0")/.." && pwd)
bin=bin/Debug/net48
out=$top/src/Lid57x_toolbox/$bin
dotnet build "$top/Lid57x_toolbox.slnx" -nologo -v q
bash "$top/stubs/install.sh" "$out"

export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit
export LID57X_READER=${LID57X_READER:-/tmp/lid57x-reader}
touch "$LID57X_READER"
csharp -e "var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Cysavex ID\\LID57x toolbox\");
    key.SetValue(\"Version\", \"${LID57X_VERSION:-1.0.0.0}\"); key.Close();"

site=$(mktemp -d)
cp "$top/stubs/UpdateServer/releasenotes.txt" "$site/"
cp "$top/stubs/Tool/$bin/LID57xTool.exe" "$site/LID57x_toolbox_setup V${LID57X_ONLINE_VERSION:-1.1.0.0}.exe"
port=${LID57X_SERVER_PORT:-8557}
mono "$top/stubs/UpdateServer/$bin/UpdateServer.exe" "$site" "$port" &
server=$!
trap 'kill $server; rm -rf "$site"' EXIT
export http_proxy=http://127.0.0.1:$port

"$out/Lid57x_toolbox" "$out/Lid57x_toolbox.exe"
