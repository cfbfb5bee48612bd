/*
 * Holds all program settings as static fields grouped in nested classes, so any code reads them
 * without an instance. Load fills them from an XML file through XmlAppSettings, with a default for
 * each key, and forces stored enum numbers back into their valid range. Save writes the same
 * dotted key names back, so each value Load reads has a matching key. AllowedExtensions is not
 * stored; UpdateAllowedExtensions builds it from the ShowFormats flags. LoadExifConfig fills
 * ExifConfig on its own from an INI file of group titles and hexadecimal field IDs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace PicView
{
	public static class Settings
	{
		/// <summary>
		/// Save and Load persist these numbers, so renumbering them changes the meaning of existing
		/// settings files; Load accepts only 0 to 2 and maps anything else to Auto.
		/// </summary>
		public enum ImageSizeMode
		{
			Auto = 0,
			Original = 1,
			Window = 2
		};

		/// <summary>
		/// Saved as 0 or 1; Load turns any other stored number into None.
		/// </summary>
		public enum ShowIconStyle
		{
			None = 0,
			Internal = 1
		};

		// Values of View.FullScreenInfo.Position
		public static class FullScreenInfoPos
		{
			/// <summary>
			/// These are plain Int32 constants, not an enum. Load's range check uses Top and Bottom
			/// as its bounds, so a new value outside them would be reset to Bottom.
			/// </summary>
			public const Int32 Top = 0;
			public const Int32 Bottom = 1;
		}

		// Values of View.FullScreenInfo.TextAlign
		public static class TextAlign
		{
			/// <summary>
			/// Load uses Center and Right as the bounds of the valid range and resets anything
			/// outside it to Center.
			/// </summary>
			public const Int32 Center = 0;
			public const Int32 Left = 1;
			public const Int32 Right = 2;
		}

		public static class Config
		{
			/// <summary>
			/// HlpMain.Initialize sets these fields; they are not read from the settings file, and
			/// Save does not write them.
			/// </summary>
			public static string AppExeFile;
			public static string AppPath;
			public static string UserDataPath;

			/// <summary>
			/// HlpMain.Initialize sets both to "" and then fills at most one of them from the first
			/// command-line argument; an argument that matches no file or folder leaves both empty.
			/// </summary>
			public static class CmdLineParams
			{
				public static string FirstFileName;
				public static string DirectoryName;
			}
		}

		public static class General
		{
			public static class Window
			{
				public static Int32 Top;
				public static Int32 Left;
				public static Int32 Width;
				public static Int32 Height;
				/// <summary>
				/// Saved as its int value and limited to 0..2 when loaded.
				/// </summary>
				public static FormWindowState State;

				public static Int32 SplitHPos;
				public static Int32 SplitVPos;
			}

			public static String Language;
			public static String RecentFileOpFolder;
			public static String AppViewer;
			public static String AppEditor;

			public static Boolean WarnOnDelete;
			public static Boolean RenameNoSelNew;
			public static Boolean DeleteSendToRecycleBin;
			public static Int32 PageUpDownItemCount;
			public static Boolean PageUpDownWrap;
			public static Boolean CursorUpDownWrap;
			public static Boolean CloseWithEsc;
			public static Boolean CloseWithEscConfirm;
			public static Boolean StartNotMinimized;
		}

		public static class View
		{
			public static ImageSizeMode ImageSizeMode;
			public static ImageSizeMode FullImageSizeMode;

			public static class ShowFormats
			{
				public static Boolean BMP;
				public static Boolean GIF;
				public static Boolean ICO;
				public static Boolean JPG;
				public static Boolean PNG;
				public static Boolean TIF;
				public static Boolean WMF;
			}
			/// <summary>
			/// Pipe-delimited list built by UpdateAllowedExtensions. It is never saved, so it has
			/// to be rebuilt whenever the ShowFormats flags change.
			/// </summary>
			public static string AllowedExtensions;

			public static String RecentFolder;
			public static String RecentFile;

			public static Boolean ShowNavBar;
			public static Boolean ShowStatusBar;
			public static Boolean ShowToolBar;

			public static Color BackColor;
			public static Color FullBackColor;

			public static ShowIconStyle ShowTreeViewIcons;
			public static ShowIconStyle ShowListViewIcons;

			public static Boolean ShowHiddenFiles;

			public static Boolean HideCursorFullScreen;

			public static Boolean ShowFilenameInTitle;
			public static Boolean ShowFullFilenameInTitle;

			public static class FullScreenInfo
			{
				public static Boolean Visible;
				public static Int32 Position;
				public static Int32 TextAlign;
				public static Font TextFont;
				public static Color ForeColor;
				public static Color BackColor;
				public static Boolean FullPath;
			}
		}

		public static Boolean Load(String sFileName)
		{
			XmlAppSettings xmlSettings = new XmlAppSettings();
			xmlSettings.LoadFromFile(sFileName);

			// Each key gets its default as the second argument; here that is a 750 by 550 window
			// at 0,0.
			Settings.General.Window.Top = xmlSettings.GetValueInt("General.Window.Top", 0);
			Settings.General.Window.Left = xmlSettings.GetValueInt("General.Window.Left", 0);
			Settings.General.Window.Width = xmlSettings.GetValueInt("General.Window.Width", 750);
			Settings.General.Window.Height = xmlSettings.GetValueInt("General.Window.Height", 550);

			// FormWindowState's Normal, Minimized and Maximized are 0, 1 and 2, so a stored 5
			// falls back to 0, Normal.
			Int32 i = xmlSettings.GetValueInt("General.Window.State", 0);
			if ((i < 0) || (i > 2)) i = 0;
			Settings.General.Window.State = (FormWindowState)i;

			Settings.General.Window.SplitHPos = xmlSettings.GetValueInt("General.Window.SplitHPos", 145);
			Settings.General.Window.SplitVPos = xmlSettings.GetValueInt("General.Window.SplitVPos", 260);

			Settings.General.Language = xmlSettings.GetValueString("General.Language", "");
			Settings.General.RecentFileOpFolder = xmlSettings.GetValueString("General.RecentFileOpFolder", "");
			// The default uses the template syntax that HlpMain.ExecuteExternalApp handles: the
			// environment variable is expanded there and %1 is replaced by the file name.
			Settings.General.AppViewer = xmlSettings.GetValueString("General.AppViewer", "rundll32.exe %SYSTEMROOT%\\system32\\shimgvw.dll,ImageView_Fullscreen %1");
			Settings.General.AppEditor = xmlSettings.GetValueString("General.AppEditor", "");
			Settings.General.WarnOnDelete = xmlSettings.GetValueBool("General.WarnOnDelete", true);
			Settings.General.RenameNoSelNew = xmlSettings.GetValueBool("General.RenameNoSelNew", false);
			Settings.General.DeleteSendToRecycleBin = xmlSettings.GetValueBool("General.DeleteSendToRecycleBin", true);
			Settings.General.PageUpDownItemCount = xmlSettings.GetValueInt("General.PageUpDownItemCount", 10);
			Settings.General.PageUpDownWrap = xmlSettings.GetValueBool("General.PageUpDownWrap", false);
			Settings.General.CursorUpDownWrap = xmlSettings.GetValueBool("General.CursorUpDownWrap", false);
			Settings.General.CloseWithEsc = xmlSettings.GetValueBool("General.CloseWithEsc", false);
			Settings.General.CloseWithEscConfirm = xmlSettings.GetValueBool("General.CloseWithEscConfirm", true);
			Settings.General.StartNotMinimized = xmlSettings.GetValueBool("General.StartNotMinimized", true);

			// Both size modes fall back to Auto when the stored number is outside 0..2.
			i = xmlSettings.GetValueInt("View.ImageSizeMode", 0);
			if ((i < 0) || (i > 2)) i = 0;
			Settings.View.ImageSizeMode = (ImageSizeMode) i;

			i = xmlSettings.GetValueInt("View.FullImageSizeMode", 0);
			if ((i < 0) || (i > 2)) i = 0;
			Settings.View.FullImageSizeMode = (ImageSizeMode) i;

			Settings.View.ShowFormats.BMP = xmlSettings.GetValueBool("View.ShowFormats.BMP", true);
			Settings.View.ShowFormats.GIF = xmlSettings.GetValueBool("View.ShowFormats.GIF", true);
			Settings.View.ShowFormats.ICO = xmlSettings.GetValueBool("View.ShowFormats.ICO", true);
			Settings.View.ShowFormats.JPG = xmlSettings.GetValueBool("View.ShowFormats.JPG", true);
			Settings.View.ShowFormats.PNG = xmlSettings.GetValueBool("View.ShowFormats.PNG", true);
			Settings.View.ShowFormats.TIF = xmlSettings.GetValueBool("View.ShowFormats.TIF", true);
			Settings.View.ShowFormats.WMF = xmlSettings.GetValueBool("View.ShowFormats.WMF", true);

			// Must run right after the ShowFormats flags are read, because AllowedExtensions
			// depends on them and is not stored.
			UpdateAllowedExtensions();

			Settings.View.RecentFolder = xmlSettings.GetValueString("View.RecentFolder", "");
			Settings.View.RecentFile = xmlSettings.GetValueString("View.RecentFile", "");
			Settings.View.ShowNavBar = xmlSettings.GetValueBool("View.ShowNavBar", true);
			Settings.View.ShowStatusBar = xmlSettings.GetValueBool("View.ShowStatusBar", true);
			Settings.View.ShowToolBar = xmlSettings.GetValueBool("View.ShowToolBar", true);
			Settings.View.BackColor = xmlSettings.GetValueColor("View.BackColor", Color.DimGray);
			Settings.View.FullBackColor = xmlSettings.GetValueColor("View.FullBackColor", Color.Black);

			// ShowIconStyle has only 0 and 1, so any other number becomes None.
			i = xmlSettings.GetValueInt("View.ShowTreeViewIcons", 0);
			if ((i < 0) || (i > 1)) i = 0;
			Settings.View.ShowTreeViewIcons = (ShowIconStyle) i;

			i = xmlSettings.GetValueInt("View.ShowListViewIcons", 0);
			if ((i < 0) || (i > 1)) i = 0;
			Settings.View.ShowListViewIcons = (ShowIconStyle) i;

			Settings.View.ShowHiddenFiles = xmlSettings.GetValueBool("View.ShowHiddenFiles", false);
			Settings.View.HideCursorFullScreen = xmlSettings.GetValueBool("View.HideCursorFullScreen", true);
			Settings.View.ShowFilenameInTitle = xmlSettings.GetValueBool("View.ShowFilenameInTitle", false);
			Settings.View.ShowFullFilenameInTitle = xmlSettings.GetValueBool("View.ShowFullFilenameInTitle", false);
			Settings.View.FullScreenInfo.Visible = xmlSettings.GetValueBool("View.FullScreenInfo.Visible", true);
			Settings.View.FullScreenInfo.Position = xmlSettings.GetValueInt("View.FullScreenInfo.Position", FullScreenInfoPos.Bottom);

			// Unlike the enum checks, which fall back to 0, an out-of-range position falls back to
			// Bottom, the same value as its default.
			if ((Settings.View.FullScreenInfo.Position < FullScreenInfoPos.Top) || (Settings.View.FullScreenInfo.Position > FullScreenInfoPos.Bottom)) Settings.View.FullScreenInfo.Position = FullScreenInfoPos.Bottom;

			Settings.View.FullScreenInfo.TextAlign = xmlSettings.GetValueInt("View.FullScreenInfo.TextAlign", TextAlign.Center);

			// An out-of-range alignment goes back to Center, which is 0.
			if ((Settings.View.FullScreenInfo.TextAlign < TextAlign.Center) || (Settings.View.FullScreenInfo.TextAlign > TextAlign.Right)) Settings.View.FullScreenInfo.TextAlign = TextAlign.Center;

			Settings.View.FullScreenInfo.TextFont = xmlSettings.GetValueFont("View.FullScreenInfo.TextFont",
				new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point));
			Settings.View.FullScreenInfo.ForeColor = xmlSettings.GetValueColor("View.FullScreenInfo.ForeColor", Color.LightGray);
			Settings.View.FullScreenInfo.BackColor = xmlSettings.GetValueColor("View.FullScreenInfo.BackColor", Color.Black);
			Settings.View.FullScreenInfo.FullPath = xmlSettings.GetValueBool("View.FullScreenInfo.FullPath", true);

			return true;
		}

		public static Boolean Save(String sFileName)
		{
			// Starts from a new document with a root node named Settings, so the file holds only
			// the keys written below; AllowedExtensions, Config and ExifConfig are not among them.
			XmlAppSettings settings = new XmlAppSettings();

			settings.CreateRootNode("Settings");

			settings.SetValue("General.Window.Top", General.Window.Top);
			settings.SetValue("General.Window.Left", General.Window.Left);
			settings.SetValue("General.Window.Width", General.Window.Width);
			settings.SetValue("General.Window.Height", General.Window.Height);
			// Enums are written as ints so that Load can read them back with GetValueInt and check
			// their range.
			settings.SetValue("General.Window.State", (int) General.Window.State);

			settings.SetValue("General.Window.SplitHPos", General.Window.SplitHPos);
			settings.SetValue("General.Window.SplitVPos", General.Window.SplitVPos);

			settings.SetValue("General.Language", General.Language);
			settings.SetValue("General.RecentFileOpFolder", General.RecentFileOpFolder);
			settings.SetValue("General.AppViewer", General.AppViewer);
			settings.SetValue("General.AppEditor", General.AppEditor);
			settings.SetValue("General.WarnOnDelete", General.WarnOnDelete); 
			settings.SetValue("General.RenameNoSelNew", General.RenameNoSelNew);
			settings.SetValue("General.DeleteSendToRecycleBin", General.DeleteSendToRecycleBin);
			settings.SetValue("General.PageUpDownItemCount", General.PageUpDownItemCount);
			settings.SetValue("General.PageUpDownWrap", General.PageUpDownWrap);
			settings.SetValue("General.CursorUpDownWrap", General.CursorUpDownWrap);
			settings.SetValue("General.CloseWithEsc", General.CloseWithEsc);
			settings.SetValue("General.CloseWithEscConfirm", General.CloseWithEscConfirm);
			settings.SetValue("General.StartNotMinimized", General.StartNotMinimized);

			settings.SetValue("View.ImageSizeMode", (int) View.ImageSizeMode);
			settings.SetValue("View.FullImageSizeMode", (int) View.FullImageSizeMode);

			settings.SetValue("View.ShowFormats.BMP", View.ShowFormats.BMP);
			settings.SetValue("View.ShowFormats.GIF", View.ShowFormats.GIF);
			settings.SetValue("View.ShowFormats.ICO", View.ShowFormats.ICO);
			settings.SetValue("View.ShowFormats.JPG", View.ShowFormats.JPG);
			settings.SetValue("View.ShowFormats.PNG", View.ShowFormats.PNG);
			settings.SetValue("View.ShowFormats.TIF", View.ShowFormats.TIF);
			settings.SetValue("View.ShowFormats.WMF", View.ShowFormats.WMF);

			settings.SetValue("View.RecentFolder", View.RecentFolder);
			settings.SetValue("View.RecentFile", View.RecentFile);
			settings.SetValue("View.ShowNavBar", View.ShowNavBar);
			settings.SetValue("View.ShowStatusBar", View.ShowStatusBar);
			settings.SetValue("View.ShowToolBar", View.ShowToolBar);
			settings.SetValue("View.BackColor", View.BackColor);
			settings.SetValue("View.FullBackColor", View.FullBackColor);

			settings.SetValue("View.ShowTreeViewIcons", (int) View.ShowTreeViewIcons);
			settings.SetValue("View.ShowListViewIcons", (int) View.ShowListViewIcons);

			settings.SetValue("View.ShowHiddenFiles", View.ShowHiddenFiles);
			settings.SetValue("View.HideCursorFullScreen", View.HideCursorFullScreen);
			settings.SetValue("View.ShowFilenameInTitle", View.ShowFilenameInTitle);
			settings.SetValue("View.ShowFullFilenameInTitle", View.ShowFullFilenameInTitle);
			settings.SetValue("View.FullScreenInfo.Visible", View.FullScreenInfo.Visible);
			settings.SetValue("View.FullScreenInfo.Position", View.FullScreenInfo.Position);
			settings.SetValue("View.FullScreenInfo.TextAlign", View.FullScreenInfo.TextAlign);
			settings.SetValue("View.FullScreenInfo.TextFont", View.FullScreenInfo.TextFont);
			settings.SetValue("View.FullScreenInfo.ForeColor", View.FullScreenInfo.ForeColor);
			settings.SetValue("View.FullScreenInfo.BackColor", View.FullScreenInfo.BackColor);
			settings.SetValue("View.FullScreenInfo.FullPath", View.FullScreenInfo.FullPath);

			// The result is whatever SaveToFile reports.
			return settings.SaveToFile(sFileName);
		}

		public static void UpdateAllowedExtensions()
		{
			// Every extension ends up with a pipe on both sides: with only GIF and PNG on the
			// result is "|gif|png|", and with no format on it is just "|".
			Settings.View.AllowedExtensions = "|";

			// The BMP, JPG, TIF and WMF flags each add several extensions.
			if (Settings.View.ShowFormats.BMP) Settings.View.AllowedExtensions += "bmp|dib|rle|";
			if (Settings.View.ShowFormats.GIF) Settings.View.AllowedExtensions += "gif|";
			if (Settings.View.ShowFormats.ICO) Settings.View.AllowedExtensions += "ico|";
			if (Settings.View.ShowFormats.JPG) Settings.View.AllowedExtensions += "jpe|jpg|jpeg|jif|jfif|";
			if (Settings.View.ShowFormats.PNG) Settings.View.AllowedExtensions += "png|";
			if (Settings.View.ShowFormats.TIF) Settings.View.AllowedExtensions += "tif|tiff|";
			if (Settings.View.ShowFormats.WMF) Settings.View.AllowedExtensions += "wmf|emf|";
		}

		/// <summary>
		/// LoadExifConfig fills this; ShowNotListedFields keeps its starting value of true when no
		/// INI file is found.
		/// </summary>
		public static class ExifConfig
		{
			public static Boolean ShowNotListedFields = true;
			public static List<CExifConfigGroup> Groups = new List<CExifConfigGroup>();
			/// <summary>
			/// Keyed by FieldID, so each ID is stored at most once.
			/// </summary>
			public static Dictionary<Int32, CExifConfigField> Fields = new Dictionary<Int32, CExifConfigField>();
		}

		public class CExifConfigGroup
		{
			public String GroupName = "";
			public String GroupTitle = "";
		}

		public class CExifConfigField
		{
			public Int32 FieldID = 0;
			public String FieldTitle = "";
			/// <summary>
			/// Links the field to a CExifConfigGroup by that group's GroupName.
			/// </summary>
			public String GroupName = "";
		}

		public static Boolean LoadExifConfig(String sFileName)
		{
			// If the file does not exist, this returns false and leaves ExifConfig as it was.
			if (!File.Exists(sFileName)) return false;

			Settings.ExifConfig.ShowNotListedFields = INI.ReadBoolean(sFileName, "Settings", "ShowNotListedFields", true);

			String[] ss;
			
			// New groups are added to whatever the Groups list already holds; strings starting
			// with # are ignored.
			ss = INI.GetAllValues(sFileName, "Groups");
			
			foreach (String s in ss)
			{
				if (!s.StartsWith("#"))
				{
					// Because the split is on both '=' and '|', each string from INI.GetAllValues
					// must give exactly two parts, name and title; a title containing either
					// character makes more parts and the line is skipped.
					String[] sa = s.Split(new Char[] { '=', '|' });
					
					if (sa.Length == 2)
					{
						CExifConfigGroup oGroup = new CExifConfigGroup();

						oGroup.GroupName = sa[0];
						oGroup.GroupTitle = sa[1];

						try
						{
							Settings.ExifConfig.Groups.Add(oGroup);
						}
						catch
						{
						}
					}
				}
			}

			ss = INI.GetAllValues(sFileName, "Fields");
			
			foreach (String s in ss)
			{
				if (!s.StartsWith("#"))
				{
					String[] sa = s.Split(new Char[] { '=', '|' });
					
					// A field string needs exactly three parts, ID=Title|Group. For example,
					// 1A=Width|Main gives FieldID 26 because the ID is read as hexadecimal, title
					// Width and group Main.
					if (sa.Length == 3)
					{
						CExifConfigField oField = new CExifConfigField();

						try
						{
							// Convert.ToInt32 with base 16 accepts the 0x prefix; text that is not
							// valid hexadecimal or does not fit throws, and the line is skipped.
							oField.FieldID = Convert.ToInt32("0x" + sa[0], 16);
						}
						catch
						{
							continue;
						}
						
						oField.FieldTitle = sa[1];
						oField.GroupName = sa[2];
						
						try
						{
							// Dictionary.Add throws on a duplicate ID and the exception is
							// swallowed, so the first definition of an ID is kept.
							Settings.ExifConfig.Fields.Add(oField.FieldID, oField);
						}
						catch
						{
						}
					}
				}
			}
			// Once the file exists this returns true, however many lines could be used.
			return true;
		}
	}

}
