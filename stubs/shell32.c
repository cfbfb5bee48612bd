/* Stand-in for the shell32.dll drag-and-drop functions PicView calls (Windows only):
   DragAcceptFiles, DragQueryFile and DragFinish. A drop handle is a real DROPFILES block in memory
   (allocated with the runtime's AllocHGlobal, which is malloc here): DragQueryFile reads its names,
   ANSI or wide as its fWide says, and hands them on as the runtime's ANSI strings (UTF-8 here);
   DragFinish frees the block. DragAcceptFiles has nothing to register on this desktop. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
	uint32_t pFiles;  /* offset of the first name */
	int32_t x, y;
	int32_t fNC;
	int32_t fWide;
} DROPFILES;

void DragAcceptFiles(void *hWnd, int fAccept)
{
	(void)hWnd;
	(void)fAccept;
}

/* Writes the UTF-8 form of the wide name at w into sOut (if given); gives its length in bytes. */
static unsigned int wide_to_utf8(const uint16_t *w, char *sOut)
{
	unsigned int n = 0;
	for (; *w; w++)
	{
		uint32_t c = *w;
		char b[4];
		int k, len;
		if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
		{
			c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00);
			w++;
		}
		if (c < 0x80) { b[0] = (char)c; len = 1; }
		else if (c < 0x800) { b[0] = (char)(0xC0 | (c >> 6)); b[1] = (char)(0x80 | (c & 0x3F)); len = 2; }
		else if (c < 0x10000) { b[0] = (char)(0xE0 | (c >> 12)); b[1] = (char)(0x80 | ((c >> 6) & 0x3F)); b[2] = (char)(0x80 | (c & 0x3F)); len = 3; }
		else { b[0] = (char)(0xF0 | (c >> 18)); b[1] = (char)(0x80 | ((c >> 12) & 0x3F)); b[2] = (char)(0x80 | ((c >> 6) & 0x3F)); b[3] = (char)(0x80 | (c & 0x3F)); len = 4; }
		for (k = 0; k < len; k++)
			if (sOut) sOut[n + k] = b[k];
		n += len;
	}
	return n;
}

unsigned int DragQueryFile(void *hDrop, unsigned int iFile, char *lpszFile, unsigned int cch)
{
	const DROPFILES *pDrop = hDrop;
	const char *p = (const char *)hDrop + pDrop->pFiles;
	unsigned int i = 0, n;
	char sName[4096];

	/* Walk to name iFile; for 0xFFFFFFFF the walk runs to the end and counts. */
	while (pDrop->fWide ? *(const uint16_t *)p != 0 : *p != 0)
	{
		if (i == iFile) break;
		if (pDrop->fWide)
		{
			const uint16_t *w = (const uint16_t *)p;
			while (*w) w++;
			p = (const char *)(w + 1);
		}
		else
			p += strlen(p) + 1;
		i++;
	}
	if (iFile == 0xFFFFFFFF) return i;
	if (i != iFile || (pDrop->fWide ? *(const uint16_t *)p == 0 : *p == 0)) return 0;

	if (pDrop->fWide)
	{
		n = wide_to_utf8((const uint16_t *)p, NULL);
		if (n >= sizeof(sName)) return 0;
		wide_to_utf8((const uint16_t *)p, sName);
		sName[n] = 0;
		p = sName;
	}
	n = (unsigned int)strlen(p);
	if (lpszFile == NULL || cch == 0) return n;
	if (n > cch - 1) n = cch - 1;
	memcpy(lpszFile, p, n);
	lpszFile[n] = 0;
	return n;
}

void DragFinish(void *hDrop)
{
	free(hDrop);
}
