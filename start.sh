#!/usr/bin/env bash
# Starts VPSController on this machine with its stand-ins (see README.md):
# builds it into build/, puts the VMware stand-in's Interop.VMCOMLib.dll beside VPSController.exe,
# prepares the folders that VMConfig.ini names under $VPSC_DATA (default ~/vpscontroller) from
# stubs/vps-template, starts the McService stand-in on loopback and opens the main window,
# under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
data=${VPSC_DATA:-$HOME/vpscontroller}
bin=build/VPSController

dotnet build VPSController/VPSController.csproj -o "$bin" -nologo -v q
dotnet build stubs/VmCOM/Interop.VMCOMLib.csproj -o build/VmCOM -nologo -v q
dotnet build stubs/McVpsService/McVpsService.csproj -o build/McVpsService -nologo -v q
cp build/VmCOM/Interop.VMCOMLib.dll "$bin/"

mkdir -p "$data/template" "$data/vps" "$data/ftp" "$data/servu" "$data/plugins"
cp -n stubs/vps-template/* "$data/template/"
sed -i -e "s|^serverFtpDir=.*|serverFtpDir=$data/ftp|" -e "s|^ServUPath=.*|ServUPath=$data/servu|" \
       -e "s|^VMTplDir=.*|VMTplDir=$data/template|" -e "s|^VMDestinationDir=.*|VMDestinationDir=$data/vps|" \
       "$bin/VMConfig.ini"

mono build/McVpsService/McVpsService.exe "$data/plugins" &
agent=$!
trap 'kill $agent' EXIT

if [ -n "${DISPLAY:-}" ]; then
  mono "$bin/VPSController.exe"
else
  xvfb-run -a -s "-screen 0 1280x800x24" mono "$bin/VPSController.exe"
fi
