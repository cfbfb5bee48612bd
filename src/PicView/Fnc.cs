using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.VisualBasic;

namespace PicView {
    public static class Fnc {

	public struct COPYDATA {
		public uint dwData;
		public uint cbData;
		public System.IntPtr lpData;
	}

	[DllImport("shell32.dll")]
	public static extern void DragAcceptFiles(System.IntPtr hWnd, int fAccept);

	[DllImport("shell32.dll")]
	public static extern uint DragQueryFile(System.IntPtr hDrop, uint iFile, System.Text.StringBuilder lpStr, uint ch);

	[DllImport("shell32.dll")]
	public static extern void DragFinish(System.IntPtr hDrop);

	[DllImport("user32")]
	public static extern int BringWindowToTop(System.IntPtr hWnd);

	public const uint WM_DROPFILES = 0x233;

	private const int SPI_SETDESKWALLPAPER = 0x0014;
		private const int SPIF_UPDATEINIFILE = 0x0001;
		private const int SPIF_SENDWININICHANGE = 0x0002;

/* ********************************************** Function to return left n characters from a string *****************************************************/

public static string StrLeft(string sString, int iLength) {

    // If the passed string is Nothing, then return a zero-length string
        if ((sString == null)) {
        return "";
    } 

    // If they pass a negative number, return a zero-length string
    if (iLength < 0) {
        return "";
    } 

    // If asking for more characters than there are in the string,
    // Return the whole string
    if (iLength > sString.Length) {
        iLength = sString.Length;
    } 

    // Return the left part of the string
    return sString.Substring(0, iLength);
}

/* ********************************************** Function to return middle characters from a string *****************************************************/

public static string StrMid(string sString, int iStart, int iLength) {

    // Test for no string passed
        if ((sString == null)) {
        return "";
    } 

    // Negative starting locations return a zero-length string
    // A starting point that's after the entire string also gets a 
    // zero-length string
    if (iStart > sString.Length || iLength < 0) {
        return "";
    } 

    // If asking for more characters than the string has,
    // then simply return the whole string
    if (iStart + iLength > sString.Length) {
        iLength = (sString.Length - iStart);
    }

    // Return the requested middle part of the string
    return sString.Substring(iStart, iLength);
}



public static string StrMid(string sString, int iStart)
{

    // Test for no string passed
        if ((sString == null)) {
        return "";
    } 

    // Negative starting locations return a zero-length string
    // A starting point that's after the entire string also gets a 
    // zero-length string
    if (iStart > sString.Length) {
        return "";
    } 

    // Return the requested middle part of the string
    return sString.Substring(iStart, (sString.Length - iStart));
}


/* ********************************************** Function to return right n characters from a string ***************************************************/

public static string StrRight(string sString, int iLength) {

    // Return a zero-length stirng if null was passed in
        if ((sString == null)) {
        return "";
    } 

    // Return a zero-length string if asking for a negative length
    if (iLength < 0) {
        return "";
    } 

    // If asking for more characters than there are in the string,
    // Return the whole string
    if (iLength > sString.Length) {
        iLength = sString.Length;
    } 

    // Return the right part of the string
    return sString.Substring(sString.Length - iLength);
}



/* ********************************************** Function StrPart ***************************************************************************************/

public static string StrPart(string sString, string sDelim, int iPart, StringSplitOptions SplitOption) {

    string[] sArr;

    // Splitting into at most iPart+1 pieces keeps later delimiters inside the last piece, so a
    // part past the limit never swallows text that belongs to iPart. iPart is 1-based: iPart 0
    // gives an index of -1 and throws.
    sArr = sString.Split(new string[] {sDelim}, (iPart + 1), SplitOption);
    // With sArr.Length equal to iPart the last piece is returned whole. For "a,b,c" and part 2 the
    // split is "a", "b", "c" and the result is "b".
    if (sArr.Length >= iPart)
        return sArr[iPart - 1];
    else
        return "";
}


public static string StrPart(string sString, string sDelim, int iPart) {
    // Empty entries are dropped, so ",,x" split on "," gives "x" as part 1.
    return StrPart(sString, sDelim, iPart, StringSplitOptions.RemoveEmptyEntries);
}


