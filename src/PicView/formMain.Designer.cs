using System.Drawing;
using System.Windows.Forms;

namespace PicView
{
	partial class formMain
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
			this.scMainV = new System.Windows.Forms.SplitContainer();
			this.scMainH = new System.Windows.Forms.SplitContainer();
			this.tvDirs = new System.Windows.Forms.TreeView();
			this.cmbDrives = new System.Windows.Forms.ComboBox();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.colFileName = new System.Windows.Forms.ColumnHeader();
			this.pnlImgArea = new System.Windows.Forms.Panel();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.ilMain = new System.Windows.Forms.ImageList(this.components);
			this.ssMain = new System.Windows.Forms.StatusStrip();
			this.tsstFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenMyPictures = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileAppView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileAppEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileOpenWith = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditRename = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditCopyTo = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditMoveTo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSizeAuto = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSizeOriginal = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSizeWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSizeFullScreen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewRotate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewRotateR = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewRotateL = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewFlip = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewFlipH = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewFlipV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewRandom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuViewToolBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewNavBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewStatusBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasSendAsAttachment = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasDesktopWallpaper = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasDesktopWallpaperCentered = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasDesktopWallpaperTiled = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtrasDesktopWallpaperStretched = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExtrasSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpEMail = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpDonate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tbMain = new System.Windows.Forms.ToolStrip();
			this.tbFileOpenFolder = new System.Windows.Forms.ToolStripButton();
			this.tbFileOpenMyPictures = new System.Windows.Forms.ToolStripButton();
			this.tbFileProperties = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbEditCopy = new System.Windows.Forms.ToolStripButton();
			this.tbEditCopyTo = new System.Windows.Forms.ToolStripButton();
			this.tbEditMoveTo = new System.Windows.Forms.ToolStripButton();
			this.tbEditDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.tbViewSizeAuto = new System.Windows.Forms.ToolStripButton();
			this.tbViewSizeOriginal = new System.Windows.Forms.ToolStripButton();
			this.tbViewSizeWindow = new System.Windows.Forms.ToolStripButton();
			this.tbViewSizeFullScreen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbViewRotateL = new System.Windows.Forms.ToolStripButton();
			this.tbViewRotateR = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tbViewFlipH = new System.Windows.Forms.ToolStripButton();
			this.tbViewFlipV = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tbViewRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tbNavFirst = new System.Windows.Forms.ToolStripButton();
			this.tbNavPrev = new System.Windows.Forms.ToolStripButton();
			this.tbNavNext = new System.Windows.Forms.ToolStripButton();
			this.tbNavLast = new System.Windows.Forms.ToolStripButton();
			this.dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.scMainV.Panel1.SuspendLayout();
			this.scMainV.Panel2.SuspendLayout();
			this.scMainV.SuspendLayout();
			this.scMainH.Panel1.SuspendLayout();
			this.scMainH.Panel2.SuspendLayout();
			this.scMainH.SuspendLayout();
			this.pnlImgArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.ssMain.SuspendLayout();
			this.mnuMain.SuspendLayout();
			this.tbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// scMainV
			// 
			this.scMainV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMainV.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMainV.Location = new System.Drawing.Point(0, 49);
			this.scMainV.Name = "scMainV";
			// 
			// scMainV.Panel1
			// 
			this.scMainV.Panel1.Controls.Add(this.scMainH);
			// 
			// scMainV.Panel2
			// 
			this.scMainV.Panel2.Controls.Add(this.pnlImgArea);
			this.scMainV.Size = new System.Drawing.Size(751, 431);
			this.scMainV.SplitterDistance = 242;
			this.scMainV.TabIndex = 0;
			this.scMainV.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMainV_SplitterMoved);
			// 
			// scMainH
			// 
			this.scMainH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scMainH.Location = new System.Drawing.Point(0, 0);
			this.scMainH.Name = "scMainH";
			this.scMainH.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scMainH.Panel1
			// 
			this.scMainH.Panel1.Controls.Add(this.tvDirs);
			this.scMainH.Panel1.Controls.Add(this.cmbDrives);
			// 
			// scMainH.Panel2
			// 
			this.scMainH.Panel2.Controls.Add(this.lvFiles);
			this.scMainH.Size = new System.Drawing.Size(242, 431);
			this.scMainH.SplitterDistance = 201;
			this.scMainH.TabIndex = 0;
			this.scMainH.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.scMainH_SplitterMoved);
			// 
			// tvDirs
			// 
			this.tvDirs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvDirs.HideSelection = false;
			this.tvDirs.Indent = 17;
			this.tvDirs.Location = new System.Drawing.Point(0, 21);
			this.tvDirs.Name = "tvDirs";
			this.tvDirs.Size = new System.Drawing.Size(242, 180);
			this.tvDirs.TabIndex = 0;
			this.tvDirs.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvDirs_BeforeExpand);
			this.tvDirs.Enter += new System.EventHandler(this.tvDirs_Enter);
			this.tvDirs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDirs_AfterSelect);
			// 
			// cmbDrives
			// 
			this.cmbDrives.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDrives.FormattingEnabled = true;
			this.cmbDrives.Location = new System.Drawing.Point(0, 0);
			this.cmbDrives.MaxDropDownItems = 16;
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new System.Drawing.Size(242, 21);
			this.cmbDrives.TabIndex = 1;
			this.cmbDrives.SelectedIndexChanged += new System.EventHandler(this.cmbDrives_SelectedIndexChanged);
			// 
			// lvFiles
			// 
			this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName});
			this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvFiles.HideSelection = false;
			this.lvFiles.Location = new System.Drawing.Point(0, 0);
			this.lvFiles.MultiSelect = false;
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.ShowItemToolTips = true;
			this.lvFiles.Size = new System.Drawing.Size(242, 226);
			this.lvFiles.TabIndex = 0;
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.Resize += new System.EventHandler(this.lvFiles_Resize);
			this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
			this.lvFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvFiles_KeyDown);
			// 
			// colFileName
			// 
			this.colFileName.Text = "Dateiname";
			this.colFileName.Width = 200;
			// 
			// pnlImgArea
			// 
			this.pnlImgArea.AutoScroll = true;
			this.pnlImgArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnlImgArea.Controls.Add(this.picImage);
			this.pnlImgArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlImgArea.Location = new System.Drawing.Point(0, 0);
			this.pnlImgArea.Name = "pnlImgArea";
			this.pnlImgArea.Size = new System.Drawing.Size(505, 431);
			this.pnlImgArea.TabIndex = 0;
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
			// ilMain
			// 
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			this.ilMain.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
			this.ilMain.Images.SetKeyName(0, "Drive.bmp");
			this.ilMain.Images.SetKeyName(1, "FolderClose.bmp");
			this.ilMain.Images.SetKeyName(2, "FolderOpen.bmp");
			this.ilMain.Images.SetKeyName(3, "Picture.bmp");
			this.ilMain.Images.SetKeyName(4, "PictureBitmap.bmp");
			this.ilMain.Images.SetKeyName(5, "PictureOther.bmp");
			// 
			// ssMain
			// 
			this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsstFileName});
			this.ssMain.Location = new System.Drawing.Point(0, 480);
			this.ssMain.Name = "ssMain";
			this.ssMain.Size = new System.Drawing.Size(751, 22);
			this.ssMain.TabIndex = 1;
			this.ssMain.Text = "statusStrip1";
			// 
			// tsstFileName
			// 
			this.tsstFileName.Name = "tsstFileName";
			this.tsstFileName.Size = new System.Drawing.Size(35, 17);
			this.tsstFileName.Text = "Bereit";
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView,
            this.mnuExtras,
            this.mnuHelp});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(751, 24);
			this.mnuMain.TabIndex = 2;
			this.mnuMain.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpenFolder,
            this.mnuFileOpenMyPictures,
            this.toolStripSeparator1,
            this.mnuFileAppView,
            this.mnuFileAppEdit,
            this.mnuFileOpenWith,
            this.toolStripSeparator11,
            this.mnuFileSaveAs,
            this.toolStripSeparator8,
            this.mnuFileProperties,
            this.toolStripMenuItem1,
            this.mnuFileExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(44, 20);
			this.mnuFile.Text = "&Datei";
			// 
			// mnuFileOpenFolder
			// 
			this.mnuFileOpenFolder.Image = global::PicView.Properties.Resources.OpenFolder;
			this.mnuFileOpenFolder.Name = "mnuFileOpenFolder";
			this.mnuFileOpenFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.mnuFileOpenFolder.Size = new System.Drawing.Size(268, 22);
			this.mnuFileOpenFolder.Text = "Ordner öffnen...";
			this.mnuFileOpenFolder.Click += new System.EventHandler(this.mnuFileOpenFolder_Click);
			// 
			// mnuFileOpenMyPictures
			// 
			this.mnuFileOpenMyPictures.Image = global::PicView.Properties.Resources.OpenMyPics;
			this.mnuFileOpenMyPictures.Name = "mnuFileOpenMyPictures";
			this.mnuFileOpenMyPictures.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.mnuFileOpenMyPictures.Size = new System.Drawing.Size(268, 22);
			this.mnuFileOpenMyPictures.Text = "Eigene Bilder öffnen";
			this.mnuFileOpenMyPictures.Click += new System.EventHandler(this.mnuFileOpenMyPictures_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(265, 6);
			// 
			// mnuFileAppView
			// 
			this.mnuFileAppView.Image = global::PicView.Properties.Resources.ExternalViewer;
			this.mnuFileAppView.Name = "mnuFileAppView";
			this.mnuFileAppView.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.V)));
			this.mnuFileAppView.Size = new System.Drawing.Size(268, 22);
			this.mnuFileAppView.Text = "Öffnen mit Bildbetrachter";
			this.mnuFileAppView.Click += new System.EventHandler(this.mnuFileAppView_Click);
			// 
			// mnuFileAppEdit
			// 
			this.mnuFileAppEdit.Image = global::PicView.Properties.Resources.ExternalEditor;
			this.mnuFileAppEdit.Name = "mnuFileAppEdit";
			this.mnuFileAppEdit.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.E)));
			this.mnuFileAppEdit.Size = new System.Drawing.Size(268, 22);
			this.mnuFileAppEdit.Text = "Öffnen mit Bildeditor";
			this.mnuFileAppEdit.Click += new System.EventHandler(this.mnuFileAppEdit_Click);
			// 
			// mnuFileOpenWith
			// 
			this.mnuFileOpenWith.Image = global::PicView.Properties.Resources.ExternalLink;
			this.mnuFileOpenWith.Name = "mnuFileOpenWith";
			this.mnuFileOpenWith.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.O)));
			this.mnuFileOpenWith.Size = new System.Drawing.Size(268, 22);
			this.mnuFileOpenWith.Text = "Öffnen mit...";
			this.mnuFileOpenWith.Click += new System.EventHandler(this.mnuFileOpenWith_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(265, 6);
			// 
			// mnuFileSaveAs
			// 
			this.mnuFileSaveAs.Image = global::PicView.Properties.Resources.Save;
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			this.mnuFileSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuFileSaveAs.Size = new System.Drawing.Size(268, 22);
			this.mnuFileSaveAs.Text = "Speichern unter...";
			this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(265, 6);
			// 
			// mnuFileProperties
			// 
			this.mnuFileProperties.Image = global::PicView.Properties.Resources.Properties;
			this.mnuFileProperties.Name = "mnuFileProperties";
			this.mnuFileProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.mnuFileProperties.Size = new System.Drawing.Size(268, 22);
			this.mnuFileProperties.Text = "Bildeigenschaften...";
			this.mnuFileProperties.Click += new System.EventHandler(this.mnuFileProperties_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(265, 6);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Image = global::PicView.Properties.Resources.Exit;
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.mnuFileExit.Size = new System.Drawing.Size(268, 22);
			this.mnuFileExit.Text = "Beenden";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditCopy,
            this.toolStripMenuItem3,
            this.mnuEditRename,
            this.mnuEditCopyTo,
            this.mnuEditMoveTo,
            this.toolStripMenuItem6,
            this.mnuEditDelete});
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(71, 20);
			this.mnuEdit.Text = "&Bearbeiten";
			// 
			// mnuEditCopy
			// 
			this.mnuEditCopy.Image = global::PicView.Properties.Resources.CopyImage;
			this.mnuEditCopy.Name = "mnuEditCopy";
			this.mnuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.C)));
			this.mnuEditCopy.Size = new System.Drawing.Size(252, 22);
			this.mnuEditCopy.Text = "Bild kopieren";
			this.mnuEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(249, 6);
			// 
			// mnuEditRename
			// 
			this.mnuEditRename.Image = global::PicView.Properties.Resources.Rename;
			this.mnuEditRename.Name = "mnuEditRename";
			this.mnuEditRename.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.mnuEditRename.Size = new System.Drawing.Size(252, 22);
			this.mnuEditRename.Text = "Datei umbenennen";
			this.mnuEditRename.Click += new System.EventHandler(this.mnuEditRename_Click);
			// 
			// mnuEditCopyTo
			// 
			this.mnuEditCopyTo.Image = global::PicView.Properties.Resources.Copy;
			this.mnuEditCopyTo.Name = "mnuEditCopyTo";
			this.mnuEditCopyTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.mnuEditCopyTo.Size = new System.Drawing.Size(252, 22);
			this.mnuEditCopyTo.Text = "Datei kopieren nach...";
			this.mnuEditCopyTo.Click += new System.EventHandler(this.mnuEditCopyTo_Click);
			// 
			// mnuEditMoveTo
			// 
			this.mnuEditMoveTo.Image = global::PicView.Properties.Resources.Move;
			this.mnuEditMoveTo.Name = "mnuEditMoveTo";
			this.mnuEditMoveTo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			this.mnuEditMoveTo.Size = new System.Drawing.Size(252, 22);
			this.mnuEditMoveTo.Text = "Datei verschieben nach...";
			this.mnuEditMoveTo.Click += new System.EventHandler(this.mnuEditMoveTo_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(249, 6);
			// 
			// mnuEditDelete
			// 
			this.mnuEditDelete.Image = global::PicView.Properties.Resources.Delete;
			this.mnuEditDelete.Name = "mnuEditDelete";
			this.mnuEditDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.mnuEditDelete.Size = new System.Drawing.Size(252, 22);
			this.mnuEditDelete.Text = "Datei löschen";
			this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewSizeAuto,
            this.mnuViewSizeOriginal,
            this.mnuViewSizeWindow,
            this.mnuViewSizeFullScreen,
            this.toolStripSeparator2,
            this.mnuViewRotate,
            this.mnuViewFlip,
            this.toolStripMenuItem2,
            this.mnuViewRefresh,
            this.toolStripSeparator9,
            this.mnuViewRandom,
            this.toolStripSeparator10,
            this.mnuViewToolBar,
            this.mnuViewNavBar,
            this.mnuViewStatusBar});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(54, 20);
			this.mnuView.Text = "&Ansicht";
			this.mnuView.DropDownOpening += new System.EventHandler(this.mnuView_DropDownOpening);
			// 
			// mnuViewSizeAuto
			// 
			this.mnuViewSizeAuto.Image = global::PicView.Properties.Resources.ArrowInOut;
			this.mnuViewSizeAuto.Name = "mnuViewSizeAuto";
			this.mnuViewSizeAuto.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.mnuViewSizeAuto.Size = new System.Drawing.Size(243, 22);
			this.mnuViewSizeAuto.Text = "Größe automatisch anpassen";
			this.mnuViewSizeAuto.Click += new System.EventHandler(this.mnuViewSizeAuto_Click);
			// 
			// mnuViewSizeOriginal
			// 
			this.mnuViewSizeOriginal.Image = global::PicView.Properties.Resources.ArrowOut;
			this.mnuViewSizeOriginal.Name = "mnuViewSizeOriginal";
			this.mnuViewSizeOriginal.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.mnuViewSizeOriginal.Size = new System.Drawing.Size(243, 22);
			this.mnuViewSizeOriginal.Text = "Originalgröße";
			this.mnuViewSizeOriginal.Click += new System.EventHandler(this.mnuViewSizeOriginal_Click);
			// 
			// mnuViewSizeWindow
			// 
			this.mnuViewSizeWindow.Image = global::PicView.Properties.Resources.ArrowIn;
			this.mnuViewSizeWindow.Name = "mnuViewSizeWindow";
			this.mnuViewSizeWindow.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.mnuViewSizeWindow.Size = new System.Drawing.Size(243, 22);
			this.mnuViewSizeWindow.Text = "An Fenster anpassen";
			this.mnuViewSizeWindow.Click += new System.EventHandler(this.mnuViewSizeWindow_Click);
			// 
			// mnuViewSizeFullScreen
			// 
			this.mnuViewSizeFullScreen.Image = global::PicView.Properties.Resources.FullScreen;
			this.mnuViewSizeFullScreen.Name = "mnuViewSizeFullScreen";
			this.mnuViewSizeFullScreen.ShortcutKeyDisplayString = "";
			this.mnuViewSizeFullScreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.mnuViewSizeFullScreen.Size = new System.Drawing.Size(243, 22);
			this.mnuViewSizeFullScreen.Text = "Ganzer Bildschirm";
			this.mnuViewSizeFullScreen.Click += new System.EventHandler(this.mnuViewSizeFullScreen_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
			// 
			// mnuViewRotate
			// 
			this.mnuViewRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewRotateR,
            this.mnuViewRotateL});
			this.mnuViewRotate.Name = "mnuViewRotate";
			this.mnuViewRotate.Size = new System.Drawing.Size(243, 22);
			this.mnuViewRotate.Text = "Drehen";
			// 
			// mnuViewRotateR
			// 
			this.mnuViewRotateR.Image = global::PicView.Properties.Resources.RotateR;
			this.mnuViewRotateR.Name = "mnuViewRotateR";
			this.mnuViewRotateR.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.mnuViewRotateR.Size = new System.Drawing.Size(221, 22);
			this.mnuViewRotateR.Text = "Nach rechts drehen";
			this.mnuViewRotateR.Click += new System.EventHandler(this.mnuViewRotateR_Click);
			// 
			// mnuViewRotateL
			// 
			this.mnuViewRotateL.Image = global::PicView.Properties.Resources.RotateL;
			this.mnuViewRotateL.Name = "mnuViewRotateL";
			this.mnuViewRotateL.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.mnuViewRotateL.Size = new System.Drawing.Size(221, 22);
			this.mnuViewRotateL.Text = "Nach links drehen";
			this.mnuViewRotateL.Click += new System.EventHandler(this.mnuViewRotateL_Click);
			// 
			// mnuViewFlip
			// 
			this.mnuViewFlip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewFlipH,
            this.mnuViewFlipV});
			this.mnuViewFlip.Name = "mnuViewFlip";
			this.mnuViewFlip.Size = new System.Drawing.Size(243, 22);
			this.mnuViewFlip.Text = "Spiegeln";
			// 
			// mnuViewFlipH
			// 
			this.mnuViewFlipH.Image = global::PicView.Properties.Resources.FlipH;
			this.mnuViewFlipH.Name = "mnuViewFlipH";
			this.mnuViewFlipH.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.mnuViewFlipH.Size = new System.Drawing.Size(175, 22);
			this.mnuViewFlipH.Text = "Horizontal";
			this.mnuViewFlipH.Click += new System.EventHandler(this.mnuViewFlipH_Click);
			// 
			// mnuViewFlipV
			// 
			this.mnuViewFlipV.Image = global::PicView.Properties.Resources.FlipV;
			this.mnuViewFlipV.Name = "mnuViewFlipV";
			this.mnuViewFlipV.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.mnuViewFlipV.Size = new System.Drawing.Size(175, 22);
			this.mnuViewFlipV.Text = "Vertikal";
			this.mnuViewFlipV.Click += new System.EventHandler(this.mnuViewFlipV_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(240, 6);
			// 
			// mnuViewRefresh
			// 
			this.mnuViewRefresh.Image = global::PicView.Properties.Resources.Refresh;
			this.mnuViewRefresh.Name = "mnuViewRefresh";
			this.mnuViewRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuViewRefresh.Size = new System.Drawing.Size(243, 22);
			this.mnuViewRefresh.Text = "Aktualisieren";
			this.mnuViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(240, 6);
			// 
			// mnuViewRandom
			// 
			this.mnuViewRandom.Name = "mnuViewRandom";
			this.mnuViewRandom.ShortcutKeyDisplayString = "";
			this.mnuViewRandom.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.mnuViewRandom.Size = new System.Drawing.Size(243, 22);
			this.mnuViewRandom.Text = "Zufälliges Bild anzeigen";
			this.mnuViewRandom.Click += new System.EventHandler(this.mnuViewRandom_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(240, 6);
			// 
			// mnuViewToolBar
			// 
			this.mnuViewToolBar.Image = global::PicView.Properties.Resources.ToolBar;
			this.mnuViewToolBar.Name = "mnuViewToolBar";
			this.mnuViewToolBar.Size = new System.Drawing.Size(243, 22);
			this.mnuViewToolBar.Text = "Symbolleiste anzeigen";
			this.mnuViewToolBar.Click += new System.EventHandler(this.mnuViewToolBar_Click);
			// 
			// mnuViewNavBar
			// 
			this.mnuViewNavBar.Image = global::PicView.Properties.Resources.NavBar;
			this.mnuViewNavBar.Name = "mnuViewNavBar";
			this.mnuViewNavBar.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.mnuViewNavBar.Size = new System.Drawing.Size(243, 22);
			this.mnuViewNavBar.Text = "Navigationsleiste anzeigen";
			this.mnuViewNavBar.Click += new System.EventHandler(this.mnuViewNavBar_Click);
			// 
			// mnuViewStatusBar
			// 
			this.mnuViewStatusBar.Image = global::PicView.Properties.Resources.StatusBar;
			this.mnuViewStatusBar.Name = "mnuViewStatusBar";
			this.mnuViewStatusBar.Size = new System.Drawing.Size(243, 22);
			this.mnuViewStatusBar.Text = "Statusleiste anzeigen";
			this.mnuViewStatusBar.Click += new System.EventHandler(this.mnuViewStatusBar_Click);
			// 
			// mnuExtras
			// 
			this.mnuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtrasSendAsAttachment,
            this.mnuExtrasDesktopWallpaper,
            this.toolStripSeparator13,
            this.mnuLanguage,
            this.toolStripMenuItem5,
            this.mnuExtrasSettings});
			this.mnuExtras.Name = "mnuExtras";
			this.mnuExtras.Size = new System.Drawing.Size(50, 20);
			this.mnuExtras.Text = "E&xtras";
			// 
			// mnuExtrasSendAsAttachment
			// 
			this.mnuExtrasSendAsAttachment.Image = global::PicView.Properties.Resources.EmailAttach;
			this.mnuExtrasSendAsAttachment.Name = "mnuExtrasSendAsAttachment";
			this.mnuExtrasSendAsAttachment.Size = new System.Drawing.Size(233, 22);
			this.mnuExtrasSendAsAttachment.Text = "Bild als Mail-Anhang versenden";
			this.mnuExtrasSendAsAttachment.Click += new System.EventHandler(this.mnuExtrasSendAsAttachment_Click);
			// 
			// mnuExtrasDesktopWallpaper
			// 
			this.mnuExtrasDesktopWallpaper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExtrasDesktopWallpaperCentered,
            this.mnuExtrasDesktopWallpaperTiled,
            this.mnuExtrasDesktopWallpaperStretched});
			this.mnuExtrasDesktopWallpaper.Name = "mnuExtrasDesktopWallpaper";
			this.mnuExtrasDesktopWallpaper.Size = new System.Drawing.Size(233, 22);
			this.mnuExtrasDesktopWallpaper.Text = "Bild als Desktophintergrund";
			// 
			// mnuExtrasDesktopWallpaperCentered
			// 
			this.mnuExtrasDesktopWallpaperCentered.Name = "mnuExtrasDesktopWallpaperCentered";
			this.mnuExtrasDesktopWallpaperCentered.Size = new System.Drawing.Size(158, 22);
			this.mnuExtrasDesktopWallpaperCentered.Text = "Zentriert";
			this.mnuExtrasDesktopWallpaperCentered.Click += new System.EventHandler(this.mnuExtrasDesktopWallpaperCentered_Click);
			// 
			// mnuExtrasDesktopWallpaperTiled
			// 
			this.mnuExtrasDesktopWallpaperTiled.Name = "mnuExtrasDesktopWallpaperTiled";
			this.mnuExtrasDesktopWallpaperTiled.Size = new System.Drawing.Size(158, 22);
			this.mnuExtrasDesktopWallpaperTiled.Text = "Nebeneinander";
			this.mnuExtrasDesktopWallpaperTiled.Click += new System.EventHandler(this.mnuExtrasDesktopWallpaperTiled_Click);
			// 
			// mnuExtrasDesktopWallpaperStretched
			// 
			this.mnuExtrasDesktopWallpaperStretched.Name = "mnuExtrasDesktopWallpaperStretched";
			this.mnuExtrasDesktopWallpaperStretched.Size = new System.Drawing.Size(158, 22);
			this.mnuExtrasDesktopWallpaperStretched.Text = "Gestreckt";
			this.mnuExtrasDesktopWallpaperStretched.Click += new System.EventHandler(this.mnuExtrasDesktopWallpaperStretched_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(230, 6);
			// 
			// mnuLanguage
			// 
			this.mnuLanguage.Image = global::PicView.Properties.Resources.Languages;
			this.mnuLanguage.Name = "mnuLanguage";
			this.mnuLanguage.Size = new System.Drawing.Size(233, 22);
			this.mnuLanguage.Text = "Language";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(230, 6);
			// 
			// mnuExtrasSettings
			// 
			this.mnuExtrasSettings.Image = global::PicView.Properties.Resources.Settings;
			this.mnuExtrasSettings.Name = "mnuExtrasSettings";
			this.mnuExtrasSettings.Size = new System.Drawing.Size(233, 22);
			this.mnuExtrasSettings.Text = "Einstellungen...";
			this.mnuExtrasSettings.Click += new System.EventHandler(this.mnuExtrasSettings_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpWebsite,
            this.mnuHelpEMail,
            this.mnuHelpDonate,
            this.toolStripMenuItem4,
            this.mnuHelpAbout});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(40, 20);
			this.mnuHelp.Text = "&Hilfe";
			// 
			// mnuHelpWebsite
			// 
			this.mnuHelpWebsite.Image = global::PicView.Properties.Resources.Home;
			this.mnuHelpWebsite.Name = "mnuHelpWebsite";
			this.mnuHelpWebsite.Size = new System.Drawing.Size(218, 22);
			this.mnuHelpWebsite.Text = "Produktseite besuchen";
			this.mnuHelpWebsite.Click += new System.EventHandler(this.mnuHelpWebsite_Click);
			// 
			// mnuHelpEMail
			// 
			this.mnuHelpEMail.Image = global::PicView.Properties.Resources.EMail;
			this.mnuHelpEMail.Name = "mnuHelpEMail";
			this.mnuHelpEMail.Size = new System.Drawing.Size(218, 22);
			this.mnuHelpEMail.Text = "E-Mail an den Autor";
			this.mnuHelpEMail.Click += new System.EventHandler(this.mnuHelpEMail_Click);
			// 
			// mnuHelpDonate
			// 
			this.mnuHelpDonate.Image = global::PicView.Properties.Resources.Support;
			this.mnuHelpDonate.Name = "mnuHelpDonate";
			this.mnuHelpDonate.Size = new System.Drawing.Size(218, 22);
			this.mnuHelpDonate.Text = "Picture Viewer unterstützen";
			this.mnuHelpDonate.Click += new System.EventHandler(this.mnuHelpDonate_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(215, 6);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Image = global::PicView.Properties.Resources.About;
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(218, 22);
			this.mnuHelpAbout.Text = "Info über Picture Viewer";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// tbMain
			// 
			this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFileOpenFolder,
            this.tbFileOpenMyPictures,
            this.tbFileProperties,
            this.toolStripSeparator3,
            this.tbEditCopy,
            this.tbEditCopyTo,
            this.tbEditMoveTo,
            this.tbEditDelete,
            this.toolStripSeparator12,
            this.tbViewSizeAuto,
            this.tbViewSizeOriginal,
            this.tbViewSizeWindow,
            this.tbViewSizeFullScreen,
            this.toolStripSeparator4,
            this.tbViewRotateL,
            this.tbViewRotateR,
            this.toolStripSeparator5,
            this.tbViewFlipH,
            this.tbViewFlipV,
            this.toolStripSeparator6,
            this.tbViewRefresh,
            this.toolStripSeparator7,
            this.tbNavFirst,
            this.tbNavPrev,
            this.tbNavNext,
            this.tbNavLast});
			this.tbMain.Location = new System.Drawing.Point(0, 24);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(751, 25);
			this.tbMain.TabIndex = 3;
			this.tbMain.Text = "toolStrip1";
			// 
			// tbFileOpenFolder
			// 
			this.tbFileOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileOpenFolder.Image = global::PicView.Properties.Resources.OpenFolder;
			this.tbFileOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFileOpenFolder.Name = "tbFileOpenFolder";
			this.tbFileOpenFolder.Size = new System.Drawing.Size(23, 22);
			this.tbFileOpenFolder.Text = "toolStripButton1";
			this.tbFileOpenFolder.Click += new System.EventHandler(this.mnuFileOpenFolder_Click);
			// 
			// tbFileOpenMyPictures
			// 
			this.tbFileOpenMyPictures.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileOpenMyPictures.Image = global::PicView.Properties.Resources.OpenMyPics;
			this.tbFileOpenMyPictures.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFileOpenMyPictures.Name = "tbFileOpenMyPictures";
			this.tbFileOpenMyPictures.Size = new System.Drawing.Size(23, 22);
			this.tbFileOpenMyPictures.Text = "toolStripButton2";
			this.tbFileOpenMyPictures.Click += new System.EventHandler(this.mnuFileOpenMyPictures_Click);
			// 
			// tbFileProperties
			// 
			this.tbFileProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFileProperties.Image = global::PicView.Properties.Resources.Properties;
			this.tbFileProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFileProperties.Name = "tbFileProperties";
			this.tbFileProperties.Size = new System.Drawing.Size(23, 22);
			this.tbFileProperties.Text = "toolStripButton1";
			this.tbFileProperties.Click += new System.EventHandler(this.mnuFileProperties_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbEditCopy
			// 
			this.tbEditCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditCopy.Image = global::PicView.Properties.Resources.CopyImage;
			this.tbEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbEditCopy.Name = "tbEditCopy";
			this.tbEditCopy.Size = new System.Drawing.Size(23, 22);
			this.tbEditCopy.Text = "toolStripButton3";
			this.tbEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
			// 
			// tbEditCopyTo
			// 
			this.tbEditCopyTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditCopyTo.Image = global::PicView.Properties.Resources.Copy;
			this.tbEditCopyTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbEditCopyTo.Name = "tbEditCopyTo";
			this.tbEditCopyTo.Size = new System.Drawing.Size(23, 22);
			this.tbEditCopyTo.Text = "toolStripButton2";
			this.tbEditCopyTo.Click += new System.EventHandler(this.mnuEditCopyTo_Click);
			// 
			// tbEditMoveTo
			// 
			this.tbEditMoveTo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditMoveTo.Image = global::PicView.Properties.Resources.Move;
			this.tbEditMoveTo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbEditMoveTo.Name = "tbEditMoveTo";
			this.tbEditMoveTo.Size = new System.Drawing.Size(23, 22);
			this.tbEditMoveTo.Text = "toolStripButton4";
			this.tbEditMoveTo.Click += new System.EventHandler(this.mnuEditMoveTo_Click);
			// 
			// tbEditDelete
			// 
			this.tbEditDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbEditDelete.Image = global::PicView.Properties.Resources.Delete;
			this.tbEditDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbEditDelete.Name = "tbEditDelete";
			this.tbEditDelete.Size = new System.Drawing.Size(23, 22);
			this.tbEditDelete.Text = "toolStripButton5";
			this.tbEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
			// 
			// tbViewSizeAuto
			// 
			this.tbViewSizeAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewSizeAuto.Image = global::PicView.Properties.Resources.ArrowInOut;
			this.tbViewSizeAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewSizeAuto.Name = "tbViewSizeAuto";
			this.tbViewSizeAuto.Size = new System.Drawing.Size(23, 22);
			this.tbViewSizeAuto.Text = "toolStripButton3";
			this.tbViewSizeAuto.Click += new System.EventHandler(this.mnuViewSizeAuto_Click);
			// 
			// tbViewSizeOriginal
			// 
			this.tbViewSizeOriginal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewSizeOriginal.Image = global::PicView.Properties.Resources.ArrowOut;
			this.tbViewSizeOriginal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewSizeOriginal.Name = "tbViewSizeOriginal";
			this.tbViewSizeOriginal.Size = new System.Drawing.Size(23, 22);
			this.tbViewSizeOriginal.Text = "toolStripButton4";
			this.tbViewSizeOriginal.Click += new System.EventHandler(this.mnuViewSizeOriginal_Click);
			// 
			// tbViewSizeWindow
			// 
			this.tbViewSizeWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewSizeWindow.Image = global::PicView.Properties.Resources.ArrowIn;
			this.tbViewSizeWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewSizeWindow.Name = "tbViewSizeWindow";
			this.tbViewSizeWindow.Size = new System.Drawing.Size(23, 22);
			this.tbViewSizeWindow.Text = "toolStripButton5";
			this.tbViewSizeWindow.Click += new System.EventHandler(this.mnuViewSizeWindow_Click);
			// 
			// tbViewSizeFullScreen
			// 
			this.tbViewSizeFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewSizeFullScreen.Image = global::PicView.Properties.Resources.FullScreen;
			this.tbViewSizeFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewSizeFullScreen.Name = "tbViewSizeFullScreen";
			this.tbViewSizeFullScreen.Size = new System.Drawing.Size(23, 22);
			this.tbViewSizeFullScreen.Text = "toolStripButton6";
			this.tbViewSizeFullScreen.Click += new System.EventHandler(this.mnuViewSizeFullScreen_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tbViewRotateL
			// 
			this.tbViewRotateL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewRotateL.Image = global::PicView.Properties.Resources.RotateL;
			this.tbViewRotateL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewRotateL.Name = "tbViewRotateL";
			this.tbViewRotateL.Size = new System.Drawing.Size(23, 22);
			this.tbViewRotateL.Text = "toolStripButton7";
			this.tbViewRotateL.Click += new System.EventHandler(this.mnuViewRotateL_Click);
			// 
			// tbViewRotateR
			// 
			this.tbViewRotateR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewRotateR.Image = global::PicView.Properties.Resources.RotateR;
			this.tbViewRotateR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewRotateR.Name = "tbViewRotateR";
			this.tbViewRotateR.Size = new System.Drawing.Size(23, 22);
			this.tbViewRotateR.Text = "toolStripButton8";
			this.tbViewRotateR.Click += new System.EventHandler(this.mnuViewRotateR_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tbViewFlipH
			// 
			this.tbViewFlipH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewFlipH.Image = global::PicView.Properties.Resources.FlipH;
			this.tbViewFlipH.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewFlipH.Name = "tbViewFlipH";
			this.tbViewFlipH.Size = new System.Drawing.Size(23, 22);
			this.tbViewFlipH.Text = "toolStripButton9";
			this.tbViewFlipH.Click += new System.EventHandler(this.mnuViewFlipH_Click);
			// 
			// tbViewFlipV
			// 
			this.tbViewFlipV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewFlipV.Image = global::PicView.Properties.Resources.FlipV;
			this.tbViewFlipV.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewFlipV.Name = "tbViewFlipV";
			this.tbViewFlipV.Size = new System.Drawing.Size(23, 22);
			this.tbViewFlipV.Text = "toolStripButton10";
			this.tbViewFlipV.Click += new System.EventHandler(this.mnuViewFlipV_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tbViewRefresh
			// 
			this.tbViewRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbViewRefresh.Image = global::PicView.Properties.Resources.Refresh;
			this.tbViewRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbViewRefresh.Name = "tbViewRefresh";
			this.tbViewRefresh.Size = new System.Drawing.Size(23, 22);
			this.tbViewRefresh.Text = "toolStripButton11";
			this.tbViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tbNavFirst
			// 
			this.tbNavFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNavFirst.Image = global::PicView.Properties.Resources.NavFirst;
			this.tbNavFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNavFirst.Name = "tbNavFirst";
			this.tbNavFirst.Size = new System.Drawing.Size(23, 22);
			this.tbNavFirst.Text = "toolStripButton12";
			this.tbNavFirst.Click += new System.EventHandler(this.tbNavFirst_Click);
			// 
			// tbNavPrev
			// 
			this.tbNavPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNavPrev.Image = global::PicView.Properties.Resources.NavPrev;
			this.tbNavPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNavPrev.Name = "tbNavPrev";
			this.tbNavPrev.Size = new System.Drawing.Size(23, 22);
			this.tbNavPrev.Text = "toolStripButton13";
			this.tbNavPrev.Click += new System.EventHandler(this.tbNavPrev_Click);
			// 
			// tbNavNext
			// 
			this.tbNavNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNavNext.Image = global::PicView.Properties.Resources.NavNext;
			this.tbNavNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNavNext.Name = "tbNavNext";
			this.tbNavNext.Size = new System.Drawing.Size(23, 22);
			this.tbNavNext.Text = "toolStripButton14";
			this.tbNavNext.Click += new System.EventHandler(this.tbNavNext_Click);
			// 
			// tbNavLast
			// 
			this.tbNavLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbNavLast.Image = global::PicView.Properties.Resources.NavLast;
			this.tbNavLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNavLast.Name = "tbNavLast";
			this.tbNavLast.Size = new System.Drawing.Size(23, 22);
			this.tbNavLast.Text = "toolStripButton15";
			this.tbNavLast.Click += new System.EventHandler(this.tbNavLast_Click);
			// 
			// formMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(751, 502);
			this.Controls.Add(this.scMainV);
			this.Controls.Add(this.ssMain);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.mnuMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnuMain;
			this.Name = "formMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Picture Viewer";
			this.Load += new System.EventHandler(this.formMain_Load);
			this.Shown += new System.EventHandler(this.formMain_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formMain_FormClosed);
			this.Move += new System.EventHandler(this.formMain_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
			this.Resize += new System.EventHandler(this.formMain_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formMain_KeyDown);
			this.scMainV.Panel1.ResumeLayout(false);
			this.scMainV.Panel2.ResumeLayout(false);
			this.scMainV.ResumeLayout(false);
			this.scMainH.Panel1.ResumeLayout(false);
			this.scMainH.Panel2.ResumeLayout(false);
			this.scMainH.ResumeLayout(false);
			this.pnlImgArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.ssMain.ResumeLayout(false);
			this.ssMain.PerformLayout();
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.SplitContainer scMainV;
		private System.Windows.Forms.SplitContainer scMainH;
		private System.Windows.Forms.TreeView tvDirs;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.StatusStrip ssMain;
		private System.Windows.Forms.MenuStrip mnuMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStrip tbMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		private System.Windows.Forms.ColumnHeader colFileName;
		private System.Windows.Forms.Panel pnlImgArea;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSizeAuto;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSizeOriginal;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSizeWindow;
		private System.Windows.Forms.ToolStripStatusLabel tsstFileName;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenFolder;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenMyPictures;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.FolderBrowserDialog dlgFolderBrowser;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSizeFullScreen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnuViewRefresh;
		private System.Windows.Forms.ToolStripMenuItem mnuViewNavBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuFileOpenWith;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpWebsite;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpEMail;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpDonate;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuViewRotate;
		private System.Windows.Forms.ToolStripMenuItem mnuViewFlip;
		private System.Windows.Forms.ToolStripMenuItem mnuViewRotateR;
		private System.Windows.Forms.ToolStripMenuItem mnuViewRotateL;
		private System.Windows.Forms.ToolStripMenuItem mnuViewFlipH;
		private System.Windows.Forms.ToolStripMenuItem mnuViewFlipV;
		private System.Windows.Forms.ToolStripButton tbFileOpenFolder;
		private System.Windows.Forms.ToolStripButton tbFileOpenMyPictures;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbViewSizeAuto;
		private System.Windows.Forms.ToolStripButton tbViewSizeOriginal;
		private System.Windows.Forms.ToolStripButton tbViewSizeWindow;
		private System.Windows.Forms.ToolStripButton tbViewSizeFullScreen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbViewRotateL;
		private System.Windows.Forms.ToolStripButton tbViewRotateR;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tbViewFlipH;
		private System.Windows.Forms.ToolStripButton tbViewFlipV;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton tbViewRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tbNavFirst;
		private System.Windows.Forms.ToolStripButton tbNavPrev;
		private System.Windows.Forms.ToolStripButton tbNavNext;
		private System.Windows.Forms.ToolStripButton tbNavLast;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem mnuFileProperties;
		private System.Windows.Forms.ToolStripMenuItem mnuFileAppView;
		private System.Windows.Forms.ToolStripMenuItem mnuFileAppEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuEditRename;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCopyTo;
		private System.Windows.Forms.ToolStripMenuItem mnuEditMoveTo;
		private System.Windows.Forms.ToolStripMenuItem mnuEditDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ImageList ilMain;
		private System.Windows.Forms.ToolStripMenuItem mnuViewStatusBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem mnuViewRandom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
		private System.Windows.Forms.ToolStripButton tbEditCopy;
		private System.Windows.Forms.ToolStripButton tbEditCopyTo;
		private System.Windows.Forms.ToolStripButton tbEditMoveTo;
		private System.Windows.Forms.ToolStripButton tbEditDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton tbFileProperties;
		private System.Windows.Forms.ToolStripMenuItem mnuViewToolBar;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasSendAsAttachment;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasDesktopWallpaper;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasDesktopWallpaperStretched;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasDesktopWallpaperCentered;
		private System.Windows.Forms.ToolStripMenuItem mnuExtrasDesktopWallpaperTiled;
		private System.Windows.Forms.ComboBox cmbDrives;
	}
}
