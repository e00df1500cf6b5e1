#!/usr/bin/env bash
# Starts the web-service stand-in, then the app in the device console (commands in README.md).
cd "$(dirname "$0")" && . ./setup.sh
dotnet build src/GalviVo.csproj -nologo -v q -clp:ErrorsOnly >&2 || exit 1
mono src/bin/Debug/net48/Mono.Android.exe
