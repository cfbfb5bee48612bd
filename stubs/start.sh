#!/bin/sh
# Starts PicView under Mono with the Windows host's stand-ins from this folder: builds it when
# needed, puts rundll32.exe on PATH, and makes what every Windows user profile has and the
# wallpaper job needs: the folder LocalApplicationData/Microsoft and the registry key
# HKEY_CURRENT_USER\Control Panel\Desktop (Mono keeps the registry in files under ~/.mono).
# Usage: sh stubs/start.sh [folder|file]
sStubs="$(cd "$(dirname "$0")" && pwd)"
sExe="$sStubs/../src/PicView/bin/Debug/net48/PicView.exe"
[ -f "$sExe" ] || dotnet build "$sStubs/../src/PicView" -v q -nologo || exit 1
mkdir -p "${XDG_DATA_HOME:-$HOME/.local/share}/Microsoft" "$HOME/.mono/registry/CurrentUser/Control Panel/Desktop"
PATH="$sStubs:$PATH" exec mono "$sExe" "$@"
