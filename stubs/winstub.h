/* Shared by the Win32 stand-ins in this folder: where they record what Windows would have done
   (the desktop's wallpaper, the mail client's outbox). The folder is $WINSTUB_DIR, else
   $HOME/.winstubs; it is created on first use. */
#ifndef WINSTUB_H
#define WINSTUB_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static void winstub_path(char *sBuf, size_t iSize, const char *sName)
{
	const char *sDir = getenv("WINSTUB_DIR");
	char sDefault[4096];
	if (sDir == NULL || *sDir == 0)
	{
		snprintf(sDefault, sizeof(sDefault), "%s/.winstubs", getenv("HOME") ? getenv("HOME") : "/tmp");
		sDir = sDefault;
	}
	mkdir(sDir, 0755);
	snprintf(sBuf, iSize, "%s/%s", sDir, sName);
}
#endif
