#!/bin/bash
# Builds ProtoReg and runs it under Mono on fresh registry stores, checking the keys it writes.
dotnet build -v q -nologo || exit 1
p=0 f=0
ok() { if "$@"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $*"; fi; }
has() { tr -d '\n' < "$S/ClassesRoot/preset/${1}values.xml" | grep -qF -- "$2"; }
run() { MONO_REGISTRY_PATH=$S mono "$@"; }
S=$(mktemp -d) D=$(mktemp -d); chmod 755 $D; cp bin/Debug/net48/ProtoReg.exe $D
run bin/Debug/net48/ProtoReg.exe
ok has "" 'type="string">URL:SampleHub.example preset<'
ok has "" 'name="URL Protocol"type="string"/>'
ok has shell/open/command/ "type=\"expand\">&quot;$PWD/bin/Debug/net48/ProtoReg.exe&quot; &quot;%1&quot;<"
run $D/ProtoReg.exe
ok has shell/open/command/ "&quot;$D/ProtoReg.exe&quot;"
S=$(mktemp -d); chmod 755 $S
ok [ "$(runuser -u nobody -- env MONO_REGISTRY_PATH=$S mono $D/ProtoReg.exe)" = "Please run with Administrator privileges" ]
ok [ ! -e $S/ClassesRoot ]
echo "$p passed, $f failed"
[ $f = 0 ]
