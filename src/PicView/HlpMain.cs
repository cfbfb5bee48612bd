/*
 * Startup and UI helper routines for the viewer. Initialize finds the program folder and turns the
 * first non-option command-line argument into a start file or start folder. It then loads
 * Settings.xml, the language named there and the EXIF field list, in that order, because each step
 * reads what the step before it set. ExecuteExternalApp builds a command line from a template and
 * a file name and starts it through the shell. The other methods turn tree nodes into paths and
 * select list view items by text, by index or at random.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

//
// Helper for main
//
namespace PicView
{
	public static class HlpMain
	{
		/// <summary>
		/// Must be assigned before Initialize runs, which passes it to Fnc.GetNonOptionArgs.
		/// </summary>
		public static String[] CmdLineArgs;

		public static Boolean Initialize()
		{
			// Construct the pathnames to the INI files
			Settings.Config.AppExeFile = Assembly.GetExecutingAssembly().Location;
			FileInfo oAppEntry = new FileInfo(Settings.Config.AppExeFile);

			// If a file with the executable's name exists in the current directory, that directory
			// becomes AppPath; otherwise the executable's own folder is used. Settings, languages
			// and Exif.ini are all found relative to AppPath.
			if (File.Exists(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + Fnc.GetFileName(Settings.Config.AppExeFile)))
			{
				// program is run from desktop (during development)
				Settings.Config.AppPath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
			}
			else
			{
				Settings.Config.AppPath = Fnc.AddPathSlash(oAppEntry.DirectoryName);
			}

			Settings.Config.UserDataPath = Settings.Config.AppPath;

			// Hier CmdLine verarbeiten
			Settings.Config.CmdLineParams.FirstFileName = "";
			Settings.Config.CmdLineParams.DirectoryName = "";

			// Commandolineparameter lesen
			String[] sa = Fnc.GetNonOptionArgs(CmdLineArgs);
			String s;

			if (sa.Length > 0)
			{
				// Only the first non-option argument is used. Its environment variables and the
				// case-insensitive placeholders %APPPATH% and %APPDRIVE% are replaced before the
				// existence checks.
				sa[0] = Environment.ExpandEnvironmentVariables(sa[0]);
				sa[0] = Regex.Replace(sa[0], "%APPPATH%", Settings.Config.AppPath, RegexOptions.IgnoreCase);
				sa[0] = Regex.Replace(sa[0], "%APPDRIVE%", Fnc.GetDriveName(Settings.Config.AppPath).TrimEnd(Path.DirectorySeparatorChar), RegexOptions.IgnoreCase);
				
				if (sa[0].EndsWith("\"")) sa[0] = Fnc.StrLeft(sa[0], sa[0].Length - 1);

				// An existing file wins over an existing directory; if the argument is neither,
				// both parameters stay empty.
				if (File.Exists(sa[0]))
				{
					Settings.Config.CmdLineParams.FirstFileName = sa[0];
				}
				else if (Directory.Exists(sa[0]))
				{
					Settings.Config.CmdLineParams.DirectoryName = sa[0];
				}
			}

			// A bare drive such as "D:" gets a separator appended, giving "D:\" on Windows.
			if (Settings.Config.CmdLineParams.DirectoryName.EndsWith(":"))
			{
				Settings.Config.CmdLineParams.DirectoryName += Path.DirectorySeparatorChar;
			}

			// Lade die Programmeinstellungen
			Settings.Load(Settings.Config.UserDataPath + "Settings.xml");

			Lang.LanguagePath = Settings.Config.AppPath + "Languages" + Path.DirectorySeparatorChar;
			// Settings.Load must already have run, because it fills Settings.General.Language.
			Lang.LoadLanguage(Settings.General.Language);

			s = Lang.GetStr("Language.ExifINI", "");
			// A language may name its own EXIF file in the language folder; if that entry is empty
			// or the file is missing, Exif.ini in AppPath is used instead.
			if (s != "")
			{
				s = Lang.LanguagePath + s;
				if (!File.Exists(s)) s = Settings.Config.AppPath + "Exif.ini";
			}
			else
			{
				s = Settings.Config.AppPath + "Exif.ini";
			}
	
			Settings.LoadExifConfig(s);

			return true;
		}

		public static Boolean ExecuteExternalApp(String sFileName, String sExecuteString, ProcessWindowStyle pwsWindowStyle)
		{
			String sParam = sExecuteString;

			// Only the first placeholder found is used: %1 inserts the name unchanged and %s
			// inserts Fnc.GetShortFileName's result. With no placeholder the name is appended
			// after a space and quoted if it contains one, so template viewer.exe and file C:\a
			// b.jpg give viewer.exe "C:\a b.jpg".
			if (sParam.Contains("%1"))
			{
				sParam = sParam.Replace("%1", sFileName);
			}
			else
			if (sParam.Contains("%s"))
			{
				sParam = sParam.Replace("%s", Fnc.GetShortFileName(sFileName));
			}
			else
			{
				if (sFileName.Contains(" ") == true)
				{
					sFileName = "\"" + sFileName + "\"";
				}

				sParam = sParam + " " + sFileName;
			}

			sParam = Environment.ExpandEnvironmentVariables(sParam);

			String sExe = "";
			String sArg = "";

			// A leading quote marks a quoted program path: the quote is dropped and the split is
			// made at the closing quote. Otherwise the split is made at the first space. With no
			// split point, the whole string is the program.
			Int32 i = sParam.IndexOf('"');

			if (i == 0)
			{
				sParam = sParam.Remove(0, 1);
				i = sParam.IndexOf('"');
			}
			else
			{
				i = sParam.IndexOf(' ');
			}

			if (i >= 0)
			{
				sExe = Fnc.StrLeft(sParam, i);
				sArg = Fnc.StrMid(sParam, i + 1);
			}
			else
			{
				sExe = sParam;
				sArg = "";
			}

			// A failure to start the process returns false instead of throwing.
			try
			{
				Process oProcess = new Process();
				oProcess.StartInfo.FileName = sExe;
				oProcess.StartInfo.Arguments = sArg;
				oProcess.StartInfo.WindowStyle = pwsWindowStyle;
				oProcess.StartInfo.UseShellExecute = true;
				oProcess.Start();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static String GetPathByTreeNode(TreeNode tnNode)
		{
			return Fnc.AddPathSlash(GetDirByTreeNode(tnNode));
		}

		/// <summary>
		/// Walks from the node up to the root and puts each ancestor's text in front, joined with
		/// Fnc.AddPathSlash. A result ending in a colon is a drive and gets a separator. A null
		/// node gives "".
		/// </summary>
		public static String GetDirByTreeNode(TreeNode tnNode)
		{
			if (tnNode == null) return "";

			String s = tnNode.Text;
			for (TreeNode oNode = tnNode.Parent; oNode != null; oNode = oNode.Parent)
			{
				s = Fnc.AddPathSlash(oNode.Text) + s;
			}

			if (s.EndsWith(":")) s += Path.DirectorySeparatorChar;

			return s;
		}

		public static String GetFirstSelFileByListView(ListView lvListView)
		{
			if (lvListView.SelectedItems.Count == 0) return "";

			return lvListView.SelectedItems[0].Text;
		}

		public static Boolean SelectListViewItemByText(ListView lvListView, String sText, Boolean bFocusListView)
		{
			// The text comparison is exact and case-sensitive, and it stops at the first match;
			// selections already made are not cleared here.
			foreach (ListViewItem oLVI in lvListView.Items)
			{
				if (oLVI.Text == sText)
				{
					oLVI.Selected = true;
					oLVI.Focused = true;
					oLVI.EnsureVisible();
					if (bFocusListView) lvListView.Focus();
					return true;
				}
			}

			return false;
		}

		public static Boolean SelectListViewItemByIndex(ListView lvListView, Int32 iIndex, Boolean bFocusListView)
		{
			// An index out of range, which includes any index on an empty list, returns false and
			// leaves the list untouched.
			if ((iIndex < 0) || (iIndex >= lvListView.Items.Count)) return false;

			lvListView.Items[iIndex].Selected = true;
			lvListView.Items[iIndex].Focused = true;
			lvListView.Items[iIndex].EnsureVisible();
			if (bFocusListView) lvListView.Focus();

			return true;
		}

		public static void SelectRandomImage(ListView lvListView)
		{
			if (lvListView.Items.Count < 1) return;

			Int32 iSelIndex = -1;

			// The current item is kept out of the draw only when exactly one item is selected.
			if (lvListView.SelectedItems.Count == 1) iSelIndex = lvListView.SelectedItems[0].Index;

			// With a single item that is already selected, the redraw loop below could never end,
			// so that item is picked directly.
			if (lvListView.Items.Count == 1)
			{
				SelectListViewItemByIndex(lvListView, 0, true);
				return;
			}

			Random r = new Random();

			Int32 iRand = r.Next(0, lvListView.Items.Count);

			while (iRand == iSelIndex) iRand = r.Next(0, lvListView.Items.Count);

			SelectListViewItemByIndex(lvListView, iRand, true);
		}

		//
		// Public Variables
		//
		public static FolderBrowserDialog pubFolderBrowserDialog = null;
	}
}
