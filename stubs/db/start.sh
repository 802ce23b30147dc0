#!/usr/bin/env bash
# 대역(stand-in) DB: Oracle 초기정보 서버 대신 PostgreSQL 을 127.0.0.1:1521 에 띄우고, 역할 CLTS,
# 데이터베이스 ORA10G, 스키마 COIL 의 다섯 테이블과 nvl/decode 함수, dual 뷰를 만들어 크레인 한 대의
# 초기정보를 넣는다. 몇 번 실행해도 같은 상태가 된다. (Debian postgresql 패키지의 pg_createcluster 사용)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | awk '{print $2}' | grep -qx clts; then
  pg_createcluster -p 1521 "$ver" clts -- --auth-local=trust >/dev/null 2>&1
fi
pg_ctlcluster "$ver" clts start >/dev/null 2>&1 || true
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 -p 1521 && break; sleep 1; done
# 이 PC 의 주소: Mono 는 자기 호스트 이름을 루프백이 아닌 첫 인터페이스 주소로 푼다 (여기서는 192.0.2.2)
cr_ip=$(hostname -I | awk '{print $1}')
runuser -u postgres -- psql -q -p 1521 -v ON_ERROR_STOP=1 -v cr_ip="${cr_ip:-127.0.0.1}" -f "$here/schema.sql" >/dev/null
echo "DB ready on 127.0.0.1:1521 (ORA10G, crane CR_IP ${cr_ip:-127.0.0.1})"
