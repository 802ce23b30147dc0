#!/usr/bin/env bash
# 전체 빌드와 테스트: 대역 DB 를 띄우고, dotnet 으로 빌드한 뒤 xunit 을 Mono 로 Xvfb 위에서 돌린다.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash stubs/db/start.sh
dotnet build CLTS.slnx -c Release -nologo -v q
out=tests/CLTS.Tests/bin/Release/net48
# 실행기를 테스트 옆에 두어 프로그램 폴더(Application.StartupPath)가 CLTS.exe 의 폴더가 되게 한다
# 테스트는 실행기의 AppDomain 에서 돌며 그 설정(프로그램의 App.config 와 같은 값)을 읽는다
cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/. "$out/"
cp "$out/CLTS.Tests.dll.config" "$out/xunit.console.exe.config"
# 이 PC 주소의 앞 세 자리 (stubs/db/start.sh 가 CR_IP 로 넣은 주소와 같게)
prefix=$(hostname -I | awk '{print substr($1, 1, 3)}')
sed -i "s|key=\"PC_IP_PART\" value=\"[^\"]*\"|key=\"PC_IP_PART\" value=\"$prefix\"|" "$out/xunit.console.exe.config" "$out/CLTS.exe.config"
# 결과 요약이 나오면 끝낸다: 화면의 소켓 스레드가 남아 Mono 가 스스로 끝나지 않을 때가 있다
log=/tmp/clts-tests.log
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/CLTS.Tests.dll" -noshadow -noappdomain > "$log" 2>&1 &
runner=$!
for i in $(seq 1 900); do
  grep -q "Total: " "$log" && { sleep 1; break; }
  kill -0 $runner 2>/dev/null || break
  sleep 1
done
pkill -f "$out/xunit.console.exe" 2>/dev/null || true
wait $runner 2>/dev/null || true
grep -v "^Directory :\|^  at \|^PlaySound\|^SetSystemTime" "$log" || true
summary=$(awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t=$(i+1);if($i=="Errors:")e=$(i+1);if($i=="Failed:")f=$(i+1)}} END{if(t=="")print "0 passed, 1 failed"; else print t-f-e " passed, " f+e " failed"}' "$log")
echo "$summary"
case "$summary" in *" 0 failed") exit 0 ;; *) exit 1 ;; esac
