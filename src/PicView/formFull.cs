using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicView {

	/// <summary>
	/// Full-screen viewer for one folder. Set pubCurrentDir and pubCurrentFile before showing it.
	/// On close, pubCurrentFile holds the selected file name and pubFileListChanged tells whether
	/// the folder contents were changed here.
	/// </summary>
	public class formFull : Form {

		/// <summary>Gibt an, daß die Dateiliste verändert wurde (z.B. eine neue Datei kopiert)</summary>
		public bool pubFileListChanged;

		#region Vom Windows Form Designer generierter Code

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.Panel pnlImgArea;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.ColumnHeader colFileName;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.Label lblFileName;

		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.  
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung. 
		private void InitializeComponent() {
			this.pnlImgArea = new System.Windows.Forms.Panel();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.colFileName = new System.Windows.Forms.ColumnHeader();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.lblFileName = new System.Windows.Forms.Label();
			this.pnlImgArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.pnlInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlImgArea
			// 
			this.pnlImgArea.AutoScroll = true;
			this.pnlImgArea.BackColor = System.Drawing.Color.Black;
			this.pnlImgArea.Controls.Add(this.picImage);
			this.pnlImgArea.Controls.Add(this.lvFiles);
			this.pnlImgArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlImgArea.Location = new System.Drawing.Point(0, 21);
			this.pnlImgArea.Name = "pnlImgArea";
			this.pnlImgArea.Size = new System.Drawing.Size(642, 496);
			this.pnlImgArea.TabIndex = 1;
			// 
			// picImage
			// 
			this.picImage.BackColor = System.Drawing.Color.Transparent;
			this.picImage.Location = new System.Drawing.Point(0, 0);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(351, 357);
			this.picImage.TabIndex = 0;
			this.picImage.TabStop = false;
			// 
			// lvFiles
			// 
			this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																							this.colFileName});
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvFiles.HideSelection = false;
			this.lvFiles.Location = new System.Drawing.Point(3, 225);
			this.lvFiles.MultiSelect = false;
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.ShowItemToolTips = true;
			this.lvFiles.Size = new System.Drawing.Size(204, 226);
			this.lvFiles.TabIndex = 0;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
			this.lvFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvFiles_KeyDown);
			// 
			// colFileName
			// 
			this.colFileName.Text = "Dateiname";
			this.colFileName.Width = 200;
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = System.Drawing.Color.Black;
			this.pnlInfo.Controls.Add(this.lblFileName);
			this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(642, 21);
			this.pnlInfo.TabIndex = 1;
			this.pnlInfo.Visible = false;
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.BackColor = System.Drawing.Color.Black;
			this.lblFileName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFileName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFileName.ForeColor = System.Drawing.Color.LightGray;
			this.lblFileName.Location = new System.Drawing.Point(0, 0);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(65, 18);
			this.lblFileName.TabIndex = 0;
			this.lblFileName.Text = "Filename";
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// formFull
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(642, 517);
			this.Controls.Add(this.pnlImgArea);
			this.Controls.Add(this.pnlInfo);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "formFull";
			this.Text = "Picture Viewer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.formFull_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formFull_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formFull_KeyDown);
			this.pnlImgArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>Das momentan angezeigte Verzeichnis</summary>
		public string pubCurrentDir = "";

		/// <summary>Die momentan angezeigte Datei</summary>
		public string pubCurrentFile = "";

		/// <summary>True, wenn der Cursor momentan angezeigt wird.</summary>
		private bool bCursorVisible = true;


		public formFull() {

			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		private void formFull_Load(object sender, EventArgs e) {

			// The list stays on the form but is parked left of the panel, hidden behind its own
			// width of 204. It keeps the focus, so arrow and page keys still step through the
			// files.
			lvFiles.Left = -250;
			pnlImgArea.BackColor = Settings.View.FullBackColor;

			// Info-Bereich vorbereiten
			pnlInfo.Visible = Settings.View.FullScreenInfo.Visible;
			lblFileName.BackColor = Settings.View.FullScreenInfo.BackColor;
			lblFileName.ForeColor = Settings.View.FullScreenInfo.ForeColor;
			lblFileName.Font = Settings.View.FullScreenInfo.TextFont;
			pnlInfo.BackColor = lblFileName.BackColor;

			// Dateiname-Label an Text anpassen auf richtige Höhe
			lblFileName.AutoSize = true;
			// The label is measured once with AutoSize on, then fixed at that height. This keeps
			// the single line of text at the height of the chosen font.
			int iHeight = lblFileName.Height;
			lblFileName.AutoSize = false;
			lblFileName.Height = iHeight;

			// Dock des Info-Panel je nach Positionierung
			if (Settings.View.FullScreenInfo.Position == Settings.FullScreenInfoPos.Bottom) {
				pnlInfo.Dock = DockStyle.Bottom;
			} else {
				pnlInfo.Dock = DockStyle.Top;
			}

			// Textausrichtung einstellen
			if (Settings.View.FullScreenInfo.TextAlign == Settings.TextAlign.Left) {
				lblFileName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			} else if (Settings.View.FullScreenInfo.TextAlign == Settings.TextAlign.Right) {
				lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			} else {
				lblFileName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			}

			// Höhe des Info-Panel festlegen
			pnlInfo.Height = lblFileName.Height + 3;

			// Dateiliste neu einlesen
			RefreshFileList(pubCurrentFile);

		}

		/// <summary>
		/// Restores the system cursor, because Cursor.Hide calls are counted and would otherwise
		/// outlive the form. It also hands the selected file name back through pubCurrentFile.
		/// </summary>
		private void formFull_FormClosing(object sender, FormClosingEventArgs e) {

			// Ggf. angezeigtes Bild freigeben
			ClearPicture();

			// Cursor nicht im VollbildModus sichtbar? Wiederherstellen!
			if (!bCursorVisible) Cursor.Show();

			// Einstellungen für Info-Bereich sichern
			Settings.View.FullScreenInfo.Visible = pnlInfo.Visible;

			// Ausgewählte Datei merken
			pubCurrentFile = HlpMain.GetFirstSelFileByListView(lvFiles);

		}

		/// <summary>
		/// KeyPreview is on, so this runs before the hidden list sees the key. Arrow and page keys
		/// are only marked handled in the Ctrl branch, so without Ctrl they still reach the list
		/// and change the picture.
		/// </summary>
		private void formFull_KeyDown(object sender, KeyEventArgs e) {
			// The test is for Ctrl alone. Ctrl+Shift or Ctrl+Alt match no branch here.
			if (ModifierKeys == Keys.Control) {
				// Verschiebung
				if (e.KeyCode == Keys.Down) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					// The AutoScrollPosition getter returns negative offsets, but the setter
					// expects positive ones, hence Math.Abs. The setter clamps values past either
					// end, so stepping 25 pixels beyond the edge is harmless.
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y) + 25;
					ptScrollPos.X = Math.Abs(ptScrollPos.X);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.Up) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y) - 25;
					ptScrollPos.X = Math.Abs(ptScrollPos.X);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.PageDown) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					// Scrolls by a whole image height. When this overshoots, it lands at the
					// bottom edge.
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y) + picImage.Height;
					ptScrollPos.X = Math.Abs(ptScrollPos.X);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.PageUp) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					// Ctrl+PageUp jumps straight to the top rather than one page up.
					ptScrollPos.Y = 0;
					ptScrollPos.X = Math.Abs(ptScrollPos.X);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.Right) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					ptScrollPos.X = Math.Abs(ptScrollPos.X) + 25;
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.Left) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					ptScrollPos.X = Math.Abs(ptScrollPos.X) - 25;
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.Home) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					ptScrollPos.X = 0;
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else if (e.KeyCode == Keys.End) {
					Point ptScrollPos = pnlImgArea.AutoScrollPosition;
					// Ctrl+End adds the full image width. The clamp in the setter turns this into
					// "scroll to the right edge".
					ptScrollPos.X = Math.Abs(ptScrollPos.X) + picImage.Width;
					ptScrollPos.Y = Math.Abs(ptScrollPos.Y);
					pnlImgArea.AutoScrollPosition = ptScrollPos;
					e.Handled = true;
				} else {
					// Aktion
					switch (e.KeyCode) {
						case Keys.C:
							EditCopyTo();
							break;
						case Keys.M:
							EditMoveTo();
							break;
						case Keys.N:
							EditRename();
							break;
						case Keys.L:
							Fnc.RotateFlipPicture(picImage, System.Drawing.RotateFlipType.Rotate270FlipNone);
							break;
						case Keys.R:
							Fnc.RotateFlipPicture(picImage, System.Drawing.RotateFlipType.Rotate90FlipNone);
							break;
						case Keys.H:
							Fnc.RotateFlipPicture(picImage, System.Drawing.RotateFlipType.RotateNoneFlipX);
							break;
						case Keys.V:
							// Rotate180FlipX gives the same result as a vertical mirror
							// (RotateNoneFlipY).
							Fnc.RotateFlipPicture(picImage, System.Drawing.RotateFlipType.Rotate180FlipX);
							break;
					}
				}
			} else if (ModifierKeys == Keys.Shift) {
				// Shift-Taste => Schließen
				if (e.KeyCode == Keys.ShiftKey) {
					// Closes only when the Shift key itself goes down with no other modifier.
					Close();
				}
			} else {
				// Keys pressed with Alt or any other modifier mix are ignored.
				if (ModifierKeys == Keys.None) {
					// Aktion
					switch (e.KeyCode) {
						case Keys.Escape:
						case Keys.Space:
						case Keys.F11:
							// Vollbild/Normal
							Close();
							break;
						case Keys.F12:
							// Zufälliges Bild
							HlpMain.SelectRandomImage(lvFiles);
							break;
						case Keys.Delete:
							EditDelete();
							break;
						case Keys.F2:
							Settings.View.FullImageSizeMode = Settings.ImageSizeMode.Auto;
							// An empty name makes ShowPicture reload the selected file, so the new
							// size mode takes effect at once.
							ShowPicture("");
							break;
						case Keys.F3:
							Settings.View.FullImageSizeMode = Settings.ImageSizeMode.Original;
							ShowPicture("");
							break;
						case Keys.F4:
							Settings.View.FullImageSizeMode = Settings.ImageSizeMode.Window;
							ShowPicture("");
							break;
						case Keys.F10:
							pnlInfo.Visible = !pnlInfo.Visible;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Every selection change loads the picture, including changes made by RefreshFileList and
		/// the wrap logic.
		/// </summary>
		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e) {
			ShowPicture("");
		}

		/// <summary>
		/// A null argument keeps the current selection by name, falling back to its old index. An
		/// empty string selects the first item. Any other name is selected if present, otherwise
		/// index 0.
		/// </summary>
		private void RefreshFileList(string sSelectFileName) {

			// Ausgewähltes Bild merken
			int iSelectedIndex = 0;
			// The old index is only captured when null is passed. For a given name that is no
			// longer present, the fallback is therefore index 0.
			if (sSelectFileName == null && lvFiles.SelectedItems.Count == 1) {
				sSelectFileName = lvFiles.SelectedItems[0].Text;
				iSelectedIndex = lvFiles.SelectedItems[0].Index;
			}

			// Cursor auf Warten setzen
			Cursor = Cursors.WaitCursor;

			// ListView löschen und Update temporär aussetzen
			lvFiles.BeginUpdate();
			// If reading the folder fails, the early return still runs the finally block. The list
			// is then left empty, and no picture is selected.
			lvFiles.Items.Clear();

			try {

				// Verzeichnis auswerten
				System.IO.DirectoryInfo objDirInfo = new System.IO.DirectoryInfo(pubCurrentDir);
				System.IO.FileInfo[] objFiles;

				try {
					objFiles = objDirInfo.GetFiles("*", System.IO.SearchOption.TopDirectoryOnly);
				} catch {
					// Fehler beim Lesen des aktuellen Verzeichnis => Abbruch
					return;
				}

				// Dateien auflisten (mit Endung)
				foreach (System.IO.FileInfo objFile in objFiles) {
					
					// Versteckte Dateien unterdrücken?
					if (!Settings.View.ShowHiddenFiles && ((objFile.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)) continue;
					
					// Dateitype darstellen?
					if (Fnc.IndexOfString(Settings.View.AllowedExtensions, "|" + Fnc.StrMid(objFile.Extension, 1).ToLower() + "|") == -1) continue;

					// Dateiname übernehmen
					System.Windows.Forms.ListViewItem objListViewItem = new System.Windows.Forms.ListViewItem(objFile.Name);
					lvFiles.Items.Add(objListViewItem);

					// Nachrichten verarbeiten
					Application.DoEvents();

				}

			} finally {

				// Update wieder erlauben
				lvFiles.EndUpdate();

				// Spaltenbreite
				colFileName.Width = lvFiles.ClientSize.Width;

				// Auswahl wiederherstellen
				if (lvFiles.Items.Count > 0) {
					// The fallback index is clamped to the new item count. Example: deleting the
					// last of 5 files leaves old index 4, which becomes 3.
					if (sSelectFileName != "") {
						// Datei nicht mehr vorhanden => Eintrag an der alten Position auswählen
						if (!HlpMain.SelectListViewItemByText(lvFiles, sSelectFileName, true)) {
							if (iSelectedIndex < 0) iSelectedIndex = 0;
							if (iSelectedIndex >= lvFiles.Items.Count) iSelectedIndex = lvFiles.Items.Count - 1;
							lvFiles.Items[iSelectedIndex].Selected = true;
							lvFiles.Items[iSelectedIndex].Focused = true;
							lvFiles.Items[iSelectedIndex].EnsureVisible();
							lvFiles.Focus();
						}
					} else {
						// Ersten Eintrag auswählen
						lvFiles.Items[0].Selected = true;
						lvFiles.Items[0].Focused = true;
						lvFiles.Items[0].EnsureVisible();
						lvFiles.Focus();
					}
				}

				// Cursor zurücksetzen
				Cursor = Cursors.Default;

			}
		}

		/// <summary>
		/// An empty or null name means "the single selected item in pubCurrentDir". With no single
		/// selection it returns before the current picture is cleared.
		/// </summary>
		private void ShowPicture(string sFileName) {

			try {

				// Filename
				if (sFileName == null) sFileName = "";
				// The early return below still runs the finally block, which updates the label for
				// whatever image is still shown.
				if (sFileName == "") {
					// Dateinamen ermitteln
					if (lvFiles.SelectedItems.Count != 1) return;
					sFileName = Fnc.AddPathSlash(pubCurrentDir) + lvFiles.SelectedItems[0].Text;
				}

				// Picture freigeben
				ClearPicture();

				// Any load failure, such as a non-image or a locked file, is swallowed here. It
				// shows up only as the error text in the label, because picImage.Image stays null.
				try {

					// Bild laden
					System.Drawing.Image objImage = System.Drawing.Image.FromFile(sFileName);

					// Anzeigemodus
					switch (Settings.View.FullImageSizeMode) {
						case Settings.ImageSizeMode.Original:
							// Originalgröße
							picImage.Dock = DockStyle.None;
							// AutoSize lets the box grow to the image, so the panel's scrollbars
							// and the Ctrl scroll keys apply. The cursor is shown here for that
							// reason.
							picImage.SizeMode = PictureBoxSizeMode.AutoSize;
							Fnc.PaintPictureUnbuffered(picImage);

							// Cursor wieder anzeigen
							if (!bCursorVisible) {
								Cursor.Show();
								bCursorVisible = true;
							}
							break;

						case Settings.ImageSizeMode.Window:
							// Anpassung auf Fenster
							picImage.Dock = DockStyle.Fill;
							// In Window mode the image is always zoomed to fit, both up and down.
							picImage.SizeMode = PictureBoxSizeMode.Zoom;

							// Cursor ggf. ausblenden
							if (Settings.View.HideCursorFullScreen && bCursorVisible) {
								Cursor.Hide();
								bCursorVisible = false;
							}
							break;

						// Auto mode. Dock must be set to Fill before the comparison, so that
						// picImage reports the panel's client size. An image larger than the panel
						// in either direction is scaled down, and a smaller one is centred at its
						// own size.
						default:
							// Fenstergröße anpassen?
							picImage.Dock = DockStyle.Fill;

							// Falls das Bild größer als das Fenster ist, verkleinern, sonst zentriert darstellen
							if (objImage.Width > picImage.Width || objImage.Height > picImage.Height) {
								picImage.SizeMode = PictureBoxSizeMode.Zoom;
							} else {
								picImage.SizeMode = PictureBoxSizeMode.CenterImage;
							}

							// Cursor ggf. ausblenden
							if (Settings.View.HideCursorFullScreen && bCursorVisible) {
								Cursor.Hide();
								bCursorVisible = false;
							}
							break;
					}

					// Bild anzeigen
					picImage.Image = objImage;

				} catch {

					// Fehler

				}

			} finally {

				// Dateiname im Label anzeigen
				if (picImage.Image != null) {
					if (Settings.View.FullScreenInfo.FullPath) {
						lblFileName.Text = sFileName;
					} else {
						lblFileName.Text = Fnc.GetFileName(sFileName);
					}
				} else {
					lblFileName.Text = Lang.GetStr("Main.StatePicError", "Das Bild \"{0}\"kann nicht angezeigt werden.", sFileName);
					sFileName = "";
				}
				lblFileName.Refresh();

			}
		}

		/// <summary>
		/// Image.FromFile keeps the file open until the image is disposed. It must be released
		/// before the file is renamed, moved or deleted.
		/// </summary>
		private void ClearPicture() {
			// Ggf. angezeigtes Bild freigeben
			if (picImage.Image != null) {
				picImage.Image.Dispose();
				picImage.Image = null;
			}
		}

		/// <summary>
		/// Renames only the base name. The original extension is always kept, and the user is asked
		/// again while the target name exists.
		/// </summary>
		private void EditRename() {

			// Dateiname ermitteln
			string sFileName = HlpMain.GetFirstSelFileByListView(lvFiles);
			string sExtension = System.IO.Path.GetExtension(sFileName);
			string sFileNameOnly = Fnc.StrLeft(sFileName, sFileName.Length - sExtension.Length);
			string sFilePath = Fnc.AddPathSlash(pubCurrentDir);

			// Nur wenn Datei existiert, ggf. umbenennen
			if (!System.IO.File.Exists(sFilePath + sFileNameOnly + sExtension)) return;

			// Cursor wieder anzeigen
			bool bOldCursorVisible = bCursorVisible;
			// Dialogs need a visible cursor. The finally block hides it again only if it was
			// hidden on entry.
			if (!bCursorVisible) {
				Cursor.Show();
				bCursorVisible = true;
			}

			// Eingabedialog initialisieren
			formInputDlg objDialog = new formInputDlg();
			try {
				objDialog.Text = Lang.GetStr("Main.DlgRenameTitle", "Datei umbenennen");
				objDialog.txtInput.Text = sFileNameOnly;
				objDialog.lblInput.Text = Lang.GetStr("Main.DlgRenameText", "Geben Sie den neuen Namen für die Datei \"{0}\" an:", sFileNameOnly);

				// Vailidierung
				objDialog.pubMatchDescription = Lang.GetStr("Main.MsgRenameInvalidChars", "Der Dateiname enthält ungültige Zeichen.");
				string sRegEx = "";
				foreach (char chrInValidFilenameChar in System.IO.Path.GetInvalidFileNameChars()) {
					// Builds a regex escape per invalid character as two hex digits. Example: 0x09
					// gives "0"+"9", so "\x09". 0x3C gives "03C", cut to "3C", so "\x3C". The
					// class then rejects any of these characters.
					sRegEx += "\\x" + Fnc.StrRight("0" + System.Convert.ToByte(chrInValidFilenameChar).ToString("X"), 2);
				}
				// The + also rejects an empty input.
				sRegEx = "^[^" + sRegEx + "]+$";
				objDialog.pubMatchRegEx = sRegEx;

				// Neuen Dateinamen ermitteln
				string sNewFileName;
				bool bRetry;
				do {

					// Mit Standarddialog ausführen
					sNewFileName = "";
					bRetry = false;
					// Leaving with Cancel keeps sNewFileName empty, which aborts the rename below.
					if (objDialog.ShowDialog() == DialogResult.OK) {
						// Neuen Dateinamen ermitteln und ggf. Extension weglassen
						sNewFileName = objDialog.txtInput.Text.Trim();
						// A typed extension is stripped so it is not doubled. Example: "beach.JPG"
						// with the extension ".jpg" gives "beach".
						if (sNewFileName.EndsWith(sExtension, StringComparison.CurrentCultureIgnoreCase)) {
							sNewFileName = Fnc.StrLeft(sNewFileName, sNewFileName.Length - sExtension.Length);
						}

						//  Prüfen ob Zieldatei schon existiert? Dann neuen Dateinamen eingeben lassen
						if (System.IO.File.Exists(sFilePath + sNewFileName + sExtension)) {

							// Datei existiert bereits
							if (MessageBox.Show(Lang.GetStr("Main.MsgRenameExistsText", "Eine Datei mit dem Namen \"{0}\" existiert bereits.\\w\\wBitte geben Sie einen anderen Namen für die Datei an.", sNewFileName + sExtension),
									Lang.GetStr("Main.DlgRenameTitle", "Datei umbenennen"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
								// Nein => Abbruch
								return;
							} else {
								// Neuen Dateinamen angeben lassen
								bRetry = true;
							}
						}
					}

				} while (bRetry);
				// The file is only touched after a non-empty, non-colliding name has been
				// accepted.
				if (sNewFileName == "") return;

				// Umbenennen ausführen
				try {

					// Image freigeben, sonst wird das Umbenennen verhindert
					ClearPicture();

					// Umbenennen
					Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(sFilePath + sFileName, sNewFileName + sExtension);

					// Verzeichnisliste neu einlesen
					RefreshFileList(sNewFileName + sExtension);

					// Flag setzen, daß sich die Dateiliste geändert hat
					pubFileListChanged = true;

				} catch (Exception ex) {

					// Fehler melden
					MessageBox.Show(Lang.GetStr("Main.MsgRenameErrorText", "Die Datei \"{0}\" konnte nicht umbenannt werden.", sFileName) + "\r\n\r\n" + ex.Message,
						Lang.GetStr("Main.DlgRenameErrorTitle", "Datei umbenennen"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

					// Verzeichnisliste neu einlesen
					RefreshFileList(null);

				}

			} finally {
				// Cursor wieder zurücksetzen
				if (!bOldCursorVisible && bCursorVisible) {
					Cursor.Hide();
					bCursorVisible = false;
				}

				// Eingabedialog freigeben
				objDialog.Dispose();
			}

		}

		/// <summary>
		/// Copies the selected file into a chosen folder. The folder is remembered in
		/// RecentFileOpFolder. The current list is not refreshed, since the source folder does not
		/// change.
		/// </summary>
		private void EditCopyTo() {

			// Dateiname ermitteln
			string sFileName = HlpMain.GetFirstSelFileByListView(lvFiles);
			string sFilePath = Fnc.AddPathSlash(pubCurrentDir) + sFileName;

			// Nur wenn Datei existiert, ggf. kopieren
			if (!System.IO.File.Exists(sFilePath)) return;

			// Cursor wieder anzeigen
			bool bOldCursorVisible = bCursorVisible;
			if (!bCursorVisible) {
				Cursor.Show();
				bCursorVisible = true;
			}

			try {
				// Ordner auswählen
				HlpMain.pubFolderBrowserDialog.Description = Lang.GetStr("Main.DlgCopyToTitle", "Datei kopieren") + "\r\n\r\n" + Lang.GetStr("Main.DlgFileTargetText", "Wählen Sie bitte den Zielordner für die Bilddatei aus.");
				HlpMain.pubFolderBrowserDialog.SelectedPath = Settings.General.RecentFileOpFolder;
				// The folder dialog is shared through HlpMain, so its description and start path
				// are set fresh on every use.
				if (HlpMain.pubFolderBrowserDialog.ShowDialog() != DialogResult.OK) return; // Nein => Abbruch
				if (!System.IO.Directory.Exists(HlpMain.pubFolderBrowserDialog.SelectedPath)) return;
				Settings.General.RecentFileOpFolder = HlpMain.pubFolderBrowserDialog.SelectedPath;

				// Zieldatei
				string sTargetFilePath = Fnc.AddPathSlash(HlpMain.pubFolderBrowserDialog.SelectedPath) + HlpMain.GetFirstSelFileByListView(lvFiles);

				// Prüfen, ob Ziel bereits existiert => Bestätigung für Überschreiben anfordern
				if (System.IO.File.Exists(sTargetFilePath)) {
					if (MessageBox.Show(Lang.GetStr("Main.MsgOvrExistingFileText", "Die Datei \"{0}\" existiert bereits.\\wSoll die Datei überschrieben werden?", sFileName),
							Lang.GetStr("Main.MsgOvrExistingFileTitle", "Datei existiert bereits"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
						return;
					}
				}
				
				// Kopieren
				try {
					// Overwrite is true only because an existing target was confirmed with Yes
					// just above.
					System.IO.File.Copy(sFilePath, sTargetFilePath, true);
				} catch (Exception ex) {
					// Kopieren Fehlgeschlagen => Fehler anzeigen
					MessageBox.Show(Lang.GetStr("Main.MsgCopyErrorText", "Die Datei \"{0}\" konnte nicht kopiert werden.", sFileName) + "\r\n\r\n" + ex.Message,
						Lang.GetStr("Main.MsgCopyErrorTitle", "Datei kopieren"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

			} finally {

				// Cursor wieder zurücksetzen
				if (!bOldCursorVisible && bCursorVisible) {
					Cursor.Hide();
					bCursorVisible = false;
				}

			}

		}

		/// <summary>
		/// The finally block always re-reads the list and sets the changed flag, even after a
		/// cancel. The form closes when the folder is left empty.
		/// </summary>
		private void EditMoveTo() {

			// Dateiname ermitteln
			string sFileName = HlpMain.GetFirstSelFileByListView(lvFiles);
			string sFilePath = Fnc.AddPathSlash(pubCurrentDir) + sFileName;

			// Nur wenn Datei existiert, ggf. verschieben
			if (!System.IO.File.Exists(sFilePath)) return;

			// Cursor wieder anzeigen
			bool bOldCursorVisible = bCursorVisible;
			if (!bCursorVisible) {
				Cursor.Show();
				bCursorVisible = true;
			}

			try {
				// Ordner auswählen
				HlpMain.pubFolderBrowserDialog.Description = Lang.GetStr("Main.DlgMoveToTitle", "Datei verschieben") + "\r\n\r\n" + Lang.GetStr("Main.DlgFileTargetText", "Wählen Sie bitte den Zielordner für die Bilddatei aus.");
				HlpMain.pubFolderBrowserDialog.SelectedPath = Settings.General.RecentFileOpFolder;
				if (HlpMain.pubFolderBrowserDialog.ShowDialog() != DialogResult.OK) return; // Nein => Abbruch
				if (!System.IO.Directory.Exists(HlpMain.pubFolderBrowserDialog.SelectedPath)) return;
				Settings.General.RecentFileOpFolder = HlpMain.pubFolderBrowserDialog.SelectedPath;

				// Zieldatei
				string sTargetFilePath = Fnc.AddPathSlash(HlpMain.pubFolderBrowserDialog.SelectedPath) + HlpMain.GetFirstSelFileByListView(lvFiles);

				// Prüfen, ob Ziel bereits existiert => Bestätigung für Überschreiben anfordern
				if (System.IO.File.Exists(sTargetFilePath)) {
					if (MessageBox.Show(Lang.GetStr("Main.MsgOvrExistingFileText", "Die Datei \"{0}\" existiert bereits.\\wSoll die Datei überschrieben werden?", sFileName),
							Lang.GetStr("Main.MsgOvrExistingFileTitle", "Datei existiert bereits"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
						return;
					}
				}

				// Verschieben
				try {

					// Image freigeben, sonst wird das Verschieben verhindert
					ClearPicture();

					// Verschieben
					Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(sFilePath, sTargetFilePath, true);

				} catch (Exception ex) {

					// Verschieben Fehlgeschlagen => Fehler anzeigen
					MessageBox.Show(Lang.GetStr("Main.MsgMoveErrorText", "Die Datei \"{0}\" konnte nicht kopiert werden.", sFileName) + "\r\n\r\n" + ex.Message,
						Lang.GetStr("Main.MsgMoveErrorTitle", "Datei verschieben"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

					// Verzeichnisliste neu einlesen
					RefreshFileList(null);

				}

			} finally {

				// Verzeichnisliste neu einlesen
				RefreshFileList(null);

				// Flag setzen, daß sich die Dateiliste geändert hat
				pubFileListChanged = true;

				// Cursor wieder zurücksetzen
				if (!bOldCursorVisible && bCursorVisible) {
					Cursor.Hide();
					bCursorVisible = false;
				}

				// Schließen?
				if (lvFiles.Items.Count == 0) Close();

			}

		}

		/// <summary>
		/// Files go to the recycle bin, not deleted permanently. Like a move, this re-reads the
		/// list and closes the form on an empty folder.
		/// </summary>
		private void EditDelete() {

			// Dateiname ermitteln
			string sFileName = HlpMain.GetFirstSelFileByListView(lvFiles);
			string sFilePath = Fnc.AddPathSlash(pubCurrentDir) + sFileName;

			// Nur wenn Datei existiert, ggf. löschen
			if (!System.IO.File.Exists(sFilePath)) return;

			// Cursor wieder anzeigen
			bool bOldCursorVisible = bCursorVisible;
			if (!bCursorVisible) {
				Cursor.Show();
				bCursorVisible = true;
			}

			try {

				// Ggf. Bestätigung anfordern
				if (Settings.General.WarnOnDelete) {
					if (MessageBox.Show(Lang.GetStr("Main.MsgDeleteText", "Soll die Datei \"{0}\" gelöscht werden?", sFileName),
						Lang.GetStr("Main.MsgDeleteTitle", "Datei löschen"), MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question) != DialogResult.Yes) return;
				}

				// Datei löschen
				ClearPicture();

				try {
					// OnlyErrorDialogs can show a shell error dialog of its own before the
					// exception reaches the catch below.
					Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(sFilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
				} catch (Exception ex) {
					// Löschen fehlgeschlagen => Fehler anzeigen
					MessageBox.Show(Lang.GetStr("Main.MsgDeleteErrorText", "Die Datei \"{0}\" konnte nicht gelöscht werden.", sFileName) + "\r\n\r\n" + ex.Message,
						Lang.GetStr("Main.MsgDeleteErrorTitle", "Datei kann nicht gelöscht werden"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}

			} finally {

				// Verzeichnisliste neu einlesen
				RefreshFileList(null);

				// Flag setzen, daß sich die Dateiliste geändert hat
				pubFileListChanged = true;

				// Cursor wieder zurücksetzen
				if (!bOldCursorVisible && bCursorVisible) {
					Cursor.Hide();
					bCursorVisible = false;
				}

				// Schließen?
				if (lvFiles.Items.Count == 0) Close();

			}

		}

		/// <summary>
		/// Handles only the wrap-around and multi-step paging. Ordinary single steps are left to
		/// the list's own key handling.
		/// </summary>
		private void lvFiles_KeyDown(object sender, KeyEventArgs e) {
			int iSelIndex = -1;
			if (e.KeyCode == Keys.Up) {

				// [Cursor Up] => Eine Zeile nach oben springen

				// Nur, wenn mehr als 1 Bild angezeigt wird
				if (lvFiles.Items.Count < 2) return;

				// Nur, wenn die Option aktiv ist
				if (!Settings.General.CursorUpDownWrap) return;

				// Nur, wenn nur ein Eintrag selektiert ist
				if (lvFiles.SelectedIndices.Count != 1) return;

				// Wenn am Anfang der Liste angelangt: Auf letzten Eintrag springen
				iSelIndex = lvFiles.SelectedIndices[0];
				// The wrap applies only at the ends. Elsewhere Up is left unhandled so the list
				// moves one item.
				if (iSelIndex == 0) {
					iSelIndex = lvFiles.Items.Count - 1;
					lvFiles.Items[iSelIndex].Selected = true;
					lvFiles.Items[iSelIndex].Focused = true;
					lvFiles.Items[iSelIndex].EnsureVisible();
					e.Handled = true;
				}

			} else if (e.KeyCode == Keys.Down) {

				// [Cursor Down] => Eine Zeile nach unten springen

				// Nur, wenn mehr als 1 Bild angezeigt wird
				if (lvFiles.Items.Count < 2) return;

				// Nur, wenn die Option aktiv ist
				if (!Settings.General.CursorUpDownWrap) return;

				// Nur, wenn nur ein Eintrag selektiert ist
				if (lvFiles.SelectedIndices.Count != 1) return;

				// Wenn am Ende der Liste angelangt: Auf ersten Eintrag springen
				iSelIndex = lvFiles.SelectedIndices[0];
				if (iSelIndex == lvFiles.Items.Count - 1) {
					iSelIndex = 0;
					lvFiles.Items[iSelIndex].Selected = true;
					lvFiles.Items[iSelIndex].Focused = true;
					lvFiles.Items[iSelIndex].EnsureVisible();
					e.Handled = true;
				}

			} else if (e.KeyCode == Keys.PageUp) {

				// [Bild auf] => Vorherige Seite anzeigen

				// Nur, wenn die Option nicht auf "bis zum Anfang" gesetzt ist
				if (Settings.General.PageUpDownItemCount < 1) return;

				// Nur, wenn mehr als 1 Bild angezeigt wird
				if (lvFiles.Items.Count < 2) return;

				// Nur, wenn nur ein Eintrag selektiert ist
				if (lvFiles.SelectedIndices.Count != 1) return;

				// Neuen Index bestimmen
				iSelIndex = lvFiles.SelectedIndices[0];
				// Steps back by the configured count and clamps at 0. Example: index 1 with a
				// count of 3 gives -2, which becomes 0. Only at index 0 itself does the wrap jump
				// to the end.
				if (Settings.General.PageUpDownWrap && iSelIndex == 0) {
					// Auf das letzte Bild springen
					iSelIndex = lvFiles.Items.Count - 1;
				} else {
					// Gehe x Bilder zurück
					iSelIndex = iSelIndex - Settings.General.PageUpDownItemCount;
				}

				// Wenn außerhalb des erlaubten Bereichs => Begrenzen
				if (iSelIndex < 0) iSelIndex = 0;
				if (iSelIndex > lvFiles.Items.Count - 1) iSelIndex = lvFiles.Items.Count - 1;

				// Eintrag auswählen
				lvFiles.Items[iSelIndex].Selected = true;
				lvFiles.Items[iSelIndex].Focused = true;
				lvFiles.Items[iSelIndex].EnsureVisible();
				e.Handled = true;

			} else if (e.KeyCode == Keys.PageDown) {

				// [Bild ab] => Nächste Seite anzeigen

				// Nur, wenn die Option nicht auf "bis zum Ende" gesetzt ist
				if (Settings.General.PageUpDownItemCount < 1) return;

				// Nur, wenn mehr als 1 Bild angezeigt wird
				if (lvFiles.Items.Count < 2) return;

				// Nur, wenn nur ein Eintrag selektiert ist
				if (lvFiles.SelectedIndices.Count != 1) return;

				// Neuen Index bestimmen
				iSelIndex = lvFiles.SelectedIndices[0];
				// Mirrors PageUp. Example: with 10 items, index 8 plus a count of 3 gives 11,
				// which is clamped to 9. Only at 9 does the wrap jump to 0.
				if (Settings.General.PageUpDownWrap && iSelIndex == lvFiles.Items.Count - 1) {
					// Auf das erste Bild springen
					iSelIndex = 0;
				} else {
					// Gehe x Bilder vor
					iSelIndex = iSelIndex + Settings.General.PageUpDownItemCount;
				}

				// Wenn außerhalb des erlaubten Bereichs => Begrenzen
				if (iSelIndex < 0) iSelIndex = 0;
				if (iSelIndex > lvFiles.Items.Count - 1) iSelIndex = lvFiles.Items.Count - 1;

				// Eintrag auswählen
				lvFiles.Items[iSelIndex].Selected = true;
				lvFiles.Items[iSelIndex].Focused = true;
				lvFiles.Items[iSelIndex].EnsureVisible();
				e.Handled = true;

			}
		}

	}

}
