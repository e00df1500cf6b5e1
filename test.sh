#!/usr/bin/env bash
# Builds the app and runs its tests against the web-service stand-in.
cd "$(dirname "$0")" && . ./setup.sh
dotnet test tests/GalviVo.Tests -nologo
