/*
 * Tests the parsing and fallback rules of INI files, the EXIF field config, language files, path
 * helpers, the XML settings, the mail attachment check and the launching of external programs, all
 * without opening the main window. xUnit makes a new instance for each fact, so each one gets its
 * own temporary folder, which Write fills and Dispose removes. Several tests change static state
 * such as Settings, Lang.LanguagePath and environment variables, so they depend on the
 * assembly-wide setting in Ui.cs that turns off parallel test runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PicView.Tests
{
	/// <summary>The rules and error paths that the jobs rest on.</summary>
	public class RuleTests : IDisposable
	{
		/// <summary>
		/// The Guid keeps the folder name unique, so files from one fact never reach another.
		/// </summary>
		readonly string sDir = Path.Combine(Path.GetTempPath(), "picview-rules-" + Guid.NewGuid().ToString("N"));

		public RuleTests()
		{
			Directory.CreateDirectory(sDir);
		}

		public void Dispose()
		{
			Directory.Delete(sDir, true);
		}

		string Write(string sName, string sText)
		{
			string sFile = Path.Combine(sDir, sName);
			File.WriteAllText(sFile, sText);
			return sFile;
		}

		[Fact]
		public void Ini_ReadsSectionsAndKeysWithoutRegardToCase()
		{
			// The fixture has a section before Settings, a key and value padded with spaces, the
			// values -1 and TRUE, a value that can't be parsed, a comment line, and a group value
			// that holds a pipe.
			string sIni = Write("a.ini", "[Other]\nShow=0\n\n[Settings]\n ShowNotListedFields = 0 \nFlag=-1\nWord=TRUE\nJunk=maybe\n; note\n[groups]\nA=Alpha\nB=Beta|x\n");
			Assert.False(INI.ReadBoolean(sIni, "settings", "shownotlistedfields", true));
			Assert.True(INI.ReadBoolean(sIni, "Settings", "Flag", false));
			Assert.True(INI.ReadBoolean(sIni, "Settings", "Word", false));
			Assert.True(INI.ReadBoolean(sIni, "Settings", "Junk", true));
			// A missing key here, and a missing file on the next line, both return the default
			// that is passed in.
			Assert.False(INI.ReadBoolean(sIni, "Settings", "Missing", false));
			Assert.True(INI.ReadBoolean(Path.Combine(sDir, "none.ini"), "Settings", "Flag", true));
			// Whole key=value lines come back in file order, and the section name is matched
			// without regard to case. A missing section gives an empty array.
			Assert.Equal(new[] { "A=Alpha", "B=Beta|x" }, INI.GetAllValues(sIni, "Groups"));
			Assert.Empty(INI.GetAllValues(sIni, "Fields"));
		}

		[Fact]
		public void ExifConfig_SkipsCommentsBadLinesAndRepeatedIds()
		{
			// Groups and Fields are static, so they are emptied first for the single-entry counts
			// below to hold.
			Settings.ExifConfig.Groups.Clear();
			Settings.ExifConfig.Fields.Clear();
			// Only Cam=Kamera survives among the groups, because the #Old line is a comment and
			// Bad has two parts. The field id 10f reads as hex 0x10F. The later 10F is dropped as
			// a repeat, and zz and 829a are dropped as bad lines.
			string sIni = Write("exif.ini", "[Settings]\nShowNotListedFields=0\n[Groups]\n#Old=Alt\nCam=Kamera\nBad=Two|Parts\n[Fields]\n10f=Hersteller|Cam\n10F=Zweiter|Cam\nzz=Unsinn|Cam\n829a=Nur Titel\n");
			Assert.True(Settings.LoadExifConfig(sIni));
			Assert.False(Settings.ExifConfig.ShowNotListedFields);
			Assert.Single(Settings.ExifConfig.Groups);
			Assert.Equal("Kamera", Settings.ExifConfig.Groups[0].GroupTitle);
			Assert.Single(Settings.ExifConfig.Fields);
			Assert.Equal("Hersteller", Settings.ExifConfig.Fields[0x10F].FieldTitle);
			Assert.False(Settings.LoadExifConfig(Path.Combine(sDir, "none.ini")));
		}

		[Fact]
		public void Lang_LoadsFileEscapesAndParameters()
		{
			Lang.LanguagePath = Fnc.AddPathSlash(sDir);
			// Leading spaces of a value are trimmed. The escape \w becomes CR LF, \t a tab, and \s
			// a space that trimming keeps. The first A.Text wins, and the line without '=' is
			// skipped.
			Write("Test.lng", "# comment\n  // also\nA.Text=  Zeile\\wzwei\\tx\nA.Space=\\sanfang\nA.Param={1} und {0} {{}0{}}\nA.Text=zweimal\nohne Gleich\n");
			Assert.True(Lang.LoadLanguage("Test"));
			Assert.Equal("Test", Lang.CurrentLanguage);
			Assert.Equal("Zeile\r\nzwei\tx", Lang.GetStr("A.Text", "x"));
			Assert.Equal(" anfang", Lang.GetStr("A.Space", "x"));
			// The argument string is split at \0, so {0} is a and {1} is b. The pattern {{} gives
			// { and {}} gives }, which yields the literal {0}.
			Assert.Equal("b und a {0}", Lang.GetStr("A.Param", "", "a\0b"));
			Assert.Equal("fehlt\n", Lang.GetStr("A.Missing", "fehlt\\n"));

			// A failed load sets the language back to the default. GetStr then returns its own
			// default text, with the parameters filled in.
			Assert.False(Lang.LoadLanguage("Missing"));
			Assert.Equal(Lang.DefaultLanguageName, Lang.CurrentLanguage);
			Assert.Equal("Vorgabe 7", Lang.GetStr("A.Param", "Vorgabe {0}", "7"));

			ComboBox cmb = new ComboBox();
			Lang.UpdateLanguageListComboBox(cmb);
			Assert.Equal(new object[] { Lang.DefaultLanguageName, "Test" }, new object[] { cmb.Items[0], cmb.Items[1] });
		}

		[Fact]
		public void Paths_UseThePlatformSeparatorAndRoot()
		{
			Assert.Equal("/a/b", Fnc.GetFileDir("/a/b/c.jpg"));
			Assert.Equal("c.jpg", Fnc.GetFileName("/a/b/c.jpg"));
			// A name with no directory part gives an empty file name.
			Assert.Equal("", Fnc.GetFileName("c.jpg"));
			Assert.Equal("/a/", Fnc.AddPathSlash("/a"));
			Assert.Equal("/", Fnc.AddPathSlash("/"));
			Assert.Equal("/", Fnc.GetDriveName("/home"));

			TreeNode oRoot = new TreeNode("/");
			TreeNode oLeaf = oRoot.Nodes.Add("a").Nodes.Add("b");
			// The root node's text is used as it stands, and child names are joined without
			// doubling the slash. A null node gives "".
			Assert.Equal("/", HlpMain.GetDirByTreeNode(oRoot));
			Assert.Equal("/a/b", HlpMain.GetDirByTreeNode(oLeaf));
			Assert.Equal("/a/b/", HlpMain.GetPathByTreeNode(oLeaf));
			Assert.Equal("", HlpMain.GetDirByTreeNode(null));

			// Arguments that start with '-' and empty strings are dropped, and the others keep
			// their order.
			Assert.Equal(new[] { "/tmp/pics", "b.jpg" }, Fnc.GetNonOptionArgs(new[] { "-x", "/tmp/pics", "", "b.jpg" }));
		}

		[Fact]
		public void Settings_OutOfRangeValuesFallBackAndSaveRoundTrips()
		{
			string sFile = Write("Settings.xml", "<?xml version=\"1.0\"?><Settings><General><Window><State>9</State></Window></General>" +
				"<View><ImageSizeMode>7</ImageSizeMode><ShowToolBar>0</ShowToolBar><FullScreenInfo><Position>5</Position><TextAlign>2</TextAlign></FullScreenInfo></View></Settings>");
			// State 9 and ImageSizeMode 7 are out of range, so they fall back to Normal and Auto.
			// Position 5 and TextAlign 2 map to Bottom and Right. The missing AllowedExtensions
			// takes the default pipe-framed list.
			Settings.Load(sFile);
			Assert.Equal(FormWindowState.Normal, Settings.General.Window.State);
			Assert.Equal(Settings.ImageSizeMode.Auto, Settings.View.ImageSizeMode);
			Assert.False(Settings.View.ShowToolBar);
			Assert.Equal(Settings.FullScreenInfoPos.Bottom, Settings.View.FullScreenInfo.Position);
			Assert.Equal(Settings.TextAlign.Right, Settings.View.FullScreenInfo.TextAlign);
			Assert.Equal("|bmp|dib|rle|gif|ico|jpe|jpg|jpeg|jif|jfif|png|tif|tiff|wmf|emf|", Settings.View.AllowedExtensions);

			Settings.View.RecentFolder = "/tmp/ä ö";
			Settings.View.BackColor = System.Drawing.Color.FromArgb(1, 2, 3);
			Assert.True(Settings.Save(sFile));
			Settings.View.RecentFolder = "";
			Settings.Load(sFile);
			Assert.Equal("/tmp/ä ö", Settings.View.RecentFolder);
			Assert.Equal(System.Drawing.Color.FromArgb(1, 2, 3).ToArgb(), Settings.View.BackColor.ToArgb());
			Assert.False(Settings.View.ShowToolBar);
		}

		[Fact]
		public void Mapi_MissingAttachmentThrowsWithItsReason()
		{
			string sRecords = Ui.StubRecords();
			MAPI oMail = new MAPI();
			oMail.AddAttachment(Path.Combine(sDir, "gone.jpg"));
			// The missing attachment makes the send throw and sets the reason as the last error.
			// No outbox folder appears, so nothing was sent.
			Assert.ThrowsAny<Exception>(() => oMail.SendMailPopup("s", "b"));
			Assert.Equal("Der Anhang wurde nicht gefunden.", oMail.GetLastError());
			Assert.False(Directory.Exists(Path.Combine(sRecords, "outbox")));
		}

		[Fact]
		public void ExternalApp_QuotedProgramAndAppendedName()
		{
			string sLog = Path.Combine(Ui.StubRecords(), "rundll32.log");
			// The quoted program gets its own argument -v, and the file name is appended after it.
			// The log is written by a separate process, so WaitForFile polls for it. An unknown
			// program makes the call return false.
			Assert.True(HlpMain.ExecuteExternalApp("/p/a.jpg", "\"" + Path.Combine(Ui.StubDir, "rundll32.exe") + "\" -v", System.Diagnostics.ProcessWindowStyle.Normal));
			Assert.Equal("-v /p/a.jpg\n", Ui.WaitForFile(sLog));
			Assert.False(HlpMain.ExecuteExternalApp("/p/a.jpg", "no-such-program-here %1", System.Diagnostics.ProcessWindowStyle.Normal));
		}
	}
}
