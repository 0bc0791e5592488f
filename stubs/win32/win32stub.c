/*
 * Stand-in for the Windows DLLs the console calls: user32, kernel32, wininet, winmm and the
 * AppFace skin engine (appface.dll). One native library, mapped to those names by the <dllmap>
 * lines in CustomTools/App.config. Only the functions the program calls, with the signatures it
 * declares. Window and caret calls do nothing; GetSystemTime reads the clock; the machine counts
 * as connected; no screen saver runs; PlaySound writes the file name it was asked to play, one
 * per line, to $WIN32STUB_SOUNDLOG, or to sound.log next to this library when that is unset.
 * The skin calls do nothing and answer success (the skin's licence argument is not looked at).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct { unsigned short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

/* kernel32 */
void GetSystemTime(SYSTEMTIME *st)
{
	struct timespec ts;
	struct tm t;
	clock_gettime(CLOCK_REALTIME, &ts);
	gmtime_r(&ts.tv_sec, &t);
	st->wYear = t.tm_year + 1900; st->wMonth = t.tm_mon + 1; st->wDayOfWeek = t.tm_wday; st->wDay = t.tm_mday;
	st->wHour = t.tm_hour; st->wMinute = t.tm_min; st->wSecond = t.tm_sec; st->wMilliseconds = ts.tv_nsec / 1000000;
}

/* wininet */
int InternetGetConnectedState(int flags, int reserved) { return 1; }

/* winmm */
int PlaySound(const char *sound, int hmod, int flags)
{
	char path[4096];
	const char *env = getenv("WIN32STUB_SOUNDLOG");
	Dl_info info;
	FILE *f;
	if (sound == NULL)
		return 1;
	if (env != NULL && *env)
		snprintf(path, sizeof path, "%s", env);
	else if (dladdr((void *)PlaySound, &info) && info.dli_fname && strrchr(info.dli_fname, '/'))
		snprintf(path, sizeof path, "%.*s/sound.log", (int)(strrchr(info.dli_fname, '/') - info.dli_fname), info.dli_fname);
	else
		snprintf(path, sizeof path, "sound.log");
	f = fopen(path, "a");
	if (f == NULL)
		return 0;
	fprintf(f, "%s\n", sound);
	fclose(f);
	return 1;
}

/* user32 */
int SetForegroundWindow(long hWnd) { return 1; }
int ShowWindow(long hWnd, int nCmdShow) { return 1; }
int ShowWindowAsync(long hWnd, int nCmdShow) { return 1; }
int IsIconic(long hWnd) { return 0; }
int GetCaretPos(void *point) { return 1; }
int SetCaretPos(int x, int y) { return 1; }
int FindWindow(const char *className, const char *windowName) { return 0; }
int SendMessage(int hWnd, int msg, int wParam, int lParam) { return 0; }
int SystemParametersInfo(int action, int param, int *pvParam, int winIni)
{
	if (action != 114) /* SPI_GETSCREENSAVERRUNNING */
		return 0;
	*pvParam = 0;
	return 1;
}

/* appface.dll */
int SkinStart(const char *skinFile, int defWinType, const char *checkSum, int type, int hInstance, int len) { return 1; }
int SkinRemove(void) { return 1; }
int SkinWindowSet(void *hWnd, int skinType) { return 1; }
