/* Stand-in for the user32.dll functions PicView calls (Windows only) and for the desktop they act
   on: BringWindowToTop answers success, and SystemParametersInfo with SPI_SETDESKWALLPAPER records
   the wallpaper file it is given in wallpaper.txt of the stub folder (see winstub.h), where a user
   or a test can read it, and answers success. Other actions answer failure. */
#include "winstub.h"

#define SPI_SETDESKWALLPAPER 0x0014

int BringWindowToTop(void *hWnd)
{
	(void)hWnd;
	return 1;
}

int SystemParametersInfo(int uiAction, int uiParam, const char *pvParam, int fWinIni)
{
	char sPath[4200];
	FILE *f;
	(void)uiParam;
	(void)fWinIni;
	if (uiAction != SPI_SETDESKWALLPAPER || pvParam == NULL) return 0;
	winstub_path(sPath, sizeof(sPath), "wallpaper.txt");
	f = fopen(sPath, "w");
	if (f == NULL) return 0;
	fprintf(f, "%s\n", pvParam);
	fclose(f);
	return 1;
}
