/*
 * 대역(stand-in): Linux 에 없는 kernel32.dll 의 SetSystemTime. 맞추라는 시각(UTC)을 출력만 하고
 * 이 머신의 시계는 건드리지 않는다. Mono 는 <dllmap> 으로 kernel32.dll 을 이 라이브러리에 잇는다.
 */
#include <stdio.h>

typedef struct
{
	unsigned short year, month, dayOfWeek, day, hour, minute, second, milliseconds;
} SYSTEMTIME;

int SetSystemTime(const SYSTEMTIME *st)
{
	printf("SetSystemTime %04u-%02u-%02u %02u:%02u:%02u UTC (시계는 그대로)\n",
		st->year, st->month, st->day, st->hour, st->minute, st->second);
	fflush(stdout);
	return 1;
}
