#!/usr/bin/env bash
# 전체 빌드와 테스트: dotnet 으로 빌드하고 xunit 을 Mono 로 Xvfb 위에서 돌린다.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build CLTS.slnx -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/CLTS.Tests/bin/Release/net48/CLTS.Tests.dll | tee /tmp/clts-tests.log
rc=${PIPESTATUS[0]}
set -e
awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t=$(i+1);if($i=="Errors:")e=$(i+1);if($i=="Failed:")f=$(i+1)}} END{print t-f-e " passed, " f+e " failed"}' /tmp/clts-tests.log
exit $rc
