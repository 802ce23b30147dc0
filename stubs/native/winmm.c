/*
 * 대역(stand-in): Linux 에 없는 winmm.dll 의 PlaySound. 받은 파일과 플래그를 출력하고 성공을 돌려준다.
 * Mono 는 CLTS.exe.config 의 <dllmap> 으로 winmm.dll 을 이 라이브러리에 잇는다.
 */
#include <stdio.h>

int PlaySound(const char *pszSound, int hmod, int flags)
{
	printf("PlaySound [%s] flags=0x%X\n", pszSound ? pszSound : "", flags);
	fflush(stdout);
	return 1;
}
