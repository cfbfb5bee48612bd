/* Stand-in for MAPI32.DLL (Simple MAPI, Windows only) and for the mail client behind it:
   MAPISendMail records each message it is handed, subject, body and the path of every
   attachment, as one file outbox/mail-N.txt in the stub folder (see winstub.h), and answers
   success, as a client does once its compose dialog has taken the message. */
#include <stdint.h>
#include "winstub.h"

typedef struct
{
	uint32_t ulReserved;
	uint32_t flFlags;
	uint32_t nPosition;
	char *lpszPathName;
	char *lpszFileName;
	void *lpFileType;
} MapiFileDesc;

typedef struct
{
	uint32_t ulReserved;
	char *lpszSubject;
	char *lpszNoteText;
	char *lpszMessageType;
	char *lpszDateReceived;
	char *lpszConversationID;
	uint32_t flFlags;
	void *lpOriginator;
	uint32_t nRecipCount;
	void *lpRecips;
	uint32_t nFileCount;
	MapiFileDesc *lpFiles;
} MapiMessage;

#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11

uint32_t MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage *lpMessage, uint32_t flFlags, uint32_t ulReserved)
{
	char sDir[4200], sFile[4300];
	struct stat st;
	uint32_t i;
	int n;
	FILE *f;
	(void)lhSession; (void)ulUIParam; (void)flFlags; (void)ulReserved;
	if (lpMessage == NULL) return MAPI_E_FAILURE;
	for (i = 0; i < lpMessage->nFileCount; i++)
		if (stat(lpMessage->lpFiles[i].lpszPathName, &st) != 0) return MAPI_E_ATTACHMENT_NOT_FOUND;

	winstub_path(sDir, sizeof(sDir), "outbox");
	mkdir(sDir, 0755);
	for (n = 1; ; n++)
	{
		snprintf(sFile, sizeof(sFile), "%s/mail-%d.txt", sDir, n);
		if (stat(sFile, &st) != 0) break;
	}
	f = fopen(sFile, "w");
	if (f == NULL) return MAPI_E_FAILURE;
	fprintf(f, "Subject: %s\n", lpMessage->lpszSubject ? lpMessage->lpszSubject : "");
	for (i = 0; i < lpMessage->nFileCount; i++)
		fprintf(f, "Attachment: %s\n", lpMessage->lpFiles[i].lpszPathName);
	fprintf(f, "\n%s", lpMessage->lpszNoteText ? lpMessage->lpszNoteText : "");
	fclose(f);
	return 0;
}
