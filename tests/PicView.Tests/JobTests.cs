/*
 * Runs the program's user jobs end to end against a fresh picture folder. Each test drives
 * formMain through the Ui helpers: it gets controls by name, clicks menu and toolbar items, calls
 * private handlers and answers dialogs in Ui.WithDialogs callbacks. Job resets the settings and
 * starts the main form for every run. Assertions then read back control state, files on disk,
 * registry values and log files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PicView.Tests
{
	/// <summary>One test a job of shared/JOBS.md, each from the program's start.</summary>
	public class JobTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own folder. Dispose
		/// deletes that folder recursively, together with any files the test added.
		/// </summary>
		readonly string sPics = Ui.MakePictures();

		public void Dispose()
		{
			Directory.Delete(sPics, true);
		}

		string Pic(string sName)
		{
			return Path.Combine(sPics, sName);
		}

		/// <summary>
		/// Settings are reset before each start, so one job's changes do not carry into the next.
		/// Without arguments, the form starts on the picture folder as if it had been passed on the
		/// command line.
		/// </summary>
		void Job(Action<formMain> aBody, params string[] saArgs)
		{
			Ui.Run(() =>
			{
				Ui.ResetSettings();
				aBody(Ui.Start(saArgs.Length > 0 ? saArgs : new[] { sPics }));
			});
		}

		[Fact]
		public void Start_OnFolderOrFileArgument_ShowsItsPictures()
		{
			Job(f =>
			{
				Assert.Equal(sPics, Ui.Folder(f));
				// The default list holds only a.jpg, b.png and c.bmp, in this order: .hidden.jpg
				// stays hidden and d.gif sits in a subfolder. The status bar shows the selected
				// file's full path.
				Assert.Equal(new[] { "a.jpg", "b.png", "c.bmp" }, Ui.Names(Ui.Get<ListView>(f, "lvFiles")));
				Assert.NotNull(Ui.Get<PictureBox>(f, "picImage").Image);
				Assert.Equal(Pic(Ui.Selected(f)), Ui.Get<ToolStripStatusLabel>(f, "tsstFileName").Text);
				Assert.Contains(Settings.ExifConfig.Groups, g => g.GroupName == "Camera");
				Assert.Equal("Deutsch (intern)", Lang.CurrentLanguage);
			});
			// A file argument opens its folder and selects that file instead of the first one.
			Job(f =>
			{
				Assert.Equal(sPics, Ui.Folder(f));
				Assert.Equal("b.png", Ui.Selected(f));
			}, Pic("b.png"));
		}

		[Fact]
		public void Browse_DrivesTreeAndFilter()
		{
			Job(f =>
			{
				ComboBox cmbDrives = Ui.Get<ComboBox>(f, "cmbDrives");
				TreeView tvDirs = Ui.Get<TreeView>(f, "tvDirs");
				cmbDrives.SelectedIndex = 0;
				Ui.Call(f, "cmbDrives_SelectedIndexChanged", cmbDrives, EventArgs.Empty);
				Ui.Pump();
				// The expected root "/" is the first drive entry, and choosing it moves both the
				// tree and the file list there.
				Assert.Equal("/", tvDirs.SelectedNode.Text);
				Assert.Equal("/", Ui.Folder(f));

				Ui.Call(f, "SetDirTreePath", sPics);
				TreeNode tnSub = tvDirs.SelectedNode.Nodes["sub"];
				// The child "deeper" has no nodes until "sub" is expanded, so the tree fills one
				// level per expansion.
				Assert.Empty(tnSub.Nodes["deeper"].Nodes);
				tnSub.Expand();
				Assert.NotNull(tnSub.Nodes["deeper"].Nodes["deepest"]);
				tvDirs.SelectedNode = tnSub;
				Ui.Pump();
				Assert.Equal(new[] { "d.gif" }, Ui.Names(Ui.Get<ListView>(f, "lvFiles")));

				tvDirs.SelectedNode = tnSub.Parent;
				// PNG is switched off and hidden files on, and only the refresh applies both.
				// b.png drops out and .hidden.jpg sorts first.
				Settings.View.ShowFormats.PNG = false;
				Settings.UpdateAllowedExtensions();
				Settings.View.ShowHiddenFiles = true;
				Ui.Click(f, "mnuViewRefresh");
				Assert.Equal(new[] { ".hidden.jpg", "a.jpg", "c.bmp" }, Ui.Names(Ui.Get<ListView>(f, "lvFiles")));
			});
		}

		[Fact]
		public void View_SizeModesTitleAndUnreadableFile()
		{
			// Text written under a picture name appears in the list but cannot be loaded.
			File.WriteAllText(Pic("broken.jpg"), "not a picture");
			Job(f =>
			{
				PictureBox pic = Ui.Get<PictureBox>(f, "picImage");
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "a.jpg", true);
				// Original size gives AutoSize with no docking, Window gives Zoom and Auto gives
				// CenterImage. Both the menu route and the toolbar route are used.
				Ui.Click(f, "mnuViewSizeOriginal");
				Assert.Equal(PictureBoxSizeMode.AutoSize, pic.SizeMode);
				Assert.Equal(DockStyle.None, pic.Dock);
				Assert.True(Ui.ShowsPicture(pic));
				Ui.Click(f, "tbViewSizeWindow");
				Assert.Equal(PictureBoxSizeMode.Zoom, pic.SizeMode);
				Assert.Equal(Settings.ImageSizeMode.Window, Settings.View.ImageSizeMode);
				Ui.Click(f, "mnuViewSizeAuto");
				Assert.Equal(PictureBoxSizeMode.CenterImage, pic.SizeMode);

				Settings.View.ShowFilenameInTitle = true;
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "c.bmp", true);
				Ui.Pump();
				Assert.Equal("Picture Viewer - c.bmp", f.Text);

				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "broken.jpg", true);
				Ui.Pump();
				Assert.Null(pic.Image);
				// The expected text is matched exactly, spacing included. Loading fails, so no
				// picture is shown and the Edit menu is disabled.
				Assert.Equal("Das Bild \"" + Pic("broken.jpg") + "\"kann nicht angezeigt werden.", Ui.Get<ToolStripStatusLabel>(f, "tsstFileName").Text);
				Assert.False(Ui.Get<ToolStripMenuItem>(f, "mnuEdit").Enabled);
			});
		}

		[Fact]
		public void Navigate_ToolbarKeysRandomAndRefresh()
		{
			Job(f =>
			{
				ListView lv = Ui.Get<ListView>(f, "lvFiles");
				// There are three files, at indices 0 to 2. At the last one, Next is disabled.
				// First followed by Next lands on 1.
				Ui.Click(f, "tbNavLast");
				Assert.Equal(2, lv.SelectedIndices[0]);
				Assert.False(Ui.Get<ToolStripButton>(f, "tbNavNext").Enabled);
				Ui.Click(f, "tbNavPrev");
				Assert.Equal(1, lv.SelectedIndices[0]);
				Ui.Click(f, "tbNavFirst");
				Ui.Click(f, "tbNavNext");
				Assert.Equal(1, lv.SelectedIndices[0]);

				Settings.General.CursorUpDownWrap = true;
				Ui.Click(f, "tbNavLast");
				// With wrapping on, Down at index 2 moves to index 0 and marks the key as handled.
				KeyEventArgs e = new KeyEventArgs(Keys.Down);
				Ui.Call(f, "lvFiles_KeyDown", lv, e);
				Assert.True(e.Handled);
				Assert.Equal(0, lv.SelectedIndices[0]);

				// With a page of 2 items, PageDown from 0 goes to 2 and PageUp goes back to 0.
				Settings.General.PageUpDownItemCount = 2;
				Ui.Call(f, "lvFiles_KeyDown", lv, new KeyEventArgs(Keys.Next));
				Assert.Equal(2, lv.SelectedIndices[0]);
				Ui.Call(f, "lvFiles_KeyDown", lv, new KeyEventArgs(Keys.Prior));
				Assert.Equal(0, lv.SelectedIndices[0]);

				Ui.Click(f, "mnuViewRandom");
				// Starting from index 0, the random pick is expected to land elsewhere. The status
				// bar follows the new selection.
				Assert.NotEqual(0, lv.SelectedIndices[0]);
				Assert.Equal(Pic(lv.SelectedItems[0].Text), Ui.Get<ToolStripStatusLabel>(f, "tsstFileName").Text);

				// A file created after the start shows up only after a refresh, which raises the
				// count from 3 to 4.
				Ui.Save(Pic("e.png"), 5, 5, ImageFormat.Png);
				Ui.Click(f, "mnuViewRefresh");
				Assert.Equal(4, lv.Items.Count);
			});
		}

		[Fact]
		public void FullScreen_KeysAndBackToMainWindow()
		{
			Job(f =>
			{
				// With the warning off, Delete in full screen removes the file without a prompt.
				Settings.General.WarnOnDelete = false;
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "a.jpg", true);
				bool bSeen = false;
				Ui.WithDialogs(() => Ui.Click(f, "mnuViewSizeFullScreen"), d =>
				{
					Assert.IsType<formFull>(d);
					Assert.NotNull(Ui.Get<PictureBox>(d, "picImage").Image);
					Assert.Equal(Pic("a.jpg"), Ui.Get<Label>(d, "lblFileName").Text);
					// F3 sets the full-screen size mode to Original, F10 toggles the info panel,
					// Delete removes a.jpg from disk and shrinks the list from 3 to 2, and Escape
					// closes the window.
					Ui.Call(d, "formFull_KeyDown", d, new KeyEventArgs(Keys.F3));
					Assert.Equal(Settings.ImageSizeMode.Original, Settings.View.FullImageSizeMode);
					Assert.Equal(PictureBoxSizeMode.AutoSize, Ui.Get<PictureBox>(d, "picImage").SizeMode);
					Ui.Pump();
					Assert.True(Ui.ShowsPicture(Ui.Get<PictureBox>(d, "picImage")));
					bool bInfo = Ui.Get<Panel>(d, "pnlInfo").Visible;
					Ui.Call(d, "formFull_KeyDown", d, new KeyEventArgs(Keys.F10));
					Assert.NotEqual(bInfo, Ui.Get<Panel>(d, "pnlInfo").Visible);
					Ui.Call(d, "formFull_KeyDown", d, new KeyEventArgs(Keys.Delete));
					Assert.False(File.Exists(Pic("a.jpg")));
					Assert.Equal(2, Ui.Get<ListView>(d, "lvFiles").Items.Count);
					Ui.Call(d, "formFull_KeyDown", d, new KeyEventArgs(Keys.Escape));
					bSeen = true;
				});
				Assert.True(bSeen);
				// After full screen closes, the main list no longer has the deleted file and shows
				// a picture again.
				Assert.Equal(new[] { "b.png", "c.bmp" }, Ui.Names(Ui.Get<ListView>(f, "lvFiles")));
				Assert.NotNull(Ui.Get<PictureBox>(f, "picImage").Image);
			});
		}

		[Fact]
		public void RotateAndFlip_ChangeTheShownPicture()
		{
			Job(f =>
			{
				PictureBox pic = Ui.Get<PictureBox>(f, "picImage");
				// Only the PNG and BMP files are used, so pixel colours come back exact.
				foreach (string sName in new[] { "b.png", "c.bmp" })
				{
					HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), sName, true);
					Ui.Pump();
					Size oSize = pic.Image.Size;
					Ui.Click(f, "mnuViewFlipH");
					// The red pixel, expected at (0,0) before the steps, moves with each step.
					// Flip H takes it to (w-1,0) and Flip V to (w-1,h-1). Rotate right maps (x,y)
					// to (h-1-y,x), giving (0,w-1) and a size of h x w. Rotate left restores w x
					// h.
					Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pic.Image).GetPixel(oSize.Width - 1, 0).ToArgb());
					Ui.Click(f, "tbViewFlipV");
					Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pic.Image).GetPixel(oSize.Width - 1, oSize.Height - 1).ToArgb());
					Ui.Click(f, "mnuViewRotateR");
					Assert.Equal(new Size(oSize.Height, oSize.Width), pic.Image.Size);
					Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pic.Image).GetPixel(0, oSize.Width - 1).ToArgb());
					Ui.Click(f, "tbViewRotateL");
					Assert.Equal(oSize, pic.Image.Size);
				}
			});
		}

		[Fact]
		public void OpenFolderAndMyPictures()
		{
			Job(f =>
			{
				// The folder browser opens on the folder that is shown; choosing its parent and
				// pressing OK moves the view there.
				Ui.Call(f, "SetDirTreePath", Path.Combine(sPics, "sub", "deeper"));
				FolderBrowserDialog dlgFolderBrowser = Ui.Get<FolderBrowserDialog>(f, "dlgFolderBrowser");
				Ui.WithDialogs(() => Ui.Click(f, "mnuFileOpenFolder"), d =>
				{
					// The dialog opens on the shown folder; the user picks its parent.
					Assert.Equal(Path.Combine(sPics, "sub", "deeper"), dlgFolderBrowser.SelectedPath);
					dlgFolderBrowser.SelectedPath = Path.Combine(sPics, "sub");
					Ui.Press(d, "OK");
				});
				Assert.Equal(Path.Combine(sPics, "sub"), Ui.Folder(f));

				string sMyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
				// The folder is created so that it exists before the button opens it.
				Directory.CreateDirectory(sMyPictures);
				Ui.Click(f, "tbFileOpenMyPictures");
				Assert.Equal(sMyPictures, Ui.Folder(f));
			});
		}

		[Fact]
		public void OpenWith_ViewerEditorAndChooser()
		{
			// Each opened program writes its arguments to rundll32.log. The log is deleted after
			// every check, so the next WaitForFile sees only the new line.
			string sRecords = Ui.StubRecords();
			string sLog = Path.Combine(sRecords, "rundll32.log");
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "a.jpg", true);
				Ui.Click(f, "mnuFileAppView");
				// By default the viewer is rundll32 with shimgvw.dll and the file path, and Open
				// With uses shell32's OpenAs_RunDLL.
				Assert.EndsWith("shimgvw.dll,ImageView_Fullscreen " + Pic("a.jpg") + "\n", Ui.WaitForFile(sLog));
				File.Delete(sLog);
				Ui.Click(f, "mnuFileOpenWith");
				Assert.Equal("shell32.dll,OpenAs_RunDLL " + Pic("a.jpg") + "\n", Ui.WaitForFile(sLog));
				File.Delete(sLog);
				// In the configured command, %1 (and %s for the editor) becomes the file path. The
				// executable itself is not part of the logged line.
				Settings.General.AppViewer = "rundll32.exe view %1 now";
				Ui.Click(f, "mnuFileAppView");
				Assert.Equal("view " + Pic("a.jpg") + " now\n", Ui.WaitForFile(sLog));
				File.Delete(sLog);
				Settings.General.AppEditor = "rundll32.exe edit %s";
				Ui.Click(f, "mnuViewRefresh");
				Ui.Click(f, "mnuFileAppEdit");
				Assert.Equal("edit " + Pic("a.jpg") + "\n", Ui.WaitForFile(sLog));
				File.Delete(sLog);
				// An editor command without a placeholder gets the path as its only argument.
				Settings.General.AppEditor = "rundll32.exe";
				Ui.Click(f, "mnuFileAppEdit");
				Assert.Equal(Pic("a.jpg") + "\n", Ui.WaitForFile(sLog));
			});
		}

		[Fact]
		public void SaveAs_EachFormatByTheFilter()
		{
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "a.jpg", true);
				Ui.Pump();
				// The index into this array is the filter index: BMP, EMF, GIF, JPEG, PNG, TIFF.
				// The EMF entry at index 1 is skipped.
				ImageFormat[] aFormats = { ImageFormat.Bmp, null, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff };
				for (int i = 0; i < aFormats.Length; i++)
				{
					if (aFormats[i] == null) continue;
					string sTarget = Pic("saved." + new[] { "bmp", "emf", "gif", "jpg", "png", "tif" }[i]);
					Ui.WithDialogs(() => Ui.Click(f, "mnuFileSaveAs"), d =>
					{
						ComboBox cmbType = null, cmbName = null;
						foreach (Control c in Ui.All(d))
							if (c is ComboBox && c.GetType() == typeof(ComboBox))
							{
								// The file-type box is the plain ComboBox with 7 entries; the
								// other plain ComboBox holds the file name.
								if (((ComboBox)c).Items.Count == 7) cmbType = (ComboBox)c; else cmbName = (ComboBox)c;
							}
						// Index 3, the JPEG filter, is expected to be preselected.
						Assert.Equal(3, cmbType.SelectedIndex);
						cmbType.SelectedIndex = i;
						cmbName.Text = sTarget;
						Ui.Press(d, "Save");
					});
					using (Image oSaved = Image.FromFile(sTarget))
					{
						// The saved file must really be in the chosen format, checked by
						// RawFormat's Guid, and keep its 64 x 48 size.
						Assert.Equal(aFormats[i].Guid, oSaved.RawFormat.Guid);
						Assert.Equal(new Size(64, 48), oSaved.Size);
					}
				}
			});
		}

		[Fact]
		public void Properties_GeneralAndExifTabs()
		{
			// The EXIF values come from ExifJpeg.Make. For example, F-number 28/10 shows as F/2.8
			// and bias -2/3 shows as -0.67.
			File.WriteAllBytes(Pic("exif.jpg"), ExifJpeg.Make());
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "exif.jpg", true);
				Ui.Pump();
				Ui.WithDialogs(() => Ui.Click(f, "tbFileProperties"), d =>
				{
					Assert.Equal("exif.jpg", Ui.Get<TextBox>(d, "txtPicName").Text);
					Assert.Equal(sPics, Ui.Get<TextBox>(d, "txtPath").Text);
					Assert.Equal("JPEG (Joint Photographic Experts Group)", Ui.Get<TextBox>(d, "txtFormat").Text);
					Assert.StartsWith("64 x 48 Pixel", Ui.Get<TextBox>(d, "txtSize").Text);
					Assert.Contains("24 Bits/Pixel", Ui.Get<TextBox>(d, "txtBitsPerPixel").Text);
					ListView lvExif = Ui.Get<ListView>(d, "lvProperties");
					Assert.Equal("Kamera", Row(lvExif, "Hersteller").Group.Header);
					Assert.Equal("TestCam", Row(lvExif, "Hersteller").SubItems[1].Text);
					Assert.Equal("F/2.8", Row(lvExif, "Blende").SubItems[1].Text);
					Assert.Equal("1/125 Sek.", Row(lvExif, "Belichtungszeit").SubItems[1].Text);
					Assert.Equal("-0.67", Row(lvExif, "Belichtungskorrektur").SubItems[1].Text);
					Assert.Equal("64 Punkte", Row(lvExif, "Bildbreite").SubItems[1].Text);
					Assert.Equal("48", Row(lvExif, "Breitengrad").SubItems[1].Text);
					// Tag values 0x80000000 and 0xFFFFFFFF are expected as unsigned numbers with
					// group separators, not as negative ones.
					Assert.Equal("2,147,483,648", Row(lvExif, "NewSubfileType").SubItems[1].Text);
					Assert.Equal("4,294,967,295", Row(lvExif, "ExifSubjectDist").SubItems[1].Text);
					// A field that is not in the EXIF configuration lands in the group for
					// unrecognized fields.
					Assert.Equal("Nicht erkannte Felder", Row(lvExif, "ExifFPXVer").Group.Header);
					Ui.Call(d, "formProperties_KeyDown", d, new KeyEventArgs(Keys.Escape));
				});

				// With not-listed fields hidden, that row is gone while configured rows such as
				// Hersteller stay.
				Settings.ExifConfig.ShowNotListedFields = false;
				Ui.WithDialogs(() => Ui.Click(f, "mnuFileProperties"), d =>
				{
					ListView lvExif = Ui.Get<ListView>(d, "lvProperties");
					Assert.Null(Row(lvExif, "ExifFPXVer"));
					Assert.NotNull(Row(lvExif, "Hersteller"));
					d.Close();
				});
			});
		}

		static ListViewItem Row(ListView lv, string sTitle)
		{
			// Returns the first row whose title matches, or null when none does; the second
			// properties dialog relies on the null.
			foreach (ListViewItem oItem in lv.Items)
				if (oItem.Text == sTitle) return oItem;
			return null;
		}

		[Fact]
		public void Edit_RenameCopyMoveDeleteAndClipboard()
		{
			string sTarget = Path.Combine(sPics, "sub", "deeper");
			Job(f =>
			{
				ListView lv = Ui.Get<ListView>(f, "lvFiles");
				HlpMain.SelectListViewItemByText(lv, "a.jpg", true);
				Ui.Pump();
				string sRefused = null;
				Ui.WithDialogs(() => Ui.Click(f, "mnuEditRename"), d =>
				{
					formInputDlg oInput = (formInputDlg)d;
					// The rename box starts with the name without its extension.
					Assert.Equal("a", oInput.txtInput.Text);
					// A name containing "/" is refused with a message box, and the input dialog
					// stays open for a new try.
					oInput.txtInput.Text = "bad/name";
					Ui.Press(d, "Ok");
					Assert.True(d.Visible);
					oInput.txtInput.Text = "renamed.JPG";
					Ui.Press(d, "Ok");
				}, m => { sRefused = m.GetType().Name; Ui.Press(m, "OK"); });
				Assert.Equal("MessageBoxForm", sRefused);
				// Typing "renamed.JPG" ends with the file as renamed.jpg, still selected.
				Assert.True(File.Exists(Pic("renamed.jpg")));
				Assert.Equal("renamed.jpg", Ui.Selected(f));
				Form oCancelled = null;
				Ui.WithDialogs(() => Ui.Click(f, "mnuEditRename"), d => { oCancelled = d; Ui.Press(d, "Abbrechen"); });
				// Cancelling the rename dialog is expected to leave it disposed.
				Assert.True(oCancelled.IsDisposed);

				// Copy and Move dialogs start on this folder, so pressing OK targets sub/deeper.
				// Copy keeps the source, while Move removes b.png from the list.
				Settings.General.RecentFileOpFolder = sTarget;
				Ui.WithDialogs(() => Ui.Click(f, "tbEditCopyTo"), d => Ui.Press(d, "OK"));
				Assert.True(File.Exists(Path.Combine(sTarget, "renamed.jpg")));
				Assert.True(File.Exists(Pic("renamed.jpg")));

				HlpMain.SelectListViewItemByText(lv, "b.png", true);
				Ui.WithDialogs(() => Ui.Click(f, "mnuEditMoveTo"), d => Ui.Press(d, "OK"));
				Assert.True(File.Exists(Path.Combine(sTarget, "b.png")));
				Assert.Equal(new[] { "c.bmp", "renamed.jpg" }, Ui.Names(lv));

				HlpMain.SelectListViewItemByText(lv, "c.bmp", true);
				Ui.Pump();
				Ui.Click(f, "mnuEditCopy");
				// Copy puts the shown picture on the clipboard as an image.
				Assert.True(Clipboard.ContainsImage());

				// With the recycle bin off, a confirmation must be answered Yes. With it on and
				// the warning off, the toolbar delete removes the last file and empties the list.
				Settings.General.DeleteSendToRecycleBin = false;
				Ui.WithDialogs(() => Ui.Click(f, "mnuEditDelete"), m => Ui.Press(m, "Yes"));
				Assert.False(File.Exists(Pic("c.bmp")));
				Settings.General.DeleteSendToRecycleBin = true;
				Settings.General.WarnOnDelete = false;
				Ui.Click(f, "tbEditDelete");
				Assert.False(File.Exists(Pic("renamed.jpg")));
				Assert.Empty(lv.Items);
			});
		}

		[Fact]
		public void Bars_ShowAndHide()
		{
			Job(f =>
			{
				Ui.Click(f, "mnuViewToolBar");
				Assert.False(Ui.Get<ToolStrip>(f, "tbMain").Visible);
				Ui.Click(f, "mnuViewStatusBar");
				Assert.False(Ui.Get<StatusStrip>(f, "ssMain").Visible);
				Ui.Click(f, "mnuViewNavBar");
				// The navigation bar is the first panel of scMainV. A second click brings it back.
				Assert.True(Ui.Get<SplitContainer>(f, "scMainV").Panel1Collapsed);
				Ui.Click(f, "mnuViewNavBar");
				Assert.False(Ui.Get<SplitContainer>(f, "scMainV").Panel1Collapsed);
			});
		}

		[Fact]
		public void SendAsMailAttachment_HandsTheFileToTheMailClient()
		{
			string sRecords = Ui.StubRecords();
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "a.jpg", true);
				Ui.Pump();
				Ui.Click(f, "mnuExtrasSendAsAttachment");
				// The mail client is expected to receive the full path as its attachment. The body
				// ends with "Anlage: a.jpg" and the subject is empty.
				Assert.Equal("Subject: \nAttachment: " + Pic("a.jpg") + "\n\n\r\n\r\nAnlage: a.jpg\r\n",
					File.ReadAllText(Path.Combine(sRecords, "outbox", "mail-1.txt")));
			});
		}

		[Fact]
		public void Wallpaper_EachStyle()
		{
			string sRecords = Ui.StubRecords();
			// The registry key and the LocalApplicationData\Microsoft folder are created first,
			// because the wallpaper is saved and set there.
			Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
			Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft"));
			string sWallpaper = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Wallpaper1.bmp");
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "b.png", true);
				Ui.Pump();
				// Each row holds a menu item followed by the expected WallpaperStyle and
				// TileWallpaper values: centered 1/0, tiled 1/1, stretched 2/0.
				string[,] saStyles = { { "mnuExtrasDesktopWallpaperCentered", "1", "0" }, { "mnuExtrasDesktopWallpaperTiled", "1", "1" }, { "mnuExtrasDesktopWallpaperStretched", "2", "0" } };
				for (int i = 0; i < 3; i++)
				{
					// The log is deleted before each click, so its content must come from that
					// click alone.
					File.Delete(Path.Combine(sRecords, "wallpaper.txt"));
					Ui.Click(f, saStyles[i, 0]);
					Assert.Equal(sWallpaper + "\n", File.ReadAllText(Path.Combine(sRecords, "wallpaper.txt")));
					using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
					{
						Assert.Equal(saStyles[i, 1], k.GetValue("WallpaperStyle"));
						Assert.Equal(saStyles[i, 2], k.GetValue("TileWallpaper"));
					}
					using (Image oImage = Image.FromFile(sWallpaper))
						Assert.Equal(new Size(40, 30), oImage.Size);
				}
			});
		}

		[Fact]
		public void Language_EnglishAndBackAcrossRestart()
		{
			Job(f =>
			{
				ToolStripMenuItem mnuLanguage = Ui.Get<ToolStripMenuItem>(f, "mnuLanguage");
				Assert.Equal("Deutsch (intern)", mnuLanguage.DropDownItems[0].Text);
				Assert.Equal("English", mnuLanguage.DropDownItems[1].Text);
				// Entry 0 is the internal German text and entry 1 is English. Choosing one
				// relabels menus and dialogs at once.
				mnuLanguage.DropDownItems[1].PerformClick();
				Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(f, "mnuFile").Text);
				Assert.Equal("Language", mnuLanguage.Text);
				Ui.WithDialogs(() => Ui.Click(f, "mnuHelpAbout"), d => { Assert.Equal("About Picture Viewer", d.Text); d.Close(); });
				Ui.Click(f, "mnuFileExit");

				// After an exit, a new start keeps English and its check mark until entry 0
				// switches back.
				f = Ui.Start(sPics);
				mnuLanguage = Ui.Get<ToolStripMenuItem>(f, "mnuLanguage");
				Assert.Equal("&File", Ui.Get<ToolStripMenuItem>(f, "mnuFile").Text);
				Assert.True(((ToolStripMenuItem)mnuLanguage.DropDownItems[1]).Checked);
				mnuLanguage.DropDownItems[0].PerformClick();
				Assert.Equal("&Datei", Ui.Get<ToolStripMenuItem>(f, "mnuFile").Text);
				Assert.Equal("Sprache / Language", mnuLanguage.Text);
				Ui.WithDialogs(() => Ui.Click(f, "mnuExtrasSettings"), d => { Assert.Equal("Einstellungen", d.Text); d.Close(); });
			});
		}

		[Fact]
		public void Settings_OkAppliesCancelAndEscKeep()
		{
			Job(f =>
			{
				Ui.WithDialogs(() => Ui.Click(f, "mnuExtrasSettings"), d =>
				{
					Ui.Get<CheckBox>(d, "chkShowHidenFiles").Checked = true;
					// Entry 4 of the format list is the PNG format, and position index 0 is Top.
					Ui.Get<ListView>(d, "lvFormats").Items[4].Checked = false;
					Ui.Get<ComboBox>(d, "cmbFullInfoPosition").SelectedIndex = 0;
					Ui.Get<TextBox>(d, "txtAppEdit").Text = "gimp %1";
					Ui.Press(d, "Ok");
				});
				Assert.True(Settings.View.ShowHiddenFiles);
				Assert.False(Settings.View.ShowFormats.PNG);
				Assert.Equal(Settings.FullScreenInfoPos.Top, Settings.View.FullScreenInfo.Position);
				Assert.Equal("gimp %1", Settings.General.AppEditor);
				// OK applies the settings and reloads the list: hidden files appear and b.png is
				// gone.
				Assert.Equal(new[] { ".hidden.jpg", "a.jpg", "c.bmp" }, Ui.Names(Ui.Get<ListView>(f, "lvFiles")));

				Ui.WithDialogs(() => Ui.Click(f, "mnuExtrasSettings"), d =>
				{
					Assert.True(Ui.Get<CheckBox>(d, "chkShowHidenFiles").Checked);
					Ui.Get<CheckBox>(d, "chkShowHidenFiles").Checked = false;
					// Both Cancel and Escape discard the unchecked box, so ShowHiddenFiles stays
					// true.
					Ui.Press(d, "Abbrechen");
				});
				Ui.WithDialogs(() => Ui.Click(f, "mnuExtrasSettings"), d =>
				{
					Ui.Get<CheckBox>(d, "chkShowHidenFiles").Checked = false;
					Ui.Call(d, "formSettings_KeyDown", d, new KeyEventArgs(Keys.Escape));
				});
				Assert.True(Settings.View.ShowHiddenFiles);
			});
		}

		[Fact]
		public void Settings_IntegrationAddsAndRemovesMenuEntryAndShortcut()
		{
			string sKey = @"HKEY_CURRENT_USER\Software\Classes\Folder\shell\Picture Viewer\command";
			string sLink = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)) + "Picture Viewer.lnk";
			Job(f =>
			{
				// The first pass adds the folder menu command and the SendTo link; the second
				// removes them, leaving the registry value null and no file.
				foreach (bool bOn in new[] { true, false })
				{
					string sAnswer = null;
					Ui.WithDialogs(() => Ui.Click(f, "mnuExtrasSettings"), d =>
					{
						Ui.Get<TabControl>(d, "tcSettings").SelectedTab = Ui.Get<TabPage>(d, "tabIntegrate");
						Ui.Get<CheckBox>(d, "chkIntegrateFolders").Checked = bOn;
						Ui.Get<CheckBox>(d, "chkIntegrateSendTo").Checked = bOn;
						Ui.Get<Button>(d, "btnIntegrate").PerformClick();
						d.Close();
					}, m => { sAnswer = (string)m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(m); Ui.Press(m, "OK"); });
					Assert.Equal("Die Integrationseinstellungen wurde erfolgreich übernommen.", sAnswer);
					Assert.Equal(bOn ? "\"" + Settings.Config.AppExeFile + "\" \"%1\"" : null, Registry.GetValue(sKey, "", null));
					Assert.Equal(bOn, File.Exists(sLink));
					if (bOn)
						Assert.Contains("TargetPath=" + Settings.Config.AppExeFile, File.ReadAllText(sLink));
				}
			});
		}

		[Fact]
		public void About_ShowsProductAndVersion()
		{
			Job(f =>
			{
				Ui.WithDialogs(() => Ui.Click(f, "mnuHelpAbout"), d =>
				{
					// With the default texts, the title, product name and version come out as
					// shown.
					Assert.Equal("Über Picture Viewer", d.Text);
					Assert.Equal("Picture Viewer", Ui.Get<Label>(d, "lblProduct").Text);
					Assert.Equal("Version 1.0.0", Ui.Get<Label>(d, "lblVersion").Text);
					Ui.Call(d, "formInfo_KeyDown", d, new KeyEventArgs(Keys.Escape));
				});
			});
		}

		[Fact]
		public void Close_SavesFolderFileAndBarsForTheNextStart()
		{
			Job(f =>
			{
				HlpMain.SelectListViewItemByText(Ui.Get<ListView>(f, "lvFiles"), "c.bmp", true);
				// Exit is expected to save the folder, the selected file and the status bar state.
				Ui.Click(f, "mnuViewStatusBar");
				Ui.Click(f, "mnuFileExit");
				Assert.True(f.IsDisposed || !f.Visible);

				// Clearing the arguments makes the new start rely on the saved state alone.
				HlpMain.CmdLineArgs = new string[0];
				f = Ui.Start();
				Assert.Equal(sPics, Ui.Folder(f));
				Assert.Equal("c.bmp", Ui.Selected(f));
				Assert.False(Ui.Get<StatusStrip>(f, "ssMain").Visible);

				// With close-on-Escape on, Escape asks first. No keeps the window open and Yes
				// closes it.
				Settings.General.CloseWithEsc = true;
				Ui.WithDialogs(() => Ui.Call(f, "formMain_KeyDown", f, new KeyEventArgs(Keys.Escape)), m => Ui.Press(m, "No"));
				Assert.True(f.Visible);
				Ui.WithDialogs(() => Ui.Call(f, "formMain_KeyDown", f, new KeyEventArgs(Keys.Escape)), m => Ui.Press(m, "Yes"));
				Assert.False(f.Visible);
			});
		}

		[Fact]
		public void Drop_FileAndFolderOnTheWindow()
		{
			Job(f =>
			{
				// A dropped file opens its folder and selects the file. A dropped folder opens
				// that folder and selects its first entry.
				Drop(f, Path.Combine(sPics, "sub", "d.gif"), true);
				Assert.Equal(Path.Combine(sPics, "sub"), Ui.Folder(f));
				Assert.Equal("d.gif", Ui.Selected(f));
				Drop(f, sPics, false);
				Assert.Equal(sPics, Ui.Folder(f));
				Assert.Equal(Ui.Get<ListView>(f, "lvFiles").Items[0].Text, Ui.Selected(f));
			});
		}

		/// <summary>Plays the shell's part: WM_DROPFILES with a DROPFILES block naming one entry.</summary>
		static void Drop(Form f, string sName, bool bWide)
		{
			// The name list ends with an extra terminator. In UTF-16 each "\0" takes two bytes.
			byte[] abName = bWide ? Encoding.Unicode.GetBytes(sName + "\0\0") : Encoding.UTF8.GetBytes(sName + "\0\0");
			IntPtr hDrop = Marshal.AllocHGlobal(20 + abName.Length);
			// The DROPFILES header is 20 bytes. Offset 0 holds where the names start (here right
			// after the header) and offset 16 the wide-character flag.
			Marshal.WriteInt32(hDrop, 0, 20);
			Marshal.WriteInt32(hDrop, 16, bWide ? 1 : 0);
			Marshal.Copy(abName, 0, hDrop + 20, abName.Length);
			// Message 0x233 (WM_DROPFILES) carries the block as its wParam and goes straight to
			// the form's WndProc.
			Message m = Message.Create(f.Handle, 0x233, hDrop, IntPtr.Zero);
			Ui.Call(f, "WndProc", m);
			Ui.Pump();
		}
	}
}
