/*
 * 대역(stand-in): Linux 에 없는 winmm.dll 의 PlaySound. 받은 파일과 플래그를 출력하고(파일이 있는지도
 * 함께, '\' 는 '/' 로 읽어) 성공을 돌려준다. Mono 는 CLTS.exe.config 의 <dllmap> 으로 winmm.dll 을
 * 이 라이브러리에 잇는다.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int PlaySound(const char *pszSound, int hmod, int flags)
{
	char path[4096];
	size_t i;

	snprintf(path, sizeof(path), "%s", pszSound ? pszSound : "");
	for (i = 0; i < strlen(path); i++)
		if (path[i] == '\\') path[i] = '/';
	printf("PlaySound [%s] flags=0x%X %s\n", path, flags, access(path, R_OK) == 0 ? "(있음)" : "(없음)");
	fflush(stdout);
	return 1;
}
