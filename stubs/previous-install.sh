#!/usr/bin/env bash
# Stand-in: lays out an installed previous version under DIR and registers it in Mono's registry
# at DIR/registry (for MONO_REGISTRY_PATH), each folder with a trailing backslash as on Windows.
# Usage: stubs/previous-install.sh human|pv3|animal DIR
set -euo pipefail
kind=$1; dir=$(mkdir -p "$2" && cd "$2" && pwd)
here=$(cd "$(dirname "$0")" && pwd)

case "$kind" in
  human)  folder="BRIRAVAN ProVision";        key="briravan provision";        db=NESPV.s3db;  config="BRIRAVAN ProVision v1.0.exe.Config" ;;
  pv3)    folder="BRIRAVAN ProVision3";       key="briravan provision3";       db=NESPV3.s3db; config="BRIRAVAN ProVision3.exe.config" ;;
  animal) folder="BRIRAVAN ProVision Animal"; key="briravan provision animal"; db=NESPV.s3db;  config="BRIRAVAN ProVision v1.0.exe.Config" ;;
  *) echo "usage: $0 human|pv3|animal DIR" >&2; exit 2 ;;
esac

install="$dir/$folder"
mkdir -p "$install/Flash/Videos"
rm -f "$install/$db"
sqlite3 "$install/$db" < "$here/old-schema.sql"
[ "$kind" = pv3 ] && : > "$install/BRIRAVAN ProVision3.exe"
sed "s|C:\\\\Program Files (x86)\\\\NES Health\\\\BRIRAVAN ProVision\\\\|$install\\\\|" \
  "$here/../src/Resources/BRIRAVAN ProVision v1.0.exe.Config" > "$install/$config"

mkdir -p "$dir/registry/LocalMachine/software/briravan health/$key"
printf '<values><value name="InstallDIR" type="string">%s\\</value></values>\n' "$install" \
  > "$dir/registry/LocalMachine/software/briravan health/$key/values.xml"
echo "$install"
