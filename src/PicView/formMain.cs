/*
 * Runs the main window of a picture browser. A drive combo box and a folder tree, filled as it is
 * expanded, pick a directory. The file list shows that directory's image files, filtered by
 * extension, and selecting one loads it into a picture box sized by the chosen mode. Selecting a
 * tree node calls RefreshFileList, selecting a list item calls ShowPicture, and ShowPicture ends
 * in UpdateControlActivation, which enables commands based on the status label's Tag. Three
 * private flags mute handlers while the code itself moves the window, changes the drive or expands
 * nodes. Window layout, view options and the last folder and file are read from Settings on Load
 * and written back when the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System.Web;

// Aliase
using Settings = PicView.Settings;
using Fnc = PicView.Fnc;

namespace PicView
{
	public partial class formMain : Form
	{
		/// <summary>
		/// Builds the controls only. Settings, language and the start folder are applied later in
		/// formMain_Load.
		/// </summary>
		public formMain()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Starts true so the Move, Resize and SplitterMoved events raised while Load restores the
		/// saved bounds and splitter distances do not overwrite those same settings. Load clears it
		/// once the splitters are set.
		/// </summary>
		private bool priv_NoSizePosUpdate = true;

		/// <summary>
		/// Set around programmatic changes to cmbDrives.SelectedIndex so that
		/// cmbDrives_SelectedIndexChanged does not navigate again and re-enter SetDirTreePath.
		/// </summary>
		private bool priv_NoDriveIndexChange = false;
		/// <summary>
		/// True while SetDirTreePath fills and expands nodes itself, so tvDirs_BeforeExpand does
		/// not scan the same folders a second time.
		/// </summary>
		private bool priv_NoExpandEvent = false;


		#region Language

		/// <summary>
		/// Reapplies the current language to the form font and to every menu and toolbar text. Each
		/// Lang.GetStr call falls back to the German default given with it when the key is missing.
		/// </summary>
		void UpdateLanguage()
		{
			// An unreadable size entry, such as a non-numeric string, makes Convert throw, and the
			// size falls back to 8 points.
			int nFontSize;
			try
			{ nFontSize = Convert.ToInt32(Lang.GetStr("General.Font.Size", "8")); }
			catch
			{ nFontSize = 8; }

			this.Font = new Font(Lang.GetStr("General.Font.Name", "Tahoma"), nFontSize);
			// The menu, tool and status strips are given the new font explicitly so they match the
			// form.
			mnuMain.Font = this.Font;
			tbMain.Font = this.Font;
			ssMain.Font = this.Font;

			{
				string sMenu = Lang.GetStr("Main.mnuLanguage", "Sprache");
				// Keeps the English word visible in every language so the menu can be found after
				// picking an unknown language, for example "Sprache / Language". English itself
				// stays plain "Language".
				if (sMenu != "Language")
					sMenu += " / Language";
				mnuLanguage.Text = sMenu;
			}

			mnuFile.Text = Lang.GetStr("Main.mnuFile", "&Datei");
			mnuFileOpenFolder.Text = Lang.GetStr("Main.mnuFileOpenDir", "Or&dner öffnen...");
			mnuFileOpenMyPictures.Text = Lang.GetStr("Main.mnuFileMyPicOpen", "\"&Eigene Bilder\" öffnen");
			mnuFileAppView.Text = Lang.GetStr("Main.mnuFileAppView", "Mit Bil&dbetrachter öffnen");
			mnuFileAppEdit.Text = Lang.GetStr("Main.mnuFileAppEdit", "Mit Bildedito&r öffnen");
			mnuFileOpenWith.Text = Lang.GetStr("Main.mnuFileOpenWith", "Öffnen &mit...");
			mnuFileSaveAs.Text = Lang.GetStr("Main.mnuFileSaveAs", "&Speichern unter...");
			mnuFileProperties.Text = Lang.GetStr("Main.mnuFileProperties", "E&igenschaften...");
			mnuFileExit.Text = Lang.GetStr("Main.mnuFileExit", "&Beenden");
			mnuEdit.Text = Lang.GetStr("Main.mnuEdit", "B&earbeiten");
			mnuEditRename.Text = Lang.GetStr("Main.mnuEditRename", "Datei umbe&nennen");
			mnuEditCopyTo.Text = Lang.GetStr("Main.mnuEditCopyTo", "Datei &kopieren nach...");
			mnuEditMoveTo.Text = Lang.GetStr("Main.mnuEditMoveTo", "Datei &verschieben nach...");
			mnuEditDelete.Text = Lang.GetStr("Main.mnuEditDelete", "Datei &löschen");
			mnuEditCopy.Text = Lang.GetStr("Main.mnuEditCopy", "&Bild kopieren");
			mnuView.Text = Lang.GetStr("Main.mnuView", "&Ansicht");
			mnuViewSizeAuto.Text = Lang.GetStr("Main.mnuViewSizeAuto", "Größe &automatisch anpassen");
			mnuViewSizeOriginal.Text = Lang.GetStr("Main.mnuViewSizeOriginal", "&Originalgröße");
			mnuViewSizeWindow.Text = Lang.GetStr("Main.mnuViewSizeWindow", "An &Fenstergröße anpassen");
			mnuViewSizeFullScreen.Text = Lang.GetStr("Main.mnuViewSizeFullScreen", "Ganzer &Bildschirm");
			mnuViewRotate.Text = Lang.GetStr("Main.mnuViewRotate", "&Drehen");
			mnuViewRotateR.Text = Lang.GetStr("Main.mnuViewRotateR", "Nach &rechts drehen");
			mnuViewRotateL.Text = Lang.GetStr("Main.mnuViewRotateL", "Nach &links drehen");
			mnuViewFlip.Text = Lang.GetStr("Main.mnuViewFlip", "&Spiegeln");
			mnuViewFlipH.Text = Lang.GetStr("Main.mnuViewFlipHorizontal", "&Horizontal");
			mnuViewFlipV.Text = Lang.GetStr("Main.mnuViewFlipVertical", "&Vertikal");
			mnuViewRefresh.Text = Lang.GetStr("Main.mnuViewRefresh", "A&ktualisieren");
			mnuViewRandom.Text = Lang.GetStr("Main.mnuViewRandom", "&Zufälliges Bild anzeigen");
			mnuViewToolBar.Text = Lang.GetStr("Main.mnuViewToolBar", "&Symbolleiste anzeigen");
			mnuViewNavBar.Text = Lang.GetStr("Main.mnuViewNavList", "&Navigationsleite anzeigen");
			mnuViewStatusBar.Text = Lang.GetStr("Main.mnuViewStatusBar", "Stat&usleiste anzeigen");
			mnuExtras.Text = Lang.GetStr("Main.mnuExtras", "E&xtras");
			mnuExtrasSendAsAttachment.Text = Lang.GetStr("Main.mnuExtrasSendAsAttachment", "Bild als &Mail-Anhang versenden");
			mnuExtrasDesktopWallpaper.Text = Lang.GetStr("Main.mnuExtrasDesktopWallpaper", "Bild als &Desktop-Hintergrund einrichten");
			mnuExtrasDesktopWallpaperCentered.Text = Lang.GetStr("Main.mnuExtrasDesktopWallpaperCentered", "&Zentriert");
			mnuExtrasDesktopWallpaperTiled.Text = Lang.GetStr("Main.mnuExtrasDesktopWallpaperTiled", "&Nebeneinander");
			mnuExtrasDesktopWallpaperStretched.Text = Lang.GetStr("Main.mnuExtrasDesktopWallpaperStretched", "&Getreckt");
			mnuExtrasSettings.Text = Lang.GetStr("Main.mnuExtrasSettings", "&Einstellungen...");
			mnuHelp.Text = Lang.GetStr("Main.mnuHelp", "&Hilfe");
			mnuHelpWebsite.Text = Lang.GetStr("Main.mnuHelpWebSite", "&Produktseite besuchen");
			mnuHelpEMail.Text = Lang.GetStr("Main.mnuHelpEMail", "E-&Mail an den Autor senden");
			mnuHelpDonate.Text = Lang.GetStr("Main.mnuHelpDonate", "Picture Viewer &unterstützen");
			mnuHelpAbout.Text = Lang.GetStr("Main.mnuHelpInfo", "&Über Picture Viewer...");

			// Toolbar buttons show only images, so these texts act as their tooltips.
			tbFileOpenFolder.Text = Lang.GetStr("Main.tbFileOpenDir", "Ordner öffnen");
			tbFileOpenMyPictures.Text = Lang.GetStr("Main.tbFileMyPicOpen", "\"Eigene Bilder\" öffnen");
			tbFileProperties.Text = Lang.GetStr("Main.tbFileProperties", "Bildeigenschaften");
			tbEditCopy.Text = Lang.GetStr("Main.tbEditCopy", "Bild kopieren");
			tbEditCopyTo.Text = Lang.GetStr("Main.tbEditCopyTo", "Datei kopieren");
			tbEditMoveTo.Text = Lang.GetStr("Main.tbEditMoveTo", "Datei verschieben");
			tbEditDelete.Text = Lang.GetStr("Main.tbEditDelete", "Datei löschen");
			tbViewSizeAuto.Text = Lang.GetStr("Main.tbViewSizeAuto", "Größe automatisch anpassen");
			tbViewSizeOriginal.Text = Lang.GetStr("Main.tbViewSizeOriginal", "Originalgröße");
			tbViewSizeWindow.Text = Lang.GetStr("Main.tbViewSizeWindow", "An Fenstergröße anpassen");
			tbViewSizeFullScreen.Text = Lang.GetStr("Main.tbViewSizeFullScreen", "Ganzer Bildschirm");
			tbViewRotateR.Text = Lang.GetStr("Main.tbViewRotateR", "Nach rechts drehen");
			tbViewRotateL.Text = Lang.GetStr("Main.tbViewRotateL", "Nach links drehen");
			tbViewFlipH.Text = Lang.GetStr("Main.tbViewFlipH", "Horizontal spiegeln");
			tbViewFlipV.Text = Lang.GetStr("Main.tbViewFlipV", "Vertikal spiegeln");
			tbViewRefresh.Text = Lang.GetStr("Main.tbViewRefresh", "Aktualisieren");
			tbNavFirst.Text = Lang.GetStr("Main.tbNavFirst", "Erstes Bild");
			tbNavPrev.Text = Lang.GetStr("Main.tbNavPrev", "Vorhergehendes Bild");
			tbNavNext.Text = Lang.GetStr("Main.tbNavNext", "Nächstes Bild");
			tbNavLast.Text = Lang.GetStr("Main.tbNavLast", "Letztes Bild");
		}

		/// <summary>
		/// Shared click handler for the language items that Lang.UpdateLanguageListMenu puts into
		/// the Language menu. It keeps exactly one item checked.
		/// </summary>
		private void mnuLanguageItem_Click(object sender, EventArgs e)
		{
			foreach (ToolStripMenuItem oItem in mnuLanguage.DropDownItems)
			{
				if (oItem.Checked)
					oItem.Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
			// ToolStripItem.ToString returns the item's Text, so the menu caption is the language
			// name passed to LoadLanguage. Lang.CurrentLanguage is then what gets saved in the
			// settings.
			Lang.LoadLanguage(sender.ToString());
			Settings.General.Language = Lang.CurrentLanguage;
			UpdateLanguage();
		}

		#endregion


		#region Form actions

		/// <summary>
		/// Handles files and folders dropped from the shell. Each dropped path in turn moves the
		/// tree and list, so when several are dropped the last valid one ends up shown.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// The shell sends WM_DROPFILES only because DragAcceptFiles was called at the end of
			// Load. The message is handled here rather than through the DragDrop events.
			if (m.Msg == Fnc.WM_DROPFILES)
			{
				// The wait cursor and BringWindowToTop give feedback while the folder tree is
				// navigated. Both are undone before returning.
				Cursor = Cursors.WaitCursor;
				Fnc.BringWindowToTop(this.Handle);
				StringBuilder sFileName = new StringBuilder(260);
				// Asking DragQueryFile for index UInt32.MaxValue returns the number of dropped
				// paths instead of a name. The 260-character buffer matches the Windows MAX_PATH
				// limit.
				uint i, uCount = Fnc.DragQueryFile(m.WParam, UInt32.MaxValue, sFileName, 260);
				for (i = 0; i < uCount; i++)
				{
					if (Fnc.DragQueryFile(m.WParam, i, sFileName, 260) > 0)
					{
						string sDir, sFile;
						// Three cases follow. For an existing file, its folder is opened and the
						// file selected. For a directory, only the folder is opened. For anything
						// else, both parts are blanked and the path is skipped.
						sFile = sFileName.ToString();
						sDir = Fnc.GetFileDir(sFile);
						if (!File.Exists(sFile))
						{
							if (Directory.Exists(sFile))
							{
								sDir = sFile;
								sFile = "";
							}
							else
							{
								sDir = "";
								sFile = "";
							}
						}
						if (sDir != "")
							SetDirTreePath(sDir);
						if (sFile != "")
							HlpMain.SelectListViewItemByText(lvFiles, Fnc.GetFileName(sFile), true);
					}
				}
				// DragFinish releases the drop handle the shell allocated, and it must follow the
				// last DragQueryFile. Returning without base.WndProc marks the message as handled.
				m.Result = IntPtr.Zero;
				Fnc.DragFinish(m.WParam);
				this.Refresh();
				Cursor = Cursors.Default;
				return; // Handle = True
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Restores window geometry, view mode, language and the start folder. The order matters
		/// because the drive list and tree need the language and view settings, and drops are
		/// accepted only at the end.
		/// </summary>
		private void formMain_Load(object sender, EventArgs e)
		{
			// Initialisieren:
			if (!HlpMain.Initialize())
			{
				// HlpMain.Initialize failing leaves no usable settings, so the application quits
				// before touching any of them.
				MessageBox.Show("The application can't be initialized.", "Picture Viewer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
				return;
			}

			// Form:
			HlpMain.pubFolderBrowserDialog = dlgFolderBrowser;
			// These assignments raise Move and Resize, which priv_NoSizePosUpdate still suppresses
			// here.
			Top = Settings.General.Window.Top;
			Left = Settings.General.Window.Left;
			Width = Settings.General.Window.Width;
			Height = Settings.General.Window.Height;
			// A window saved as minimized reopens maximized when StartNotMinimized is set, so the
			// user does not start with an invisible window.
			if ((Settings.General.Window.State == FormWindowState.Minimized) && Settings.General.StartNotMinimized)
				Settings.General.Window.State = FormWindowState.Maximized;
			WindowState = Settings.General.Window.State;

			// SplitContainer throws when a saved distance does not fit the current size and
			// minimum panel sizes. In that case the designer distances are kept.
			try
			{
				scMainH.SplitterDistance = Settings.General.Window.SplitHPos;
				scMainV.SplitterDistance = Settings.General.Window.SplitVPos;
			}
			catch { }

			priv_NoSizePosUpdate = false;

			ssMain.Visible = Settings.View.ShowStatusBar;
			tbMain.Visible = Settings.View.ShowToolBar;
			UpdateViewSettings();
			// Calls the matching menu handler so the check marks, the stored mode and the display
			// are all set in one place. Any unknown mode falls back to Auto.
			switch (Settings.View.ImageSizeMode)
			{
				case Settings.ImageSizeMode.Original:
					mnuViewSizeOriginal_Click(sender, e);
					break;
				case Settings.ImageSizeMode.Window:
					mnuViewSizeWindow_Click(sender, e);
					break;
				default:
					mnuViewSizeAuto_Click(sender, e);
					break;
			}

			// Einstellungen abrufen:
			Lang.UpdateLanguageListMenu(mnuLanguage, new EventHandler(this.mnuLanguageItem_Click));
			UpdateLanguage();

			// Startverzeichnis:
			if (Settings.View.RecentFolder == "")
				Settings.View.RecentFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			string sDirName = Settings.View.RecentFolder;
			string sFileName = Settings.View.RecentFile;
			// Priority is a file named on the command line (its folder plus its name), then a
			// directory named on the command line with nothing selected, then the folder and file
			// remembered from the last session.
			if (Settings.Config.CmdLineParams.FirstFileName != "")
			{
				sDirName = Fnc.GetFileDir(Settings.Config.CmdLineParams.FirstFileName);
				sFileName = Fnc.GetFileName(Settings.Config.CmdLineParams.FirstFileName);
			}
			else if (Settings.Config.CmdLineParams.DirectoryName != "")
			{
				sDirName = Settings.Config.CmdLineParams.DirectoryName;
				sFileName = "";
			}

			// The first character of the folder path picks the drive, so a path like "D:\Photos"
			// selects the combo item beginning with "D".
			string sDriveLetter = Fnc.StrLeft(sDirName, 1);
			FillDriveList(sDriveLetter);
			SetDirTreePath(sDirName);
			HlpMain.SelectListViewItemByText(lvFiles, sFileName, true);
			// Registers the window for shell drops, which WndProc then receives as WM_DROPFILES.
			// formMain_FormClosed turns this off again.
			Fnc.DragAcceptFiles(Handle, 1);
		}

		/// <summary>
		/// Runs after the window is visible. Focus goes to the file list so the arrow keys browse
		/// pictures, and the navigation pane is collapsed here if the settings hide it.
		/// </summary>
		private void formMain_Shown(object sender, EventArgs e)
		{
			if (lvFiles.Items.Count > 0)
				lvFiles.Focus();

			mnuViewNavBar.Checked = Settings.View.ShowNavBar;
			scMainV.Panel1Collapsed = !Settings.View.ShowNavBar;
		}

		/// <summary>
		/// Stores the current folder, the selected file and bar visibility, then writes all
		/// settings to Settings.xml in the user data path. Window bounds were already kept up to
		/// date by the Move and Resize handlers.
		/// </summary>
		private void formMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			Settings.View.RecentFolder = HlpMain.GetDirByTreeNode(tvDirs.SelectedNode);
			Settings.View.RecentFile = HlpMain.GetFirstSelFileByListView(lvFiles);
			Settings.View.ShowStatusBar = ssMain.Visible;
			Settings.View.ShowToolBar = tbMain.Visible;

			// Einstellungen speichern:
			Settings.Save(Settings.Config.UserDataPath + "Settings.xml");
		}

		private void formMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			Fnc.DragAcceptFiles(this.Handle, 0);
		}

		#endregion


		#region Event handlers

		/// <summary>
		/// The designer sets KeyPreview, so this sees keys before the focused control. Each branch
		/// matches the modifier set exactly, so Ctrl+Shift combinations reach only the third
		/// branch.
		/// </summary>
		private void formMain_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl plus arrow, Page or Home/End keys scroll the image panel without changing the
			// selected file.
			if ((ModifierKeys == Keys.Control))
			{
				Point oPoint;
				if (e.KeyCode == Keys.Down)
				{
					// Reading AutoScrollPosition gives negative offsets, while setting it expects
					// positive ones. Math.Abs converts between them. Each arrow step moves 25
					// pixels, so a read of (0,-100) becomes a set of (0,125) for Ctrl+Down.
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.Y = Math.Abs(oPoint.Y) + 25;
					oPoint.X = Math.Abs(oPoint.X);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Up)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.Y = Math.Abs(oPoint.Y) - 25;
					oPoint.X = Math.Abs(oPoint.X);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Next)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					// Ctrl+PageDown moves down by the full height of the picture box, and the
					// panel clamps the value at the bottom edge.
					oPoint.Y = Math.Abs(oPoint.Y) + this.picImage.Height;
					oPoint.X = Math.Abs(oPoint.X);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Prior)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					// Ctrl+PageUp jumps to the top edge and keeps the horizontal offset.
					oPoint.Y = 0;
					oPoint.X = Math.Abs(oPoint.X);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Right)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.X = Math.Abs(oPoint.X) + 25;
					oPoint.Y = Math.Abs(oPoint.Y);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Left)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.X = Math.Abs(oPoint.X) - 25;
					oPoint.Y = Math.Abs(oPoint.Y);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Home)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.X = 0;
					oPoint.Y = Math.Abs(oPoint.Y);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.End)
				{
					oPoint = pnlImgArea.AutoScrollPosition;
					oPoint.X = Math.Abs(oPoint.X) + this.picImage.Width;
					oPoint.Y = Math.Abs(oPoint.Y);
					pnlImgArea.AutoScrollPosition = oPoint;
					e.Handled = true;
				}
			}
			else if (ModifierKeys == Keys.Shift)
			{
				// Pressing and releasing Shift alone reports KeyCode ShiftKey with the Shift
				// modifier, and this opens full screen.
				if (e.KeyCode == Keys.ShiftKey)
					mnuViewSizeFullScreen_Click(sender, e);
			}
			else if ((ModifierKeys == (Keys.Control | Keys.Shift)))
			{
				// Ctrl+Shift with the arrow keys walks the folder tree while focus stays in the
				// file list. Left collapses the node with all its children, and Right expands it,
				// which fills its children through BeforeExpand.
				TreeNode oNode;
				switch (e.KeyCode)
				{
					case Keys.Up:
						if (tvDirs.SelectedNode == null)
							return;
						// PrevVisibleNode and NextVisibleNode skip nodes inside collapsed
						// branches. At either end of the tree they return null and nothing
						// happens.
						oNode = tvDirs.SelectedNode.PrevVisibleNode;
						if (oNode == null)
							return;
						tvDirs.SelectedNode = oNode;
						e.Handled = true;
						break;
					case Keys.Down:
						if (tvDirs.SelectedNode == null)
							return;
						oNode = tvDirs.SelectedNode.NextVisibleNode;
						if (oNode == null)
							return;
						tvDirs.SelectedNode = oNode;
						e.Handled = true;
						break;
					case Keys.Left:
						if (tvDirs.SelectedNode == null)
							return;
						tvDirs.SelectedNode.Collapse(true);
						e.Handled = true;
						break;
					case Keys.Right:
						if (tvDirs.SelectedNode == null)
							return;
						tvDirs.SelectedNode.Expand();
						e.Handled = true;
						break;
				}
			}
			else if (ModifierKeys == Keys.None)
			{
				switch (e.KeyCode)
				{
					case Keys.Space:
						mnuViewSizeFullScreen_Click(sender, e);
						break;
					case Keys.Escape:
						// Escape closes the window only when the settings allow it. With
						// confirmation on, any answer other than Yes, including Cancel, keeps the
						// window open.
						if (Settings.General.CloseWithEsc)
						{
							if (Settings.General.CloseWithEscConfirm)
							{
								if (MessageBox.Show(Lang.GetStr("Main.MsgCloseAppText", "Möchten Sie Picture Viewer jetzt beenden?"), Lang.GetStr("Main.MsgCloseAppTitle", "Picture Viewer beenden"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
									return;
							}
							Close();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Only the normal window position is stored, so minimizing or maximizing does not
		/// overwrite the bounds that Load restores.
		/// </summary>
		private void formMain_Move(object sender, EventArgs e)
		{
			if (priv_NoSizePosUpdate)
				return;
			if (WindowState == FormWindowState.Normal)
			{
				Settings.General.Window.Top = this.Top;
				Settings.General.Window.Left = this.Left;
			}
		}

		/// <summary>
		/// Width and height are stored only in the normal state. The state itself is stored for
		/// every change, except that Minimized is not recorded when StartNotMinimized is set, so
		/// the previous state is kept for the next start.
		/// </summary>
		private void formMain_Resize(object sender, EventArgs e)
		{
			if (priv_NoSizePosUpdate)
				return;
			if (WindowState == FormWindowState.Normal)
			{
				Settings.General.Window.Width = this.Width;
				Settings.General.Window.Height = this.Height;
			}
			if (WindowState == FormWindowState.Minimized)
			{
				if (!Settings.General.StartNotMinimized)
					Settings.General.Window.State = WindowState;
			}
			else
			{
				Settings.General.Window.State = WindowState;
			}
		}

		#endregion


		#region Menus

		/// <summary>
		/// Opens the folder browser at the current tree folder and navigates the tree to the chosen
		/// folder on OK.
		/// </summary>
		private void mnuFileOpenFolder_Click( object sender, EventArgs e )
		{
			dlgFolderBrowser.Description = Lang.GetStr( "Main.OpenDirTitle", "Wählen Sie bitte den Ordner aus, der die gewünschten Bilder enthält." );
			if ( tvDirs.SelectedNode != null )
				dlgFolderBrowser.SelectedPath = HlpMain.GetDirByTreeNode( tvDirs.SelectedNode );
			if ( dlgFolderBrowser.ShowDialog() == DialogResult.OK )
				SetDirTreePath( dlgFolderBrowser.SelectedPath );
		}

		private void mnuFileOpenMyPictures_Click( object sender, EventArgs e )
		{
			SetDirTreePath( Environment.GetFolderPath( Environment.SpecialFolder.MyPictures ) );
		}

		/// <summary>
		/// Combines the tree folder path with the selected file name and passes the file to the
		/// external viewer set in the settings.
		/// </summary>
		private void mnuFileAppView_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			// With no file selected the path ends in a separator, which is not a file, so this check also
			// covers an empty selection.
			if ( !File.Exists( sFileName ) )
				return;
			// Starts the viewer maximized. A false return from ExecuteExternalApp, such as for a
			// missing or empty viewer path, shows an error box.
			if ( !HlpMain.ExecuteExternalApp( sFileName, Settings.General.AppViewer, ProcessWindowStyle.Maximized ) )
				MessageBox.Show( Lang.GetStr( "Main.MsgViewErrorText", "Der externe Bildbetrachter konnte nicht gestartet werden." ), Lang.GetStr( "Main.MsgViewTitle", "Bild anzeigen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

		/// <summary>
		/// Works like the viewer command but starts the editor path from the settings.
		/// </summary>
		private void mnuFileAppEdit_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			if ( !File.Exists( sFileName ) )
				return;
			if ( !HlpMain.ExecuteExternalApp( sFileName, Settings.General.AppEditor, ProcessWindowStyle.Maximized ) )
				MessageBox.Show( Lang.GetStr( "Main.MsgEditErrorText", "Der externe Bildeditor konnte nicht gestartet werden." ), Lang.GetStr( "Main.MsgEditTitle", "Bild bearbeiten" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

		private void mnuFileOpenWith_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			if ( !File.Exists( sFileName ) )
				return;
			// Runs the Windows "Open with" dialog through rundll32 for the selected file. A
			// failure to start it is not reported.
			HlpMain.ExecuteExternalApp( sFileName, "rundll32.exe shell32.dll,OpenAs_RunDLL", ProcessWindowStyle.Maximized );
		}

		/// <summary>
		/// Writes the image as currently shown, including any rotation or flip, in the format
		/// picked in the dialog. The source file is not copied.
		/// </summary>
		private void mnuFileSaveAs_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			if ( sFileName == "" )
				return;
			dlgSave.Title = Lang.GetStr( "Main.DlgSaveAsTitle", "Bild speichern unter" );
			// The order of the seven filter entries fixes the FilterIndex values 1 to 7 that both
			// switch statements below rely on. Adding or reordering an entry means updating both
			// switches.
			dlgSave.Filter = Lang.GetStr( "General.Filter.Save.BMP", "BMP (*.bmp)" ) + "|*.bmp|" + Lang.GetStr( "General.Filter.Save.EMF", "EMF (*.emf)" ) + "|*.emf|" + Lang.GetStr( "General.Filter.Save.GIF", "GIF (*.gif)" ) + "|*.gif|" + Lang.GetStr( "General.Filter.Save.JPG", "JPEG (*.jpeg;*.jpe;*.jpg;*.jif;*.jiff)" ) + "|*.jpeg;*.jpe;*.jpg;*.jif;*.jiff|" + Lang.GetStr( "General.Filter.Save.PNG", "PNG (*.png)" ) + "|*.png|" + Lang.GetStr( "General.Filter.Save.TIF", "TIFF (*.tif;*.tiff)" ) + "|*.tif;*.tiff|" + Lang.GetStr( "General.Filter.Save.WMF", "WMF (*.wmf)" ) + "|*.wmf";
			dlgSave.InitialDirectory = HlpMain.GetDirByTreeNode( tvDirs.SelectedNode );
			dlgSave.FileName = sFileName;
			// Preselects the format that matches the source extension, compared in lower case. For
			// example, "Beach.JPG" gives ".jpg" and index 4 (JPEG). Unknown extensions default to
			// BMP.
			switch ( System.IO.Path.GetExtension( sFileName ).ToLower() )
			{
				case ".bmp":
					dlgSave.FilterIndex = 1;
					break;
				case ".emf":
					dlgSave.FilterIndex = 2;
					break;
				case ".gif":
					dlgSave.FilterIndex = 3;
					break;
				case ".jpeg":
				case ".jpe":
				case ".jpg":
				case ".jif":
				case ".jiff":
					dlgSave.FilterIndex = 4;
					break;
				case ".png":
					dlgSave.FilterIndex = 5;
					break;
				case ".tif":
				case ".tiff":
					dlgSave.FilterIndex = 6;
					break;
				case ".wmf":
					dlgSave.FilterIndex = 7;
					break;
				default:
					dlgSave.FilterIndex = 1;
					break;
			}
			if ( dlgSave.ShowDialog() == DialogResult.OK )
			{
				string sTarget = dlgSave.FileName;
				try
				{
					// Encoder errors, such as a format GDI+ cannot write, or file access errors
					// land in the catch block and are shown together with the exception text.
					switch ( dlgSave.FilterIndex )
					{
						case 1:
							picImage.Image.Save( sTarget, ImageFormat.Bmp );
							break;
						case 2:
							picImage.Image.Save( sTarget, ImageFormat.Emf );
							break;
						case 3:
							picImage.Image.Save( sTarget, ImageFormat.Gif );
							break;
						case 4:
							picImage.Image.Save( sTarget, ImageFormat.Jpeg );
							break;
						case 5:
							picImage.Image.Save( sTarget, ImageFormat.Png );
							break;
						case 6:
							picImage.Image.Save( sTarget, ImageFormat.Tiff );
							break;
						case 7:
							picImage.Image.Save( sTarget, ImageFormat.Wmf );
							break;
					}
				}
				catch ( Exception exc )
				{
					MessageBox.Show( Lang.GetStr( "Main.MsgSaveAsErrorText", "Die Datei \"{0}\" konnte nicht gespeichert werden.", sFileName ) + "\r\n\r\n" + exc.Message, Lang.GetStr( "Main.MsgSaveAsErrorTitle", "Datei speichern unter" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
				}
			}
			dlgSave.Dispose();
		}

		/// <summary>
		/// Opens the properties dialog for the selected file and hands it the picture box, so it
		/// can read the image already loaded. Nothing happens without a loaded image or an existing
		/// file.
		/// </summary>
		private void mnuFileProperties_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sFileName = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			if ( !File.Exists( sFileName ) )
				return;
			formProperties oDialog = new formProperties();
			oDialog.pubFileName = sFileName;
			oDialog.pubPictureBox = picImage;
			oDialog.ShowDialog( this );
			oDialog.Dispose();
		}

		private void mnuFileExit_Click( object sender, EventArgs e )
		{
			Close();
		}

		/// <summary>
		/// Asks for a new base name while keeping the old extension. It loops until the name is
		/// free or the user cancels, then renames and reloads the list.
		/// </summary>
		private void mnuEditRename_Click( object sender, EventArgs e )
		{
			string sOldFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			string sOldFileExt = System.IO.Path.GetExtension( sOldFileName );
			// Splits the name into base and extension, so "img01.jpg" becomes "img01" and ".jpg".
			// The dialog edits only the base.
			string sOldName = Fnc.StrLeft( sOldFileName, sOldFileName.Length - sOldFileExt.Length );
			string sOldPath = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode );
			if ( !File.Exists( sOldPath + sOldName + sOldFileExt ) )
				return;
			formInputDlg oDialog = new formInputDlg();
			oDialog.Text = Lang.GetStr( "Main.DlgRenameTitle", "Datei umbenennen" );
			oDialog.txtInput.Text = sOldName;
			oDialog.lblInput.Text = Lang.GetStr( "Main.DlgRenameText", "Geben Sie den neuen Namen für die Datei \"{0}\" an:", sOldName );
			oDialog.pubMatchDescription = Lang.GetStr( "Main.MsgRenameInvalidChars", "Der Dateiname enthält ungültige Zeichen." );
			string sInvChars = "";
			// Builds a regex character class from the characters the platform forbids in file
			// names, each written as a two-digit hex escape. For example, '<' gives "\x3C" and a
			// tab gives "\x09". The "^[^...]+$" pattern then accepts only non-empty names free of
			// those characters.
			foreach ( Char oInvChar in System.IO.Path.GetInvalidFileNameChars() )
				sInvChars = sInvChars + "\\x" + Fnc.StrRight( "0" + Convert.ToByte( oInvChar ).ToString( "X" ), 2 );
			sInvChars = "^[^" + sInvChars + "]+$";
			oDialog.pubMatchRegEx = sInvChars;
			string sNewName;
			bool bTryAgain;
			do
			{
				sNewName = "";
				bTryAgain = false;
				// A cancelled dialog leaves sNewName empty, which ends the loop and then returns
				// before renaming.
				if ( oDialog.ShowDialog() == DialogResult.OK )
				{
					sNewName = oDialog.txtInput.Text.Trim();
					// A typed extension that matches the old one, in any case, is dropped so it is
					// not doubled. For example, "holiday.JPG" for a ".jpg" file becomes "holiday".
					if ( sNewName.EndsWith( sOldFileExt, System.StringComparison.CurrentCultureIgnoreCase ) )
						sNewName = Fnc.StrLeft( sNewName, sNewName.Length - sOldFileExt.Length );
					// Entering the unchanged name also counts as existing. OK in the message box
					// reopens the dialog and Cancel abandons the rename.
					if ( File.Exists( sOldPath + sNewName + sOldFileExt ) )
					{
						if ( MessageBox.Show( Lang.GetStr( "Main.MsgRenameExistsText", "Eine Datei mit dem Namen \"{0}\" existiert bereits.\\w\\wBitte geben Sie einen anderen Namen für die Datei an.", sNewName + sOldFileExt ), Lang.GetStr( "Main.DlgRenameTitle", "Datei umbenennen" ), MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) == DialogResult.Cancel )
						{
							oDialog.Dispose();
							return;
						}
						bTryAgain = true;
					}
				}
			}
			while ( bTryAgain );
			oDialog.Dispose();
			if ( sNewName == "" )
				return;

			try
			{
				// The displayed image is disposed first because Image.FromFile keeps its source
				// file open, which would make the rename fail.
				ClearPicture();
				FileSystem.RenameFile( sOldPath + sOldFileName, sNewName + sOldFileExt );
				// With RenameNoSelNew set, null makes RefreshFileList reuse the previous
				// selection. The old name is gone, so its index decides and the file now at that
				// position is selected. Otherwise the renamed file is selected.
				if ( Settings.General.RenameNoSelNew )
					RefreshFileList( null );
				else
					RefreshFileList( sNewName + sOldFileExt );
			}
			catch ( Exception exc )
			{
				MessageBox.Show( Lang.GetStr( "Main.MsgRenameErrorText", "Die Datei \"{0}\" konnte nicht umbenannt werden.", sOldFileName ) + "\r\n\r\n" + exc.Message, Lang.GetStr( "Main.DlgRenameTitle", "Datei umbenennen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
				// The list is reloaded after a failure too, so it matches the folder.
				RefreshFileList( null );
			}
		}

		/// <summary>
		/// Copies the selected file into a folder chosen in the folder browser, which opens at the
		/// last folder used for a copy or move.
		/// </summary>
		private void mnuEditCopyTo_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			string sSourcePath = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + sFileName;
			if ( !File.Exists( sSourcePath ) )
				return;
			dlgFolderBrowser.Description = Lang.GetStr( "Main.DlgCopyToTitle", "Datei kopieren" ) + "\r\n\r\n" + Lang.GetStr( "Main.DlgFileTargetText", "Wählen Sie bitte den Zielordner für die Bilddatei aus." );
			dlgFolderBrowser.SelectedPath = Settings.General.RecentFileOpFolder;
			if ( dlgFolderBrowser.ShowDialog() != DialogResult.OK )
				return;
			if ( !Directory.Exists( dlgFolderBrowser.SelectedPath ) )
				return;
			// The chosen folder is remembered even if the copy later fails or is cancelled.
			Settings.General.RecentFileOpFolder = dlgFolderBrowser.SelectedPath;
			string sTargetPath = Fnc.AddPathSlash( dlgFolderBrowser.SelectedPath ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			// An existing target is overwritten only after a Yes. File.Copy is then called with
			// overwrite on.
			if ( File.Exists( sTargetPath ) )
			{
				if ( MessageBox.Show( Lang.GetStr( "Main.MsgOvrExistingFileText", "Die Datei \"{0}\" existiert bereits.\\wSoll die Datei überschrieben werden?", sFileName ), Lang.GetStr( "Main.MsgOvrExistingFileTitle", "Datei existiert bereits" ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) != DialogResult.Yes )
					return;
			}
			try
			{
				File.Copy( sSourcePath, sTargetPath, true );
			}
			catch ( Exception exc )
			{
				MessageBox.Show( Lang.GetStr( "Main.MsgCopyErrorText", "Die Datei \"{0}\" konnte nicht kopiert werden.", sFileName ) + "\r\n\r\n" + exc.Message, Lang.GetStr( "Main.MsgCopyErrorTitle", "Datei kopieren" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// Moves the selected file to a chosen folder with the same prompts as the copy. Afterwards
		/// the list is reloaded and the file at the old position is selected.
		/// </summary>
		private void mnuEditMoveTo_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			string sSourcePath = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + sFileName;
			if ( !File.Exists( sSourcePath ) )
				return;
			dlgFolderBrowser.Description = Lang.GetStr( "Main.DlgMoveToTitle", "Datei verschieben" ) + "\r\n\r\n" + Lang.GetStr( "Main.DlgFileTargetText", "Wählen Sie bitte den Zielordner für die Bilddatei aus." );
			dlgFolderBrowser.SelectedPath = Settings.General.RecentFileOpFolder;
			if ( dlgFolderBrowser.ShowDialog() != DialogResult.OK )
				return;
			if ( !Directory.Exists( dlgFolderBrowser.SelectedPath ) )
				return;
			Settings.General.RecentFileOpFolder = dlgFolderBrowser.SelectedPath;
			string sTargetPath = Fnc.AddPathSlash( dlgFolderBrowser.SelectedPath ) + HlpMain.GetFirstSelFileByListView( lvFiles );
			if ( File.Exists( sTargetPath ) )
			{
				if ( MessageBox.Show( Lang.GetStr( "Main.MsgOvrExistingFileText", "Die Datei \"{0}\" existiert bereits.\\wSoll die Datei überschrieben werden?", sFileName ), Lang.GetStr( "Main.MsgOvrExistingFileTitle", "Datei existiert bereits" ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) != DialogResult.Yes )
					return;
			}
			try
			{
				// The displayed image is released before the move, since an open file cannot be
				// moved.
				ClearPicture();
				FileSystem.MoveFile( sSourcePath, sTargetPath, true );
			}
			catch ( Exception exc )
			{
				MessageBox.Show( Lang.GetStr( "Main.MsgMoveErrorText", "Die Datei \"{0}\" konnte nicht kopiert werden.", sFileName ) + "\r\n\r\n" + exc.Message, Lang.GetStr( "Main.MsgMoveErrorTitle", "Datei verschieben" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
			// Runs whether or not the move succeeded. With null, the old index picks the next file
			// because the moved name is no longer listed.
			RefreshFileList( null );
		}

		private void mnuEditDelete_Click( object sender, EventArgs e )
		{
			string sFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			string sSourcePath = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + sFileName;
			if ( !File.Exists( sSourcePath ) )
				return;
			// The confirmation appears only when WarnOnDelete is set, and only Yes proceeds.
			if ( Settings.General.WarnOnDelete )
				if ( MessageBox.Show( Lang.GetStr( "Main.MsgDeleteText", "Soll die Datei \"{0}\" gelöscht werden?", sFileName ), Lang.GetStr( "Main.MsgDeleteTitle", "Datei löschen" ), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question ) != DialogResult.Yes )
					return;
			ClearPicture();
			try
			{
				// OnlyErrorDialogs suppresses the shell's own confirmation and progress UI, since
				// the question was already asked above. The setting decides between the recycle
				// bin and permanent deletion.
				if ( Settings.General.DeleteSendToRecycleBin )
					FileSystem.DeleteFile( sSourcePath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin );
				else
					FileSystem.DeleteFile( sSourcePath, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently );
			}
			catch ( Exception exc )
			{
				MessageBox.Show( Lang.GetStr( "Main.MsgDeleteErrorText", "Die Datei \"{0}\" konnte nicht gelöscht werden.", sFileName ) + "\r\n\r\n" + exc.Message, Lang.GetStr( "Main.MsgDeleteErrorTitle", "Datei kann nicht gelöscht werden" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
			RefreshFileList( null );
		}

		/// <summary>
		/// Puts the image as currently shown, including any rotation or flip, on the clipboard.
		/// </summary>
		private void mnuEditCopy_Click( object sender, EventArgs e )
		{
			if ( picImage.Image != null )
				Clipboard.SetImage( picImage.Image );
		}

		/// <summary>
		/// Status and tool bar visibility can change without these menu items, so their check marks
		/// are synced each time the menu opens.
		/// </summary>
		private void mnuView_DropDownOpening( object sender, EventArgs e )
		{
			mnuViewStatusBar.Checked = ssMain.Visible;
			mnuViewToolBar.Checked = tbMain.Visible;
		}

		/// <summary>
		/// The three size handlers keep exactly one size item checked, store the mode and reload
		/// the selected file so the new sizing applies at once.
		/// </summary>
		private void mnuViewSizeAuto_Click( object sender, EventArgs e )
		{
			mnuViewSizeAuto.Checked = true;
			mnuViewSizeOriginal.Checked = false;
			mnuViewSizeWindow.Checked = false;
			Settings.View.ImageSizeMode = Settings.ImageSizeMode.Auto;
			ShowPicture( "" );
		}

		private void mnuViewSizeOriginal_Click( object sender, EventArgs e )
		{
			mnuViewSizeAuto.Checked = false;
			mnuViewSizeOriginal.Checked = true;
			mnuViewSizeWindow.Checked = false;
			Settings.View.ImageSizeMode = Settings.ImageSizeMode.Original;
			ShowPicture( "" );
		}

		private void mnuViewSizeWindow_Click( object sender, EventArgs e )
		{
			mnuViewSizeAuto.Checked = false;
			mnuViewSizeOriginal.Checked = false;
			mnuViewSizeWindow.Checked = true;
			Settings.View.ImageSizeMode = Settings.ImageSizeMode.Window;
			ShowPicture( "" );
		}

		/// <summary>
		/// Runs the full-screen viewer modally at the current folder and file. Afterwards it
		/// selects whatever file the viewer ended on.
		/// </summary>
		private void mnuViewSizeFullScreen_Click( object sender, EventArgs e )
		{
			formFull oDialog = new formFull();
			oDialog.pubCurrentDir = HlpMain.GetDirByTreeNode( tvDirs.SelectedNode );
			oDialog.pubCurrentFile = HlpMain.GetFirstSelFileByListView( lvFiles );
			// The displayed image is released while the full-screen form is open, so that form can
			// change or delete the file.
			ClearPicture();
			oDialog.ShowDialog( this );
			// If the viewer changed the folder's files, the list is rebuilt. Otherwise the
			// viewer's last file is reselected, and ShowPicture reloads the image because
			// selecting the same item raises no change event.
			if ( oDialog.pubFileListChanged )
				RefreshFileList( oDialog.pubCurrentFile );
			else
			{
				HlpMain.SelectListViewItemByText( lvFiles, oDialog.pubCurrentFile, true );
				ShowPicture( "" );
			}
			oDialog.Dispose();
		}

		/// <summary>
		/// Rotate90 turns the image clockwise (right). Rotate270 turns it counter-clockwise (left).
		/// </summary>
		private void mnuViewRotateR_Click( object sender, EventArgs e )
		{
			Fnc.RotateFlipPicture( picImage, RotateFlipType.Rotate90FlipNone );
		}

		private void mnuViewRotateL_Click( object sender, EventArgs e )
		{
			Fnc.RotateFlipPicture( picImage, RotateFlipType.Rotate270FlipNone );
		}

		private void mnuViewFlipH_Click( object sender, EventArgs e )
		{
			Fnc.RotateFlipPicture( picImage, RotateFlipType.RotateNoneFlipX );
		}

		private void mnuViewFlipV_Click( object sender, EventArgs e )
		{
			// Rotating 180 degrees and then flipping on the X axis is the same as a vertical flip.
			Fnc.RotateFlipPicture( picImage, RotateFlipType.Rotate180FlipX );
		}

		/// <summary>
		/// Reapplies the color and icon settings and rebuilds the folder tree, which picks up
		/// folders created or removed outside the program.
		/// </summary>
		private void mnuViewRefresh_Click( object sender, EventArgs e )
		{
			UpdateViewSettings();
			RefreshView( false );
		}

		private void mnuViewRandom_Click( object sender, EventArgs e )
		{
			HlpMain.SelectRandomImage( lvFiles );
		}

		/// <summary>
		/// The navigation pane setting is flipped and applied right away. Status and tool bar
		/// visibility instead live only on the controls until FormClosing stores them.
		/// </summary>
		private void mnuViewNavBar_Click( object sender, EventArgs e )
		{
			Settings.View.ShowNavBar = !Settings.View.ShowNavBar;
			mnuViewNavBar.Checked = Settings.View.ShowNavBar;
			scMainV.Panel1Collapsed = !Settings.View.ShowNavBar;
		}

		private void mnuViewStatusBar_Click( object sender, EventArgs e )
		{
			ssMain.Visible = !ssMain.Visible;
			mnuViewStatusBar.Checked = ssMain.Visible;
		}

		private void mnuViewToolBar_Click( object sender, EventArgs e )
		{
			tbMain.Visible = !tbMain.Visible;
			mnuViewToolBar.Checked = tbMain.Visible;
		}

		/// <summary>
		/// Hands the selected file to the MAPI wrapper as an attachment. The wrapper opens a mail
		/// window with a body line naming the file.
		/// </summary>
		private void mnuExtrasSendAsAttachment_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sFileName = HlpMain.GetFirstSelFileByListView( lvFiles );
			string sSourcePath = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + sFileName;
			if ( !System.IO.File.Exists( sSourcePath ) )
				return;
			MAPI oMail = new MAPI();
			try
			{
				oMail.AddAttachment( sSourcePath );
				oMail.SendMailPopup( "", "\r\n\r\n" + Lang.GetStr( "Main.SendPictureAttachmentText", "Anlage: {0}", sFileName ) + "\r\n" );
			}
			catch
			{
				// Any exception is replaced by the wrapper's own last error text.
				MessageBox.Show( this, oMail.GetLastError(), Lang.GetStr( "Main.MsgSendPictureErrorTitle", "Bild als Mail-Anhang versenden" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
		}

		/// <summary>
		/// The three wallpaper handlers differ only in the style passed to Fnc.SetWallpaper. Each
		/// saves the displayed image as Wallpaper1.bmp under the local application data Microsoft
		/// folder, overwriting the last one.
		/// </summary>
		private void mnuExtrasDesktopWallpaperStretched_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sTempName = "";
			try
			{
				sTempName = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Microsoft", "Wallpaper1.bmp" );
				// Saved as BMP whatever the source format. A failure here, such as a missing
				// folder, shows the error box and skips SetWallpaper.
				picImage.Image.Save( sTempName, ImageFormat.Bmp );
			}
			catch
			{
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return;
			}
			if ( !Fnc.SetWallpaper( sTempName, Fnc.WallpaperStyle.Stretched ) )
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

		private void mnuExtrasDesktopWallpaperCentered_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sTempName = "";
			try
			{
				sTempName = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Microsoft", "Wallpaper1.bmp" );
				picImage.Image.Save( sTempName, ImageFormat.Bmp );
			}
			catch
			{
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return;
			}
			if ( !Fnc.SetWallpaper( sTempName, Fnc.WallpaperStyle.Centered ) )
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

		private void mnuExtrasDesktopWallpaperTiled_Click( object sender, EventArgs e )
		{
			if ( picImage.Image == null )
				return;
			string sTempName = "";
			try
			{
				sTempName = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), "Microsoft", "Wallpaper1.bmp" );
				picImage.Image.Save( sTempName, ImageFormat.Bmp );
			}
			catch
			{
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return;
			}
			if ( !Fnc.SetWallpaper( sTempName, Fnc.WallpaperStyle.Tiled ) )
				MessageBox.Show( this, Lang.GetStr( "Main.MsgDesktopWallpaperErrorText", "Das Bild konnte nicht als Desktop-Hintergrund eingerichtet werden." ), Lang.GetStr( "Main.MsgDesktopWallpaperErrorTitle", "Bild als Desktop-Hintergrund setzen" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
		}

		/// <summary>
		/// Only OK reapplies settings. RefreshView(true) also rebuilds the tree, so icon and
		/// hidden-file changes take effect.
		/// </summary>
		private void mnuExtrasSettings_Click( object sender, EventArgs e )
		{
			formSettings oDialog = new formSettings();
			if ( oDialog.ShowDialog( this ) == DialogResult.OK )
			{
				UpdateViewSettings();
				RefreshView( true );
			}
			oDialog.Dispose();
		}

		/// <summary>
		/// UseShellExecute hands the web address to the default browser. A failure to find one is
		/// caught and reported.
		/// </summary>
		private void mnuHelpWebsite_Click( object sender, EventArgs e )
		{
			try
			{
				Process oProcess = new Process();
				oProcess.StartInfo.FileName = "http://www.vendor.example/download.php";
				oProcess.StartInfo.UseShellExecute = true;
				oProcess.Start();
			}
			catch
			{
				MessageBox.Show( Lang.GetStr( "General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden." ), Lang.GetStr( "General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
		}

		private void mnuHelpEMail_Click( object sender, EventArgs e )
		{
			try
			{
				// The mail subject is built from the product name and version read from the
				// executable's version resource.
				FileVersionInfo oFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo( Settings.Config.AppExeFile );

				Process oProcess = new Process();
				string sEMailSubject = oFileVersionInfo.ProductName + " " + oFileVersionInfo.ProductVersion;
				// UrlEncode writes spaces as '+', which a mailto subject would show literally.
				// Replacing them with %20 keeps real spaces, so "Picture Viewer" becomes
				// "Picture%20Viewer".
				sEMailSubject = System.Web.HttpUtility.UrlEncode( sEMailSubject ).Replace( "+", "%20" );
				oProcess.StartInfo.FileName = "mailto:info@vendor.example?subject=" + sEMailSubject;
				oProcess.StartInfo.UseShellExecute = true;
				oProcess.Start();
			}
			catch
			{
				MessageBox.Show( Lang.GetStr( "General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht gestartet werden." ), Lang.GetStr( "General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
		}

		private void mnuHelpDonate_Click( object sender, EventArgs e )
		{
			try
			{
				Process oProcess = new Process();
				oProcess.StartInfo.FileName = "http://www.vendor.example/donate.php";
				oProcess.StartInfo.UseShellExecute = true;
				oProcess.Start();
			}
			catch
			{
				MessageBox.Show( Lang.GetStr( "General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden." ), Lang.GetStr( "General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden" ), MessageBoxButtons.OK, MessageBoxIcon.Hand );
			}
		}

		private void mnuHelpAbout_Click( object sender, EventArgs e )
		{
			formInfo oDialog = new formInfo();
			oDialog.ShowDialog( this );
			oDialog.Dispose();
		}

		#endregion


		#region Toolbars

		/// <summary>
		/// The four navigation buttons only change the selection. lvFiles_SelectedIndexChanged then
		/// loads the picture, and since the list is single-select, setting Selected replaces the
		/// previous item.
		/// </summary>
		private void tbNavFirst_Click( object sender, System.EventArgs e )
		{
			if ( lvFiles.Items.Count > 0 )
			{
				lvFiles.Items[ 0 ].Selected = true;
				lvFiles.Items[ 0 ].Focused = true;
				lvFiles.Items[ 0 ].EnsureVisible();
			}
		}

		private void tbNavPrev_Click( object sender, System.EventArgs e )
		{
			// Prev and Next need exactly one selected item, because the new index is relative to
			// it. At either end of the list they do nothing.
			if ( ( lvFiles.Items.Count > 0 ) && ( lvFiles.SelectedItems.Count == 1 ) )
			{
				int nIndex = lvFiles.SelectedItems[ 0 ].Index - 1;
				if ( nIndex >= 0 )
				{
					lvFiles.Items[ nIndex ].Selected = true;
					lvFiles.Items[ nIndex ].Focused = true;
					lvFiles.Items[ nIndex ].EnsureVisible();
				}
			}
		}

		private void tbNavNext_Click( object sender, System.EventArgs e )
		{
			if ( ( lvFiles.Items.Count > 0 ) && ( lvFiles.SelectedItems.Count == 1 ) )
			{
				int nIndex = lvFiles.SelectedItems[ 0 ].Index + 1;
				if ( nIndex <= lvFiles.Items.Count - 1 )
				{
					lvFiles.Items[ nIndex ].Selected = true;
					lvFiles.Items[ nIndex ].Focused = true;
					lvFiles.Items[ nIndex ].EnsureVisible();
				}
			}
		}

		private void tbNavLast_Click( object sender, System.EventArgs e )
		{
			if ( lvFiles.Items.Count > 0 )
			{
				lvFiles.Items[ lvFiles.Items.Count - 1 ].Selected = true;
				lvFiles.Items[ lvFiles.Items.Count - 1 ].Focused = true;
				lvFiles.Items[ lvFiles.Items.Count - 1 ].EnsureVisible();
			}
		}

		#endregion


		#region First-Level Controls

		/// <summary>
		/// Children are loaded on demand when a node expands. SetDirTreePath sets
		/// priv_NoExpandEvent while it fills nodes itself.
		/// </summary>
		private void tvDirs_BeforeExpand( object sender, TreeViewCancelEventArgs e )
		{
			if ( !priv_NoExpandEvent )
				FillDirTree( e.Node );
		}

		/// <summary>
		/// Every new folder selection reloads the list and selects its first file.
		/// </summary>
		private void tvDirs_AfterSelect( object sender, TreeViewEventArgs e )
		{
			RefreshFileList( "" );
		}

		private void lvFiles_Resize( object sender, EventArgs e )
		{
			// Setting the width to 0 first removes any horizontal scroll bar the old width caused,
			// so ClientSize gives the full width for the single column.
			colFileName.Width = 0;
			colFileName.Width = lvFiles.ClientSize.Width;
		}

		/// <summary>
		/// Focus is passed on to the file list whenever it has items, so the keyboard keeps
		/// browsing pictures. The tree is reached through the mouse or Ctrl+Shift plus arrow keys.
		/// </summary>
		private void tvDirs_Enter( object sender, EventArgs e )
		{
			if ( lvFiles.Items.Count > 0 )
				lvFiles.Focus();
		}

		private void lvFiles_SelectedIndexChanged( object sender, EventArgs e )
		{
			ShowPicture( "" );
		}

		/// <summary>
		/// The splitter handlers store user moves. They ignore the moves that Load causes while
		/// restoring saved distances.
		/// </summary>
		private void scMainH_SplitterMoved( object sender, SplitterEventArgs e )
		{
			if ( priv_NoSizePosUpdate )
				return;
			Settings.General.Window.SplitHPos = scMainH.SplitterDistance;
		}

		private void scMainV_SplitterMoved( object sender, SplitterEventArgs e )
		{
			if ( priv_NoSizePosUpdate )
				return;
			Settings.General.Window.SplitVPos = scMainV.SplitterDistance;
		}

		#endregion


		#region Main members

		/// <summary>
		/// Lists only ready drives, which skips empty card readers and optical drives. Each item
		/// starts with the drive name so SetDriveListItem can match its first character, then shows
		/// the volume label in parentheses.
		/// </summary>
		private void FillDriveList( string sSelectDriveLetter )
		{
			cmbDrives.Items.Clear();
			cmbDrives.BeginUpdate();
			DriveInfo[] oDrives = DriveInfo.GetDrives();
			for ( int i = 0; i < oDrives.Length; i++ )
			{
				if ( oDrives[ i ].IsReady )
					cmbDrives.Items.Add( Fnc.GetDriveName( oDrives[ i ].Name ) + " (" + oDrives[ i ].VolumeLabel + ")" );
			}
			cmbDrives.EndUpdate();
			if ( sSelectDriveLetter != null )
				SetDriveListItem( sSelectDriveLetter );
		}

		/// <summary>
		/// Clears the tree and adds a single root node for the drive. Its children come from
		/// FillDirTree. Image index 0 is the drive icon in ilMain.
		/// </summary>
		private void CreateDirTree( string sDrive )
		{
			tvDirs.Nodes.Clear();
			// Mono keeps a cleared node selected; SetDirTreePath needs none selected here.
			tvDirs.SelectedNode = null;
			if ( sDrive.Length < 1 )
				return;
			TreeNode oNode = new TreeNode( Fnc.GetDriveName( sDrive ) );
			if ( Settings.View.ShowTreeViewIcons == Settings.ShowIconStyle.Internal )
			{
				oNode.ImageIndex = 0;
				oNode.SelectedImageIndex = 0;
			}
			tvDirs.Nodes.Add( oNode );
		}

		/// <summary>
		/// Adds a node's subfolders and their subfolders, two levels deep. The second level exists
		/// so child nodes show an expand button before they are opened.
		/// </summary>
		private void FillDirTree( TreeNode tnRootNode )
		{
			string sPath = HlpMain.GetPathByTreeNode( tnRootNode );
			DirectoryInfo oDir = new DirectoryInfo( sPath );

			Cursor = Cursors.WaitCursor;
			tvDirs.BeginUpdate();
			try
			{
				DirectoryInfo[] afolders;
				try
				{
					// An unreadable folder, such as one denied to the user, adds nothing. The
					// finally block still ends the update and restores the cursor.
					afolders = oDir.GetDirectories( "*", System.IO.SearchOption.TopDirectoryOnly );
				}
				catch 
				{
					return;
				}
				foreach ( DirectoryInfo oSubDir in afolders )
				{
					string sSubDirName = Fnc.GetFileName( oSubDir.FullName );
					TreeNode tnSubDir;
					// Nodes are keyed by their Name, so folders already present from an earlier
					// fill are reused instead of added twice.
					Int32 nIndex = tnRootNode.Nodes.IndexOfKey( sSubDirName );
					if ( nIndex > -1 )
						tnSubDir = tnRootNode.Nodes[ nIndex ];
					else
					{
						tnSubDir = new TreeNode( sSubDirName );
						tnSubDir.Name = sSubDirName;
						if ( Settings.View.ShowTreeViewIcons == Settings.ShowIconStyle.Internal )
						{
							// Image index 1 is the closed folder icon and 2 the open one, which
							// the tree shows while the node is selected.
							tnSubDir.ImageIndex = 1;
							tnSubDir.SelectedImageIndex = 2;
						}
						tnRootNode.Nodes.Add( tnSubDir );
					}
					DirectoryInfo[] asubfolders;
					try
					{
						asubfolders = oSubDir.GetDirectories( "*", System.IO.SearchOption.TopDirectoryOnly );
					}
					catch 
					{
						// A subfolder that cannot be listed keeps its node but gets no children.
						continue;
					}
					foreach ( DirectoryInfo oSubSubDir in asubfolders )
					{
						string sSubSubDirName = Fnc.GetFileName( oSubSubDir.FullName );
						TreeNode tnDir;
						Int32 nestedindex = tnSubDir.Nodes.IndexOfKey( sSubSubDirName );
						if ( nestedindex > -1 )
							tnDir = tnSubDir.Nodes[ nestedindex ];
						else
						{
							tnDir = new TreeNode( sSubSubDirName );
							tnDir.Name = sSubSubDirName;
							if ( Settings.View.ShowTreeViewIcons == Settings.ShowIconStyle.Internal )
							{
								tnDir.ImageIndex = 1;
								tnDir.SelectedImageIndex = 2;
							}
							tnSubDir.Nodes.Add( tnDir );
						}
					}
				}
			}
			finally
			{
				tvDirs.EndUpdate();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Selects the combo item whose first character equals the first character of the argument,
		/// without triggering navigation. It returns false for null or empty input or when no item
		/// matches, and the comparison is case-sensitive.
		/// </summary>
		private bool SetDriveListItem( string sSelectDriveLetter )
		{
			if ( sSelectDriveLetter == null )
				sSelectDriveLetter = "";
			sSelectDriveLetter = Fnc.StrLeft( sSelectDriveLetter, 1 );
			if ( sSelectDriveLetter.Length != 1 )
				return false;

			int i;
			for ( i = 0; i < cmbDrives.Items.Count; i++ )
			{
				if ( Fnc.StrLeft( cmbDrives.Items[ i ].ToString(), 1 ) == sSelectDriveLetter )
				{
					priv_NoDriveIndexChange = true;
					cmbDrives.SelectedIndex = i;
					priv_NoDriveIndexChange = false;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Expands and selects the tree node for a full folder path, building the drive root when
		/// needed. The selection then raises AfterSelect, which loads the file list. It returns
		/// false when a folder along the path is not in the tree.
		/// </summary>
		private bool SetDirTreePath( string sPath )
		{
			// An empty path just selects the root node, and returns false if the tree is empty.
			if ( sPath.Length < 1 )
			{
				if ( tvDirs.Nodes.Count > 0 )
				{
					tvDirs.SelectedNode = tvDirs.Nodes[ 0 ];
					return true;
				}
				else
					return false;
			}

			int i, j;
			priv_NoExpandEvent = true;

			SetDriveListItem( sPath );

			// When no root node matches the path's drive, the tree is rebuilt for that drive and
			// its single root is used.
			Int32 nIndex = tvDirs.Nodes.IndexOfKey( Fnc.GetDriveName( sPath ) );
			if ( nIndex == -1 )
			{
				CreateDirTree( Fnc.StrLeft( sPath, 1 ) );
				nIndex = 0;
			}
			TreeNode oTnDir;
			// "C:\Users\Pics" splits into "C:", "Users" and "Pics". The first token is the drive
			// root node, so the walk starts at index 1; "/home/Pics" splits into "home" and "Pics"
			// below the root "/", so it starts at 0. Each level is filled before its child is
			// looked up.
			string[] tokenarray = sPath.Split( 
				Path.DirectorySeparatorChar.ToString().ToCharArray( ), StringSplitOptions.RemoveEmptyEntries );
			oTnDir = tvDirs.Nodes[ nIndex ];
			FillDirTree( oTnDir );
			oTnDir.Expand();
			for ( j = ( sPath[ 0 ] == Path.DirectorySeparatorChar ) ? 0 : 1; j < tokenarray.Length; j++ )
			{
				// Children are looked up by Name, which FillDirTree sets to the folder name. The
				// lookup fails for a folder the filled tree does not contain, and the walk then
				// stops with the tree expanded to the last level found.
				i = oTnDir.Nodes.IndexOfKey( tokenarray[ j ] );
				if ( i < 0 )
				{
					priv_NoExpandEvent = false;
					return false;
				}
				oTnDir = oTnDir.Nodes[ i ];
				FillDirTree( oTnDir );
				// Only the last node of the path is selected. Nodes above it are just expanded, so
				// AfterSelect fires once.
				if ( j == tokenarray.Length - 1 )
				{
					oTnDir.EnsureVisible();
					tvDirs.SelectedNode = oTnDir;
				}
				else
					oTnDir.Expand();
			}

			// A path that ends at the drive root, such as "C:\", gives no token past the root, so
			// the root is selected here if nothing else is.
			if ((tvDirs.Nodes.Count > 0) && (tvDirs.SelectedNode == null))
				tvDirs.SelectedNode = tvDirs.Nodes[ 0 ];

			priv_NoExpandEvent = false;

			return true;
		}

		/// <summary>
		/// Reloads the file list for the selected folder and selects a file. Null means keep the
		/// current selection, "" means select the first file, and any other value selects that
		/// name.
		/// </summary>
		private void RefreshFileList( String sSelectFileName )
		{
			int nSelIndex = 0;
			// Under null the current item's index is also kept, so when its name is gone after a
			// rename, move or delete, the file now at that position is chosen.
			if ( ( sSelectFileName == null ) && ( lvFiles.SelectedItems.Count == 1 ) )
			{
				sSelectFileName = lvFiles.SelectedItems[ 0 ].Text;
				nSelIndex = lvFiles.SelectedItems[ 0 ].Index;
			}

			Cursor = Cursors.WaitCursor;
			lvFiles.BeginUpdate();
			lvFiles.Items.Clear();
			try
			{
				string sPath = HlpMain.GetDirByTreeNode( tvDirs.SelectedNode );
				DirectoryInfo oDir = new DirectoryInfo(sPath);
				FileInfo[] allfiles;
				try
				{
					// An unreadable folder leaves the list empty. The finally block still runs and
					// shows the no-picture state.
					allfiles = oDir.GetFiles( "*", System.IO.SearchOption.TopDirectoryOnly );
				}
				catch
				{
					return;
				}
				foreach ( FileInfo oFile in allfiles )
				{
					if ( ( ! Settings.View.ShowHiddenFiles ) && ( ( oFile.Attributes & FileAttributes.Hidden ) == FileAttributes.Hidden ) )
						continue;
					// The file's extension, lower-cased and wrapped in pipes, must occur in the
					// pipe-separated AllowedExtensions setting. Files with other extensions are
					// not listed.
					if ( Fnc.IndexOfString( Settings.View.AllowedExtensions, "|" + Fnc.StrMid( oFile.Extension, 1 ).ToLower() + "|" ) == -1 )
						continue;
					ListViewItem oItem = new ListViewItem( oFile.Name );
					if ( Settings.View.ShowListViewIcons == Settings.ShowIconStyle.Internal )
					{
						// ilMain indices: 3 is the picture icon used for JPEG names, 4 the bitmap
						// icon for BMP, GIF, ICO and PNG, and 5 the generic icon for everything
						// else.
						switch ( oFile.Extension.ToLower() )
						{
							case ".bmp":
							case ".dib":
							case ".rle":
								oItem.StateImageIndex = 4;
								break;
							case ".gif":
								oItem.StateImageIndex = 4;
								break;
							case ".ico":
								oItem.StateImageIndex = 4;
								break;
							case ".jpe":
							case ".jpg":
							case ".jpeg":
							case ".jif":
							case ".jfif":
								oItem.StateImageIndex = 3;
								break;
							case ".png":
								oItem.StateImageIndex = 4;
								break;
							case ".tif":
							case ".tiff":
								oItem.StateImageIndex = 5;
								break;
							case ".wmf":
							case ".emf":
								oItem.StateImageIndex = 5;
								break;
							default:
								oItem.StateImageIndex = 5;
								break;
						}
					}
					else
						oItem.StateImageIndex = -1;
					lvFiles.Items.Add( oItem );
					// Processes pending messages after each file so the window keeps repainting
					// while a large folder is read.
					Application.DoEvents();
				}
			}
			finally
			{
				lvFiles.EndUpdate();
				colFileName.Width = lvFiles.ClientSize.Width;
				if ( lvFiles.Items.Count > 0 )
				{
					if ( sSelectFileName != "" )
					{
						// When the named file is missing, the saved index is clamped into range.
						// For example, with 5 items and a saved index of 7, item 4 is selected.
						if ( !HlpMain.SelectListViewItemByText( lvFiles, sSelectFileName, true ))
						{
							if ( nSelIndex < 0 )
								nSelIndex = 0;
							if (nSelIndex >= lvFiles.Items.Count)
								nSelIndex = lvFiles.Items.Count - 1;
							lvFiles.Items[nSelIndex].Selected = true;
							lvFiles.Items[nSelIndex].Focused = true;
							lvFiles.Items[nSelIndex].EnsureVisible();
							lvFiles.Focus();
						}
					}
					else
					{
						// The "" case selects the first file. Selecting it raises
						// SelectedIndexChanged, which loads the picture.
						lvFiles.Items[0].Selected = true;
						lvFiles.Items[0].Focused = true;
						lvFiles.Items[0].EnsureVisible();
						lvFiles.Focus();
					}
				}
				else
				{
					// An empty folder clears the picture and blanks the Tag, which disables all
					// file commands through UpdateControlActivation.
					tsstFileName.Text = Lang.GetStr( "Main.StateNoPicture", "(Kein Bild geladen)" );
					tsstFileName.Tag = "";
					this.Text = "Picture Viewer";
					ClearPicture();
					UpdateControlActivation();
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Loads and shows one image. An empty name means the file selected in the list. It returns
		/// early without exactly one selection, but the finally block still updates the status bar
		/// and command states.
		/// </summary>
		private void ShowPicture( string sFileName )
		{
			try
			{
				if ( sFileName == null )
					sFileName = "";
				if ( sFileName == "" )
				{
					if ( tvDirs.SelectedNode == null )
						return;
					if ( lvFiles.SelectedItems.Count != 1 )
						return;
					sFileName = HlpMain.GetPathByTreeNode( tvDirs.SelectedNode ) + lvFiles.SelectedItems[ 0 ].Text;
				}

				// The previous image is disposed first so its file is released before the next one
				// opens.
				ClearPicture();
				try
				{
					Image oImg = Image.FromFile( sFileName );
					// Original keeps the image at its natural size in an undocked box that the
					// panel scrolls. Window always zooms to fit. Auto zooms only images larger
					// than the box and centers smaller ones unscaled: in a 500x400 box, a 640x480
					// image is zoomed while a 320x240 one is centered.
					switch ( Settings.View.ImageSizeMode )
					{
						case Settings.ImageSizeMode.Original:
							picImage.Dock = System.Windows.Forms.DockStyle.None;
							picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
							Fnc.PaintPictureUnbuffered( picImage );
							break;
						case Settings.ImageSizeMode.Window:
							picImage.Dock = System.Windows.Forms.DockStyle.Fill;
							picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
							break;
						default:
							picImage.Dock = System.Windows.Forms.DockStyle.Fill;
							if ( ( oImg.Width > picImage.Width ) || ( oImg.Height > picImage.Height ) )
								picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
							else
								picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
							break;
					}
					// Any load failure, such as an unsupported or damaged file, leaves Image null,
					// and the finally block then reports the file as unreadable.
					picImage.Image = oImg;
				}
				catch
				{
				}
			}
			finally
			{
				if ( picImage.Image != null )
				{
					if ( sFileName != "" )
					{
						// The Tag holds the full path of the shown file. UpdateControlActivation
						// treats a non-empty Tag as meaning a file is loaded.
						tsstFileName.Text = sFileName;
						tsstFileName.Tag = sFileName;
						if ( Settings.View.ShowFilenameInTitle )
						{
							if ( Settings.View.ShowFullFilenameInTitle )
								this.Text = "Picture Viewer - " + sFileName;
							else
								this.Text = "Picture Viewer - " + Fnc.GetFileName( sFileName );
						}
					}
				}
				else
				{
					// A blank Tag disables the commands that need a loaded image.
					tsstFileName.Text = Lang.GetStr( "Main.StatePicError", "Das Bild \"{0}\"kann nicht angezeigt werden.", sFileName );
					tsstFileName.Tag = "";
					this.Text = "Picture Viewer";
				}
				UpdateControlActivation();
			}
		}

		/// <summary>
		/// Disposing the image closes the file that Image.FromFile keeps open. Rename, move, delete
		/// and full screen rely on this before touching the file.
		/// </summary>
		private void ClearPicture()
		{
			if ( picImage.Image != null )
			{
				picImage.Image.Dispose();
				picImage.Image = null;
			}
		}

		private void UpdateControlActivation()
		{
			// The Tag must be non-null. ShowPicture and RefreshFileList both set it before calling
			// here.
			bool bSelFile = ( tsstFileName.Tag.ToString() != "" );
			mnuFileAppView.Enabled = bSelFile && ( Settings.General.AppViewer != "" );
			mnuFileAppEdit.Enabled = bSelFile && ( Settings.General.AppEditor != "" );
			mnuFileOpenWith.Enabled = bSelFile;
			mnuFileSaveAs.Enabled = bSelFile;
			mnuFileProperties.Enabled = bSelFile;
			mnuEdit.Enabled = bSelFile;
			mnuViewSizeFullScreen.Enabled = bSelFile;
			mnuViewRotate.Enabled = bSelFile;
			mnuViewFlip.Enabled = bSelFile;
			mnuExtrasSendAsAttachment.Enabled = bSelFile;
			tbViewSizeFullScreen.Enabled = bSelFile;
			tbViewRotateL.Enabled = bSelFile;
			tbViewRotateR.Enabled = bSelFile;
			tbViewFlipH.Enabled = bSelFile;
			tbViewFlipV.Enabled = bSelFile;

			int nSelIndex = -1;
			if ( lvFiles.SelectedItems.Count == 1 )
				nSelIndex = lvFiles.SelectedItems[ 0 ].Index;

			// Enables the navigation buttons from the selected index. With 5 files and index 0,
			// First and Prev are off and Next and Last are on. At index 4, Next and Last are off.
			// With no selection, only Last is enabled, and only if the list has items.
			tbNavFirst.Enabled = ( nSelIndex > 0 );
			if ( nSelIndex > -1 )
			{
				tbNavPrev.Enabled = ( nSelIndex - 1 >= 0 );
				tbNavNext.Enabled = ( nSelIndex + 1 <= lvFiles.Items.Count - 1 );
			}
			else
			{
				tbNavPrev.Enabled = false;
				tbNavNext.Enabled = false;
			}
			tbNavLast.Enabled = ( nSelIndex < lvFiles.Items.Count - 1 );
		}

		/// <summary>
		/// Clears the tree so SetDirTreePath rebuilds it from disk, then reselects the previous
		/// folder and file. A full refresh also reapplies the background color.
		/// </summary>
		private void RefreshView( bool bFullRefresh )
		{
			if ( bFullRefresh )
				pnlImgArea.BackColor = Settings.View.BackColor;
			string sSelDir = HlpMain.GetDirByTreeNode( tvDirs.SelectedNode );
			string sSelFile = HlpMain.GetFirstSelFileByListView( lvFiles );
			tvDirs.Nodes.Clear();
			SetDirTreePath( sSelDir );
			HlpMain.SelectListViewItemByText( lvFiles, sSelFile, true );
		}

		/// <summary>
		/// Applies the background color and attaches or detaches ilMain for the tree and list
		/// icons. Only RefreshFileList and FillDirTree assign the icon indices, so the lists must
		/// be rebuilt to show the change.
		/// </summary>
		private void UpdateViewSettings()
		{
			pnlImgArea.BackColor = Settings.View.BackColor;
			if ( Settings.View.ShowTreeViewIcons == Settings.ShowIconStyle.Internal )
				tvDirs.ImageList = ilMain;
			else
				tvDirs.ImageList = null;
			if ( Settings.View.ShowListViewIcons == Settings.ShowIconStyle.Internal )
				lvFiles.StateImageList = ilMain;
			else
				lvFiles.StateImageList = null;
		}


		#region List-View control members

		/// <summary>
		/// Handles only the cases where default list behavior is replaced. When Handled stays
		/// false, the ListView moves the selection itself.
		/// </summary>
		private void lvFiles_KeyDown(object sender, KeyEventArgs e)
		{
			int nSelIndex = -1;

			// With CursorUpDownWrap, Up on the first item jumps to the last and Down on the last
			// jumps to the first. Everywhere else the ListView's own arrow handling runs.
			if ( e.KeyCode == Keys.Up )
			{
				if ( lvFiles.Items.Count < 2 )
					return;
				if ( ! Settings.General.CursorUpDownWrap )
					return;
				if ( lvFiles.SelectedIndices.Count != 1 )
					return;
				nSelIndex = lvFiles.SelectedIndices[ 0 ];
				if ( nSelIndex == 0 )
				{
					nSelIndex = lvFiles.Items.Count - 1;
					lvFiles.Items[ nSelIndex ].Selected = true;
					lvFiles.Items[ nSelIndex ].Focused = true;
					lvFiles.Items[ nSelIndex ].EnsureVisible();
					e.Handled = true;
				}
			}
			else if ( e.KeyCode == Keys.Down )
			{
				if ( lvFiles.Items.Count < 2 )
					return;
				if ( ! Settings.General.CursorUpDownWrap )
					return;
				if ( lvFiles.SelectedIndices.Count != 1 )
					return;
				nSelIndex = lvFiles.SelectedIndices[ 0 ];
				if ( nSelIndex == lvFiles.Items.Count - 1 )
				{
					nSelIndex = 0;
					lvFiles.Items[ nSelIndex ].Selected = true;
					lvFiles.Items[ nSelIndex ].Focused = true;
					lvFiles.Items[ nSelIndex ].EnsureVisible();
					e.Handled = true;
				}
			}
			else if ( e.KeyCode == Keys.Prior )
			{
				// Page keys jump PageUpDownItemCount items and clamp at the ends. With a count of
				// 10 and 25 items, PageUp from index 3 goes to 0. With PageUpDownWrap, PageUp on
				// index 0 goes to index 24. A count below 1 leaves the keys to the ListView.
				if ( Settings.General.PageUpDownItemCount < 1 )
					return;
				if ( lvFiles.Items.Count < 2 )
					return;
				if ( lvFiles.SelectedIndices.Count != 1 )
					return;
				nSelIndex = lvFiles.SelectedIndices[ 0 ];
				if ( Settings.General.PageUpDownWrap && ( nSelIndex == 0 ) )
					nSelIndex = lvFiles.Items.Count - 1;
				else
					nSelIndex = nSelIndex - Settings.General.PageUpDownItemCount;
				if ( nSelIndex < 0 )
					nSelIndex = 0;
				if ( nSelIndex > lvFiles.Items.Count - 1 )
					nSelIndex = lvFiles.Items.Count - 1;
				lvFiles.Items[ nSelIndex ].Selected = true;
				lvFiles.Items[ nSelIndex ].Focused = true;
				lvFiles.Items[ nSelIndex ].EnsureVisible();
				e.Handled = true;
			}
			else if ( e.KeyCode == Keys.Next )
			{
				if ( Settings.General.PageUpDownItemCount < 1 )
					return;
				if ( lvFiles.Items.Count < 2 )
					return;
				if ( lvFiles.SelectedIndices.Count != 1 )
					return;
				nSelIndex = lvFiles.SelectedIndices[ 0 ];
				if ( Settings.General.PageUpDownWrap && ( nSelIndex == lvFiles.Items.Count - 1 ) )
					nSelIndex = 0;
				else
					nSelIndex = nSelIndex + Settings.General.PageUpDownItemCount;
				if ( nSelIndex < 0 )
					nSelIndex = 0;
				if ( nSelIndex > lvFiles.Items.Count - 1 )
					nSelIndex = lvFiles.Items.Count - 1;
				lvFiles.Items[ nSelIndex ].Selected = true;
				lvFiles.Items[ nSelIndex ].Focused = true;
				lvFiles.Items[ nSelIndex ].EnsureVisible();
				e.Handled = true;
			}
		}

		#endregion


		/// <summary>
		/// A user change of drive opens that drive's root folder. The first character of the item
		/// text is its drive letter, as FillDriveList builds it. Changes made by SetDriveListItem
		/// are ignored through priv_NoDriveIndexChange.
		/// </summary>
		private void cmbDrives_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( priv_NoDriveIndexChange )
				return;
			string sDrive = Fnc.StrLeft( cmbDrives.SelectedItem.ToString(), 1 );
			SetDirTreePath( Fnc.AddPathSlash( Fnc.GetDriveName( sDrive ) ) );
		}

		#endregion
	}
}
