/*
 * Sends a message with attached files through the Simple MAPI call MAPISendMail, which opens the
 * mail client's compose window. Callers add file paths with AddAttachment. SendMailPopup then
 * copies those paths into an unmanaged array of file descriptors, makes the call and frees the
 * array. It turns any result other than success or a cancelled dialog into an exception. The last
 * return code and exception text stay in fields, so GetLastError can build a localized message
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace PicView
{
	/// <summary>
	/// Hands a message with attachments to the system mail client through Simple MAPI.
	/// </summary>
	public class MAPI
	{
		/// <summary>
		/// Sequential layout and this field order must match the native Simple MAPI message
		/// structure, and strings are marshalled as ANSI pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiMessage
		{
			public int ulReserved;
			public string lpszSubject;
			public string lpszNoteText;
			public string lpszMessageType;
			public string lpszDateReceived;
			public string lpszConversationID;
			public int flFlags;
			public IntPtr lpOriginator;
			public int nRecipCount;
			public IntPtr lpRecips;
			public int nFileCount;
			public IntPtr lpFiles;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private class MapiFileDesc
		{
			public int ulReserved;
			public int flFlags;
			public int nPosition;
			public string lpszPathName;
			public string lpszFileName;
			public IntPtr lpFileType;
		}

		[DllImport("MAPI32.DLL")]
		private static extern int MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, MapiMessage lpMessage, int flFlags, int ulReserved);

		private const int MAPI_LOGON_UI = 0x00000001;
		private const int MAPI_DIALOG = 0x00000008;
		private const int MAPI_USER_ABORT = 1;

		/// <summary>
		/// Paths are only ever added to this list, so each send carries every path added since this
		/// object was created.
		/// </summary>
		private List<string> lsAttachments = new List<string>();
		private int iLastError = 0;
		/// <summary>
		/// A non-empty value means the last MAPISendMail call threw, and GetLastError reports this
		/// before the return code.
		/// </summary>
		private string sLastException = "";

		public void AddAttachment(string sFileName)
		{
			lsAttachments.Add(sFileName);
		}

		/// <summary>
		/// Shows the mail client's compose dialog; throws when the message could not be handed on.
		/// A user who cancels the dialog is no failure.
		/// </summary>
		public void SendMailPopup(string sSubject, string sBody)
		{
			MapiMessage oMessage = new MapiMessage();
			oMessage.lpszSubject = sSubject;
			oMessage.lpszNoteText = sBody;

			int iSize = Marshal.SizeOf(typeof(MapiFileDesc));
			// Math.Max keeps the block at least one descriptor large, so allocating and freeing
			// still work with zero attachments; lpFiles is then set to IntPtr.Zero.
			IntPtr pFiles = Marshal.AllocHGlobal(iSize * Math.Max(1, lsAttachments.Count));
			try
			{
				for (int i = 0; i < lsAttachments.Count; i++)
				{
					MapiFileDesc oFile = new MapiFileDesc();
					oFile.nPosition = -1;
					oFile.lpszPathName = lsAttachments[i];
					oFile.lpszFileName = Path.GetFileName(lsAttachments[i]);
					// Descriptor i is written at pFiles + i * iSize. The false argument is used
					// because the block is fresh and holds no earlier structure to free.
					Marshal.StructureToPtr(oFile, new IntPtr(pFiles.ToInt64() + i * iSize), false);
				}
				oMessage.nFileCount = lsAttachments.Count;
				oMessage.lpFiles = (lsAttachments.Count > 0) ? pFiles : IntPtr.Zero;

				sLastException = "";
				// With no session handle, MAPI_LOGON_UI lets the client ask for a logon, and
				// MAPI_DIALOG shows the compose window.
				iLastError = MAPISendMail(IntPtr.Zero, IntPtr.Zero, oMessage, MAPI_LOGON_UI | MAPI_DIALOG, 0);
			}
			catch (Exception exc)
			{
				sLastException = exc.Message;
				throw;
			}
			finally
			{
				// Frees the strings that StructureToPtr allocated for each descriptor before the
				// block itself is released.
				for (int i = 0; i < lsAttachments.Count; i++)
					Marshal.DestroyStructure(new IntPtr(pFiles.ToInt64() + i * iSize), typeof(MapiFileDesc));
				Marshal.FreeHGlobal(pFiles);
			}

			// This check runs after the finally block, so the memory is already freed. Code 1 (a
			// cancelled dialog) returns without an exception.
			if ((iLastError != 0) && (iLastError != MAPI_USER_ABORT))
				throw new Exception(GetLastError());
		}

		public string GetLastError()
		{
			if (sLastException != "")
				return Lang.GetStr("MAPI.ErrNoClient", "Es ist kein MAPI-Mailclient verfügbar.") + "\r\n\r\n" + sLastException;

			// An unlisted code takes the default branch. For example, code 2 fills {0} with "2".
			switch (iLastError)
			{
				case 0: return Lang.GetStr("MAPI.Err0", "Kein Fehler.");
				case 1: return Lang.GetStr("MAPI.Err1", "Vom Benutzer abgebrochen.");
				case 3: return Lang.GetStr("MAPI.Err3", "Die Anmeldung am Mailclient ist fehlgeschlagen.");
				case 5: return Lang.GetStr("MAPI.Err5", "Nicht genügend Speicher.");
				case 11: return Lang.GetStr("MAPI.Err11", "Der Anhang wurde nicht gefunden.");
				case 12: return Lang.GetStr("MAPI.Err12", "Der Anhang konnte nicht geöffnet werden.");
				default: return Lang.GetStr("MAPI.ErrGeneral", "Die Mail konnte nicht übergeben werden (MAPI-Fehler {0}).", iLastError.ToString());
			}
		}
	}
}