    // Get the short file name
[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
    private static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath,  int shortPathLength);


/// <summary>
/// Returns "" for a missing file; the 255-character buffer bounds the short name that
/// GetShortPathName can write, and its result code is not checked.
/// </summary>
public static string GetShortFileName(string sFileName) {
if (File.Exists(sFileName) == false) return "";
StringBuilder sbFile = new StringBuilder(255);
GetShortPathName(sFileName, sbFile, sbFile.Capacity);
		return sbFile.ToString();
}

		public static string GetFileDir(string sFile)
		{
			if (string.IsNullOrEmpty(sFile))
				return "";

		// Only the platform's separator counts. For "C:\a\b.jpg" the directory is "C:\a", with no
		// trailing slash; for "/a.jpg" it is "".
		int index = sFile.LastIndexOf(Path.DirectorySeparatorChar);
		if (index < 0)
			return "";
		return StrLeft(sFile, index);
		}

		public static string GetFileName(string sFile)
		{
			if (string.IsNullOrEmpty(sFile))
				return "";

			int index = sFile.LastIndexOf(Path.DirectorySeparatorChar);
			if (index < 0)
				return "";
			// For "C:\a\b.jpg" the index of the last separator is 4 and the name is "b.jpg"; a
			// bare name with no separator gives "".
			return StrMid(sFile, index + 1);
		}

public static string AddPathSlash(string sPath)
		{
			// A null path gives "" from StrRight, so a single separator is returned.
			if (StrRight(sPath, 1) != Path.DirectorySeparatorChar.ToString())
				return sPath + Path.DirectorySeparatorChar;
			else
				return sPath;
		}

		/// <summary>
		/// The name of a path's root node: its drive ("C:") on Windows, "/" where the file system
		/// has a single root.
		/// </summary>
		public static string GetDriveName(string sPath)
		{
			if (Path.DirectorySeparatorChar == '/')
				return "/";
			return StrLeft(sPath, 1) + ":";
		}

		public static void RotateFlipPicture(PictureBox pbPicture, RotateFlipType rft)
		{
			if (pbPicture.Image != null)
			{
			// Making the box square before rotating lets a 90 degree turn fit in either
			// orientation; afterwards the box takes the rotated image's own size.
			if (pbPicture.Width < pbPicture.Height)
				pbPicture.Width = pbPicture.Height;
			if (pbPicture.Height < pbPicture.Width)
				pbPicture.Height = pbPicture.Width;

				// Once a picture has been drawn, Mono's libgdiplus ignores its flips and crashes on
				// rotating it at 24 bpp; an undrawn clone of it turns right.
				if (Type.GetType("Mono.Runtime") != null && pbPicture.Image is Bitmap)
				{
					Bitmap oShown = (Bitmap)pbPicture.Image;
					pbPicture.Image = oShown.Clone(new Rectangle(0, 0, oShown.Width, oShown.Height), oShown.PixelFormat);
					oShown.Dispose();
				}
				pbPicture.Image.RotateFlip(rft);
				pbPicture.Width = pbPicture.Image.Width;
				pbPicture.Height = pbPicture.Image.Height;

				pbPicture.Refresh();
			}
		}

