/* Stand-in for the few kernel32.dll functions PicView calls (Windows only): the profile (INI file)
   readers GetPrivateProfileString and GetPrivateProfileSection, used by INI for Exif.ini, and
   GetShortPathName. They follow the Win32 contract: section and key names match without regard to
   case, the default comes back when the file, section or key is missing, a section comes back as
   "key=value" entries each ended by NUL with a second NUL at the end, and the result is the count
   of characters written without the final NUL. This file system has no short names, so
   GetShortPathName gives the path itself. Strings are the runtime's ANSI strings (UTF-8 here). */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
	return s;
}

/* Calls fnLine for every "key=value" line of the section; stops when it returns non-zero. */
static int for_section(const char *sFile, const char *sSection, int (*fnLine)(char *, void *), void *pData)
{
	char sLine[4096];
	int bIn = 0, bFound = 0;
	FILE *f = sFile ? fopen(sFile, "r") : NULL;
	if (f == NULL) return 0;
	while (fgets(sLine, sizeof(sLine), f))
	{
		char *s = trim(sLine);
		if (*s == '[')
		{
			char *e = strchr(s, ']');
			if (e) *e = 0;
			bIn = (strcasecmp(trim(s + 1), sSection) == 0);
			bFound |= bIn;
		}
		else if (bIn && *s != 0 && *s != ';')
		{
			if (fnLine(s, pData)) break;
		}
	}
	fclose(f);
	return bFound;
}

/* Copies sText into the buffer, cut to fit with its NUL; gives the count copied. */
static unsigned int copy_out(char *sBuf, unsigned int iSize, const char *sText)
{
	unsigned int n = (unsigned int)strlen(sText);
	if (iSize == 0) return 0;
	if (n > iSize - 1) n = iSize - 1;
	memcpy(sBuf, sText, n);
	sBuf[n] = 0;
	return n;
}

struct key_search { const char *sKey; char sValue[4096]; int bFound; };

static int match_key(char *sLine, void *pData)
{
	struct key_search *p = pData;
	char *eq = strchr(sLine, '=');
	if (eq == NULL) return 0;
	*eq = 0;
	if (strcasecmp(trim(sLine), p->sKey) != 0) return 0;
	snprintf(p->sValue, sizeof(p->sValue), "%s", trim(eq + 1));
	p->bFound = 1;
	return 1;
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
	char *lpReturnedString, unsigned int nSize, const char *lpFileName)
{
	struct key_search oSearch;
	oSearch.sKey = lpKeyName;
	oSearch.bFound = 0;
	if (lpAppName && lpKeyName)
		for_section(lpFileName, lpAppName, match_key, &oSearch);
	return copy_out(lpReturnedString, nSize, oSearch.bFound ? oSearch.sValue : (lpDefault ? lpDefault : ""));
}

struct section_out { char *sBuf; unsigned int iSize, iPos; };

static int add_entry(char *sLine, void *pData)
{
	struct section_out *p = pData;
	size_t n = strlen(sLine);
	/* Room for this entry, its NUL and the final NUL; a longer section is cut here. */
	if (p->iPos + n + 2 > p->iSize) return 1;
	memcpy(p->sBuf + p->iPos, sLine, n + 1);
	p->iPos += (unsigned int)n + 1;
	return 0;
}

unsigned int GetPrivateProfileSection(const char *lpAppName, char *lpReturnedString, unsigned int nSize,
	const char *lpFileName)
{
	struct section_out oOut;
	oOut.sBuf = lpReturnedString;
	oOut.iSize = nSize;
	oOut.iPos = 0;
	if (nSize < 2) return 0;
	if (lpAppName)
		for_section(lpFileName, lpAppName, add_entry, &oOut);
	lpReturnedString[oOut.iPos] = 0;
	if (oOut.iPos == 0) lpReturnedString[1] = 0;
	return oOut.iPos;
}

unsigned int GetShortPathName(const char *lpszLongPath, char *lpszShortPath, unsigned int cchBuffer)
{
	unsigned int n = (unsigned int)strlen(lpszLongPath);
	if (lpszShortPath == NULL || cchBuffer <= n) return n + 1;
	memcpy(lpszShortPath, lpszLongPath, n + 1);
	return n;
}