		/// <summary>
		/// Draws a picture box unbuffered under Mono, whose libgdiplus paints no 24 bpp image into a
		/// double-buffered box of the image's own size (original size).
		/// </summary>
		public static void PaintPictureUnbuffered(PictureBox pbPicture)
		{
			if (Type.GetType("Mono.Runtime") != null)
				typeof(Control).GetMethod("SetStyle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pbPicture, new object[] { ControlStyles.OptimizedDoubleBuffer, false });
		}

		public static int IndexOfString(string sText, string sSearch, int iStart)
		{
			int i, iPos = 0;

			// Check if search string passed
			if (sSearch == null) return -1;
			if (sSearch == "") return -1;

			// Check if valid start
			if (iStart >= sText.Length) return -1;

			// The scan jumps between occurrences of the first search character and compares the
			// rest by hand. It ends early with -1 once a candidate runs past the end of the text,
			// since any later start would be shorter still. A null sText throws.
			int index = sText.IndexOf(sSearch[0], iStart);
			while (index > -1)
			{
				i = index + 1;
				iPos = 1;
				while (iPos < sSearch.Length)
				{
					if (i >= sText.Length) return -1;
					if (sText[i] != sSearch[iPos]) break;
					i++;
					iPos++;
				}

				if (iPos == sSearch.Length)
					return index;

				// Restarting one past the last candidate lets overlapping matches be found, as
				// "aab" in "aaab".
				index = sText.IndexOf(sSearch[0], index + 1);
			}

			return -1;
		}

		public static int IndexOfString(string sText, string sSearch)
		{
			return IndexOfString(sText, sSearch, 0);
		}

		public static string[] GetNonOptionArgs(string[] args)
		{
			string[] sArgs = new string[0];

			foreach (string s in args)
			{
				// Empty arguments and switches starting with '/' or '-' are skipped; order of the
				// rest is kept. Where '/' is the path separator it starts a path, not a switch.
				if (s.Length >= 1 && (s[0] != '/' || s[0] == Path.DirectorySeparatorChar) && s[0] != '-')
				{
					Array.Resize(ref sArgs, sArgs.Length + 1);
					sArgs[sArgs.Length - 1] = s;
				}
			}
			return sArgs;
		}

		/// <summary>
		/// Returns -1 for any format not listed, including the indexed-format flags and 16bpp
		/// variants beyond these.
		/// </summary>
		public static int GetBitsPerPixel(System.Drawing.Imaging.PixelFormat pfPixelFormat)
		{
			switch (pfPixelFormat)
			{
				case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
				case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
					return 16;
				case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
					return 1;
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
					return 24;
				case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
					return 32;
				case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
					return 48;
				case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
					return 4;
				case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
				case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
					return 64;
				case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
					return 8;
			}
			return -1;
		}

		/// <summary>
		/// Counts only colour bits, leaving out alpha and padding: 32bppArgb gives 24 and
		/// 16bppArgb1555 gives 15. Unlisted formats give -1.
		/// </summary>
		public static int GetColorBits(System.Drawing.Imaging.PixelFormat pfPixelFormat)
		{
			switch (pfPixelFormat)
			{
				case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
					return 15;
				case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
					return 16;
				case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
					return 1;
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
				case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
					return 24;
				case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
					return 4;
				case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
				case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
				case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
					return 48;
				case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
					return 8;
			}
			return -1;
		}

		public static string FontToString(System.Drawing.Font fntFont)
		{
			TypeConverter tcConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

			return tcConverter.ConvertToString(fntFont);
		}

		public static System.Drawing.Font StringToFont(string sFntString, Font fntDefaultFont)
		{
			TypeConverter tcConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));

			try
			{
				// A malformed string falls back to the given font instead of throwing.
				return (System.Drawing.Font)tcConverter.ConvertFromString(sFntString);
			}
			catch
			{
				return fntDefaultFont;
			}
		}

		public static string ChangeExtension(string sFileName, string sNewExt)
		{
			// A '.' in a directory name is no extension, so "C:\a.b\c" comes back unchanged like
			// any name without one. sNewExt must carry its own dot.
			int i = sFileName.LastIndexOf('.');
			if (i < 0 || i < sFileName.LastIndexOf(Path.DirectorySeparatorChar))
				return sFileName;

			return sFileName.Remove(i) + sNewExt;
		}

		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		private static extern int SystemParametersInfo (int uAction, int uParam, string lpvParam, int fuWinIni);

		public enum WallpaperStyle
		{
			Tiled = 0,
			Centered = 1,
			Stretched = 2
		}

		public static bool SetWallpaper(string sFileName, WallpaperStyle wpsStyle)
		{
			bool bResult;
			RegistryKey Key;
			int retCode;

			if (File.Exists(sFileName))
			{
				try
				{
					Key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
					switch (wpsStyle)
					{
						// Windows reads these as strings. Tiled uses style "1" with TileWallpaper
						// "1"; stretched and centered clear tiling.
						case WallpaperStyle.Stretched:
							Key.SetValue(@"WallpaperStyle", @"2");
							Key.SetValue(@"TileWallpaper", @"0");
							break;
						case WallpaperStyle.Centered:
							Key.SetValue(@"WallpaperStyle", @"1");
							Key.SetValue(@"TileWallpaper", @"0");
							break;
						case WallpaperStyle.Tiled:
							Key.SetValue(@"WallpaperStyle", @"1");
							Key.SetValue(@"TileWallpaper", @"1");
							break;
					}
					Key.Close();

				 	// The registry values only take effect once the wallpaper is set again; the
				 	// flags persist it and broadcast the change to running windows.
				 	retCode = SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, sFileName, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
					if (retCode == 0)
						bResult = false;
					else
						bResult = true;
				}
				catch
				{
					bResult = false;
				}
			}
			else
			{
				return false;
			}

			return bResult;
		}
	} // Class Functions


} // Namespace
