namespace PicView
{
    partial class formSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.lblFullBackColor = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.grpApps = new System.Windows.Forms.GroupBox();
            this.btnSelAppEdit = new System.Windows.Forms.Button();
            this.btnSelAppView = new System.Windows.Forms.Button();
            this.txtAppEdit = new System.Windows.Forms.TextBox();
            this.txtAppView = new System.Windows.Forms.TextBox();
            this.lblAppEdit = new System.Windows.Forms.Label();
            this.lblAppView = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkWarnOnDelete = new System.Windows.Forms.CheckBox();
            this.grpFormats = new System.Windows.Forms.GroupBox();
            this.lvFormats = new System.Windows.Forms.ListView();
            this.colFormat = new System.Windows.Forms.ColumnHeader();
            this.btnFormatsNone = new System.Windows.Forms.Button();
            this.btnFormatsAll = new System.Windows.Forms.Button();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.grpColors = new System.Windows.Forms.GroupBox();
            this.txtFullBackColor = new System.Windows.Forms.TextBox();
            this.txtBackColor = new System.Windows.Forms.TextBox();
            this.btnSelFullBackColor = new System.Windows.Forms.Button();
            this.btnSelBackColor = new System.Windows.Forms.Button();
            this.grpIcons = new System.Windows.Forms.GroupBox();
            this.cmbListViewIcons = new System.Windows.Forms.ComboBox();
            this.cmbTreeViewIcons = new System.Windows.Forms.ComboBox();
            this.lblListViewIcons = new System.Windows.Forms.Label();
            this.lblTreeViewIcons = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.chkRenameNoSelNew = new System.Windows.Forms.CheckBox();
            this.chkDeleteSendToRecycleBin = new System.Windows.Forms.CheckBox();
            this.chkCloseWithEscConfirm = new System.Windows.Forms.CheckBox();
            this.chkCloseWithEsc = new System.Windows.Forms.CheckBox();
            this.grpNav = new System.Windows.Forms.GroupBox();
            this.lblPageUpDownItemCount = new System.Windows.Forms.Label();
            this.chkCursorUpDownWrap = new System.Windows.Forms.CheckBox();
            this.nudPageUpDownItemCount = new System.Windows.Forms.NumericUpDown();
            this.chkPageUpDownWrap = new System.Windows.Forms.CheckBox();
            this.lblEntries1 = new System.Windows.Forms.Label();
            this.tabView = new System.Windows.Forms.TabPage();
            this.tabShow = new System.Windows.Forms.TabPage();
            this.grpFullInfo = new System.Windows.Forms.GroupBox();
            this.chkFullInfoVisible = new System.Windows.Forms.CheckBox();
            this.chkFullInfoFullPath = new System.Windows.Forms.CheckBox();
            this.cmbFullInfoTextAlign = new System.Windows.Forms.ComboBox();
            this.cmbFullInfoPosition = new System.Windows.Forms.ComboBox();
            this.lblFullInfoTextAlign = new System.Windows.Forms.Label();
            this.lblFullInfoPosition = new System.Windows.Forms.Label();
            this.txtFullInfoBackColor = new System.Windows.Forms.TextBox();
            this.txtFullInfoForeColor = new System.Windows.Forms.TextBox();
            this.btnSelFullInfoFont = new System.Windows.Forms.Button();
            this.txtFullInfoFont = new System.Windows.Forms.TextBox();
            this.btnSelFullInfoBackColor = new System.Windows.Forms.Button();
            this.btnSelFullInfoForeColor = new System.Windows.Forms.Button();
            this.lblFullInfoFont = new System.Windows.Forms.Label();
            this.lblFullInfoBackColor = new System.Windows.Forms.Label();
            this.lblFullInfoForeColor = new System.Windows.Forms.Label();
            this.chkShowFullFilenameInTitle = new System.Windows.Forms.CheckBox();
            this.chkShowFilenameInTitle = new System.Windows.Forms.CheckBox();
            this.chkHideCursorFullScreen = new System.Windows.Forms.CheckBox();
            this.chkShowHidenFiles = new System.Windows.Forms.CheckBox();
            this.tabIntegrate = new System.Windows.Forms.TabPage();
            this.btnIntegrate = new System.Windows.Forms.Button();
            this.grpIntegrate = new System.Windows.Forms.GroupBox();
            this.chkIntegrateSendTo = new System.Windows.Forms.CheckBox();
            this.chkIntegrateFolders = new System.Windows.Forms.CheckBox();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.chkStartNotMinimized = new System.Windows.Forms.CheckBox();
            this.grpApps.SuspendLayout();
            this.grpFormats.SuspendLayout();
            this.grpColors.SuspendLayout();
            this.grpIcons.SuspendLayout();
            this.tcSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.grpNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageUpDownItemCount)).BeginInit();
            this.tabView.SuspendLayout();
            this.tabShow.SuspendLayout();
            this.grpFullInfo.SuspendLayout();
            this.tabIntegrate.SuspendLayout();
            this.grpIntegrate.SuspendLayout();
            this.SuspendLayout();
            // lblFullBackColor
            this.lblFullBackColor.AutoSize = true;
            this.lblFullBackColor.Location = new System.Drawing.Point(9, 45);
            this.lblFullBackColor.Name = "lblFullBackColor";
            this.lblFullBackColor.Size = new System.Drawing.Size(173, 13);
            this.lblFullBackColor.TabIndex = 0;
            this.lblFullBackColor.Text = "Hintergrundfarbe im Vollbildmodus:";
            // lblBackColor
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(9, 21);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(174, 13);
            this.lblBackColor.TabIndex = 0;
            this.lblBackColor.Text = "Hintergrundfarbe im Hauptfenster:";
            // dlgColor
            this.dlgColor.AnyColor = true;
            this.dlgColor.FullOpen = true;
            // grpApps
            this.grpApps.Controls.Add(this.btnSelAppEdit);
            this.grpApps.Controls.Add(this.btnSelAppView);
            this.grpApps.Controls.Add(this.txtAppEdit);
            this.grpApps.Controls.Add(this.txtAppView);
            this.grpApps.Controls.Add(this.lblAppEdit);
            this.grpApps.Controls.Add(this.lblAppView);
            this.grpApps.Location = new System.Drawing.Point(9, 9);
            this.grpApps.Name = "grpApps";
            this.grpApps.Size = new System.Drawing.Size(462, 72);
            this.grpApps.TabIndex = 0;
            this.grpApps.TabStop = false;
            this.grpApps.Text = "Externe Programme";
            // btnSelAppEdit
            this.btnSelAppEdit.Image = global::PicView.Properties.Resources.SelectFile;
            this.btnSelAppEdit.Location = new System.Drawing.Point(423, 41);
            this.btnSelAppEdit.Name = "btnSelAppEdit";
            this.btnSelAppEdit.Size = new System.Drawing.Size(30, 23);
            this.btnSelAppEdit.TabIndex = 2;
            this.btnSelAppEdit.UseVisualStyleBackColor = true;
            this.btnSelAppEdit.Click += new System.EventHandler(this.btnSelAppEdit_Click);
            // btnSelAppView
            this.btnSelAppView.Image = global::PicView.Properties.Resources.SelectFile;
            this.btnSelAppView.Location = new System.Drawing.Point(423, 17);
            this.btnSelAppView.Name = "btnSelAppView";
            this.btnSelAppView.Size = new System.Drawing.Size(30, 23);
            this.btnSelAppView.TabIndex = 2;
            this.btnSelAppView.UseVisualStyleBackColor = true;
            this.btnSelAppView.Click += new System.EventHandler(this.btnSelAppView_Click);
            // txtAppEdit
            this.txtAppEdit.Location = new System.Drawing.Point(129, 42);
            this.txtAppEdit.Name = "txtAppEdit";
            this.txtAppEdit.Size = new System.Drawing.Size(291, 21);
            this.txtAppEdit.TabIndex = 1;
            // txtAppView
            this.txtAppView.Location = new System.Drawing.Point(129, 18);
            this.txtAppView.Name = "txtAppView";
            this.txtAppView.Size = new System.Drawing.Size(291, 21);
            this.txtAppView.TabIndex = 1;
            // lblAppEdit
            this.lblAppEdit.AutoSize = true;
            this.lblAppEdit.Location = new System.Drawing.Point(9, 45);
            this.lblAppEdit.Name = "lblAppEdit";
            this.lblAppEdit.Size = new System.Drawing.Size(55, 13);
            this.lblAppEdit.TabIndex = 0;
            this.lblAppEdit.Text = "Bildeditor:";
            // lblAppView
            this.lblAppView.AutoSize = true;
            this.lblAppView.Location = new System.Drawing.Point(9, 21);
            this.lblAppView.Name = "lblAppView";
            this.lblAppView.Size = new System.Drawing.Size(78, 13);
            this.lblAppView.TabIndex = 0;
            this.lblAppView.Text = "Bildbetrachter:";
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(390, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // btnOk
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(282, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // chkWarnOnDelete
            this.chkWarnOnDelete.AutoSize = true;
            this.chkWarnOnDelete.Location = new System.Drawing.Point(9, 36);
            this.chkWarnOnDelete.Name = "chkWarnOnDelete";
            this.chkWarnOnDelete.Size = new System.Drawing.Size(180, 17);
            this.chkWarnOnDelete.TabIndex = 3;
            this.chkWarnOnDelete.Text = "Löschen von Dateien bestätigen";
            this.chkWarnOnDelete.UseVisualStyleBackColor = true;
            // grpFormats
            this.grpFormats.Controls.Add(this.lvFormats);
            this.grpFormats.Controls.Add(this.btnFormatsNone);
            this.grpFormats.Controls.Add(this.btnFormatsAll);
            this.grpFormats.Location = new System.Drawing.Point(9, 165);
            this.grpFormats.Name = "grpFormats";
            this.grpFormats.Size = new System.Drawing.Size(462, 177);
            this.grpFormats.TabIndex = 4;
            this.grpFormats.TabStop = false;
            this.grpFormats.Text = "Bildformate anzeigen";
            // lvFormats
            this.lvFormats.CheckBoxes = true;
            this.lvFormats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFormat});
            this.lvFormats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvFormats.Location = new System.Drawing.Point(9, 18);
            this.lvFormats.MultiSelect = false;
            this.lvFormats.Name = "lvFormats";
            this.lvFormats.Size = new System.Drawing.Size(444, 123);
            this.lvFormats.TabIndex = 3;
            this.lvFormats.UseCompatibleStateImageBehavior = false;
            this.lvFormats.View = System.Windows.Forms.View.Details;
            // colFormat
            this.colFormat.Text = "Format";
            this.colFormat.Width = 200;
            // btnFormatsNone
            this.btnFormatsNone.Location = new System.Drawing.Point(318, 144);
            this.btnFormatsNone.Name = "btnFormatsNone";
            this.btnFormatsNone.Size = new System.Drawing.Size(135, 24);
            this.btnFormatsNone.TabIndex = 2;
            this.btnFormatsNone.Text = "Keine auswählen";
            this.btnFormatsNone.UseVisualStyleBackColor = true;
            this.btnFormatsNone.Click += new System.EventHandler(this.btnFormatsNone_Click);
            // btnFormatsAll
            this.btnFormatsAll.Location = new System.Drawing.Point(9, 144);
            this.btnFormatsAll.Name = "btnFormatsAll";
            this.btnFormatsAll.Size = new System.Drawing.Size(135, 24);
            this.btnFormatsAll.TabIndex = 2;
            this.btnFormatsAll.Text = "Alle auswählen";
            this.btnFormatsAll.UseVisualStyleBackColor = true;
            this.btnFormatsAll.Click += new System.EventHandler(this.btnFormatsAll_Click);
            // dlgOpen
            this.dlgOpen.ShowReadOnly = true;
            // grpColors
            this.grpColors.Controls.Add(this.txtFullBackColor);
            this.grpColors.Controls.Add(this.txtBackColor);
            this.grpColors.Controls.Add(this.btnSelFullBackColor);
            this.grpColors.Controls.Add(this.btnSelBackColor);
            this.grpColors.Controls.Add(this.lblFullBackColor);
            this.grpColors.Controls.Add(this.lblBackColor);
            this.grpColors.Location = new System.Drawing.Point(9, 9);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(462, 72);
            this.grpColors.TabIndex = 5;
            this.grpColors.TabStop = false;
            this.grpColors.Text = "Farben";
            // txtFullBackColor
            this.txtFullBackColor.BackColor = System.Drawing.Color.White;
            this.txtFullBackColor.Enabled = false;
            this.txtFullBackColor.Location = new System.Drawing.Point(321, 42);
            this.txtFullBackColor.Name = "txtFullBackColor";
            this.txtFullBackColor.ReadOnly = true;
            this.txtFullBackColor.Size = new System.Drawing.Size(100, 21);
            this.txtFullBackColor.TabIndex = 7;
            // txtBackColor
            this.txtBackColor.BackColor = System.Drawing.Color.White;
            this.txtBackColor.Enabled = false;
            this.txtBackColor.Location = new System.Drawing.Point(321, 18);
            this.txtBackColor.Name = "txtBackColor";
            this.txtBackColor.ReadOnly = true;
            this.txtBackColor.Size = new System.Drawing.Size(100, 21);
            this.txtBackColor.TabIndex = 6;
            // btnSelFullBackColor
            this.btnSelFullBackColor.Image = global::PicView.Properties.Resources.SelectColor;
            this.btnSelFullBackColor.Location = new System.Drawing.Point(423, 41);
            this.btnSelFullBackColor.Name = "btnSelFullBackColor";
            this.btnSelFullBackColor.Size = new System.Drawing.Size(30, 23);
            this.btnSelFullBackColor.TabIndex = 2;
            this.btnSelFullBackColor.UseVisualStyleBackColor = true;
            this.btnSelFullBackColor.Click += new System.EventHandler(this.btnSelFullBackColor_Click);
            // btnSelBackColor
            this.btnSelBackColor.Image = global::PicView.Properties.Resources.SelectColor;
            this.btnSelBackColor.Location = new System.Drawing.Point(423, 17);
            this.btnSelBackColor.Name = "btnSelBackColor";
            this.btnSelBackColor.Size = new System.Drawing.Size(30, 23);
            this.btnSelBackColor.TabIndex = 2;
            this.btnSelBackColor.UseVisualStyleBackColor = true;
            this.btnSelBackColor.Click += new System.EventHandler(this.btnSelBackColor_Click);
            // grpIcons
            this.grpIcons.Controls.Add(this.cmbListViewIcons);
            this.grpIcons.Controls.Add(this.cmbTreeViewIcons);
            this.grpIcons.Controls.Add(this.lblListViewIcons);
            this.grpIcons.Controls.Add(this.lblTreeViewIcons);
            this.grpIcons.Location = new System.Drawing.Point(9, 87);
            this.grpIcons.Name = "grpIcons";
            this.grpIcons.Size = new System.Drawing.Size(462, 72);
            this.grpIcons.TabIndex = 5;
            this.grpIcons.TabStop = false;
            this.grpIcons.Text = "Icons";
            // cmbListViewIcons
            this.cmbListViewIcons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListViewIcons.FormattingEnabled = true;
            this.cmbListViewIcons.Location = new System.Drawing.Point(252, 42);
            this.cmbListViewIcons.Name = "cmbListViewIcons";
            this.cmbListViewIcons.Size = new System.Drawing.Size(201, 21);
            this.cmbListViewIcons.TabIndex = 3;
            // cmbTreeViewIcons
            this.cmbTreeViewIcons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTreeViewIcons.FormattingEnabled = true;
            this.cmbTreeViewIcons.Location = new System.Drawing.Point(252, 18);
            this.cmbTreeViewIcons.Name = "cmbTreeViewIcons";
            this.cmbTreeViewIcons.Size = new System.Drawing.Size(201, 21);
            this.cmbTreeViewIcons.TabIndex = 2;
            // lblListViewIcons
            this.lblListViewIcons.AutoSize = true;
            this.lblListViewIcons.Location = new System.Drawing.Point(9, 45);
            this.lblListViewIcons.Name = "lblListViewIcons";
            this.lblListViewIcons.Size = new System.Drawing.Size(114, 13);
            this.lblListViewIcons.TabIndex = 0;
            this.lblListViewIcons.Text = "Icons in der Dateiliste:";
            // lblTreeViewIcons
            this.lblTreeViewIcons.AutoSize = true;
            this.lblTreeViewIcons.Location = new System.Drawing.Point(9, 21);
            this.lblTreeViewIcons.Name = "lblTreeViewIcons";
            this.lblTreeViewIcons.Size = new System.Drawing.Size(132, 13);
            this.lblTreeViewIcons.TabIndex = 0;
            this.lblTreeViewIcons.Text = "Icons im Verzeichnisbaum:";
            // tcSettings
            this.tcSettings.Controls.Add(this.tabGeneral);
            this.tcSettings.Controls.Add(this.tabView);
            this.tcSettings.Controls.Add(this.tabShow);
            this.tcSettings.Controls.Add(this.tabIntegrate);
            this.tcSettings.Location = new System.Drawing.Point(9, 9);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(489, 402);
            this.tcSettings.TabIndex = 0;
            // tabGeneral
            this.tabGeneral.Controls.Add(this.chkStartNotMinimized);
            this.tabGeneral.Controls.Add(this.grpEdit);
            this.tabGeneral.Controls.Add(this.chkCloseWithEscConfirm);
            this.tabGeneral.Controls.Add(this.chkCloseWithEsc);
            this.tabGeneral.Controls.Add(this.grpNav);
            this.tabGeneral.Controls.Add(this.grpApps);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(481, 376);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Allgemein";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // grpEdit
            this.grpEdit.Controls.Add(this.chkWarnOnDelete);
            this.grpEdit.Controls.Add(this.chkRenameNoSelNew);
            this.grpEdit.Controls.Add(this.chkDeleteSendToRecycleBin);
            this.grpEdit.Location = new System.Drawing.Point(9, 87);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(462, 78);
            this.grpEdit.TabIndex = 10;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "Bearbeiten";
            // chkRenameNoSelNew
            this.chkRenameNoSelNew.AutoSize = true;
            this.chkRenameNoSelNew.Location = new System.Drawing.Point(9, 18);
            this.chkRenameNoSelNew.Name = "chkRenameNoSelNew";
            this.chkRenameNoSelNew.Size = new System.Drawing.Size(382, 17);
            this.chkRenameNoSelNew.TabIndex = 3;
            this.chkRenameNoSelNew.Text = "Nach dem Umbenennen einer Datei nicht zur umbenannten Datei wechseln";
            this.chkRenameNoSelNew.UseVisualStyleBackColor = true;
            // chkDeleteSendToRecycleBin
            this.chkDeleteSendToRecycleBin.AutoSize = true;
            this.chkDeleteSendToRecycleBin.Location = new System.Drawing.Point(9, 54);
            this.chkDeleteSendToRecycleBin.Name = "chkDeleteSendToRecycleBin";
            this.chkDeleteSendToRecycleBin.Size = new System.Drawing.Size(260, 17);
            this.chkDeleteSendToRecycleBin.TabIndex = 4;
            this.chkDeleteSendToRecycleBin.Text = "Gelöschte Dateien in den Papierkorb verschieben";
            this.chkDeleteSendToRecycleBin.UseVisualStyleBackColor = true;
            // chkCloseWithEscConfirm
            this.chkCloseWithEscConfirm.AutoSize = true;
            this.chkCloseWithEscConfirm.Location = new System.Drawing.Point(27, 285);
            this.chkCloseWithEscConfirm.Name = "chkCloseWithEscConfirm";
            this.chkCloseWithEscConfirm.Size = new System.Drawing.Size(168, 17);
            this.chkCloseWithEscConfirm.TabIndex = 8;
            this.chkCloseWithEscConfirm.Text = "Vor dem Beenden nachfragen";
            this.chkCloseWithEscConfirm.UseVisualStyleBackColor = true;
            // chkCloseWithEsc
            this.chkCloseWithEsc.AutoSize = true;
            this.chkCloseWithEsc.Location = new System.Drawing.Point(9, 267);
            this.chkCloseWithEsc.Name = "chkCloseWithEsc";
            this.chkCloseWithEsc.Size = new System.Drawing.Size(208, 17);
            this.chkCloseWithEsc.TabIndex = 8;
            this.chkCloseWithEsc.Text = "Programm mit der ESC-Taste beenden";
            this.chkCloseWithEsc.UseVisualStyleBackColor = true;
            this.chkCloseWithEsc.CheckedChanged += new System.EventHandler(this.chkCloseWithEsc_CheckedChanged);
            // grpNav
            this.grpNav.Controls.Add(this.lblPageUpDownItemCount);
            this.grpNav.Controls.Add(this.chkCursorUpDownWrap);
            this.grpNav.Controls.Add(this.nudPageUpDownItemCount);
            this.grpNav.Controls.Add(this.chkPageUpDownWrap);
            this.grpNav.Controls.Add(this.lblEntries1);
            this.grpNav.Location = new System.Drawing.Point(9, 171);
            this.grpNav.Name = "grpNav";
            this.grpNav.Size = new System.Drawing.Size(462, 87);
            this.grpNav.TabIndex = 9;
            this.grpNav.TabStop = false;
            this.grpNav.Text = "Navigation";
            // lblPageUpDownItemCount
            this.lblPageUpDownItemCount.AutoSize = true;
            this.lblPageUpDownItemCount.Location = new System.Drawing.Point(6, 21);
            this.lblPageUpDownItemCount.Name = "lblPageUpDownItemCount";
            this.lblPageUpDownItemCount.Size = new System.Drawing.Size(199, 13);
            this.lblPageUpDownItemCount.TabIndex = 6;
            this.lblPageUpDownItemCount.Text = "Bild auf / Bild ab bewegt den Cursor um:";
            // chkCursorUpDownWrap
            this.chkCursorUpDownWrap.AutoSize = true;
            this.chkCursorUpDownWrap.Location = new System.Drawing.Point(9, 63);
            this.chkCursorUpDownWrap.Name = "chkCursorUpDownWrap";
            this.chkCursorUpDownWrap.Size = new System.Drawing.Size(295, 17);
            this.chkCursorUpDownWrap.TabIndex = 8;
            this.chkCursorUpDownWrap.Text = "Cursor ab / Cursor auf am Anfang bzw. Ende fortsetzen";
            this.chkCursorUpDownWrap.UseVisualStyleBackColor = true;
            // nudPageUpDownItemCount
            this.nudPageUpDownItemCount.Location = new System.Drawing.Point(303, 18);
            this.nudPageUpDownItemCount.Name = "nudPageUpDownItemCount";
            this.nudPageUpDownItemCount.Size = new System.Drawing.Size(45, 21);
            this.nudPageUpDownItemCount.TabIndex = 5;
            this.nudPageUpDownItemCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // chkPageUpDownWrap
            this.chkPageUpDownWrap.AutoSize = true;
            this.chkPageUpDownWrap.Location = new System.Drawing.Point(9, 45);
            this.chkPageUpDownWrap.Name = "chkPageUpDownWrap";
            this.chkPageUpDownWrap.Size = new System.Drawing.Size(263, 17);
            this.chkPageUpDownWrap.TabIndex = 8;
            this.chkPageUpDownWrap.Text = "Bild ab / Bild auf am Anfang bzw. Ende fortsetzen";
            this.chkPageUpDownWrap.UseVisualStyleBackColor = true;
            // lblEntries1
            this.lblEntries1.AutoSize = true;
            this.lblEntries1.Location = new System.Drawing.Point(354, 21);
            this.lblEntries1.Name = "lblEntries1";
            this.lblEntries1.Size = new System.Drawing.Size(47, 13);
            this.lblEntries1.TabIndex = 7;
            this.lblEntries1.Text = "Einträge";
            // tabView
            this.tabView.Controls.Add(this.grpColors);
            this.tabView.Controls.Add(this.grpFormats);
            this.tabView.Controls.Add(this.grpIcons);
            this.tabView.Location = new System.Drawing.Point(4, 22);
            this.tabView.Name = "tabView";
            this.tabView.Padding = new System.Windows.Forms.Padding(3);
            this.tabView.Size = new System.Drawing.Size(481, 376);
            this.tabView.TabIndex = 1;
            this.tabView.Text = "Darstellung";
            this.tabView.UseVisualStyleBackColor = true;
            // tabShow
            this.tabShow.Controls.Add(this.grpFullInfo);
            this.tabShow.Controls.Add(this.chkShowFullFilenameInTitle);
            this.tabShow.Controls.Add(this.chkShowFilenameInTitle);
            this.tabShow.Controls.Add(this.chkHideCursorFullScreen);
            this.tabShow.Controls.Add(this.chkShowHidenFiles);
            this.tabShow.Location = new System.Drawing.Point(4, 22);
            this.tabShow.Name = "tabShow";
            this.tabShow.Padding = new System.Windows.Forms.Padding(3);
            this.tabShow.Size = new System.Drawing.Size(481, 376);
            this.tabShow.TabIndex = 2;
            this.tabShow.Text = "Anzeige";
            this.tabShow.UseVisualStyleBackColor = true;
            // grpFullInfo
            this.grpFullInfo.Controls.Add(this.chkFullInfoVisible);
            this.grpFullInfo.Controls.Add(this.chkFullInfoFullPath);
            this.grpFullInfo.Controls.Add(this.cmbFullInfoTextAlign);
            this.grpFullInfo.Controls.Add(this.cmbFullInfoPosition);
            this.grpFullInfo.Controls.Add(this.lblFullInfoTextAlign);
            this.grpFullInfo.Controls.Add(this.lblFullInfoPosition);
            this.grpFullInfo.Controls.Add(this.txtFullInfoBackColor);
            this.grpFullInfo.Controls.Add(this.txtFullInfoForeColor);
            this.grpFullInfo.Controls.Add(this.btnSelFullInfoFont);
            this.grpFullInfo.Controls.Add(this.txtFullInfoFont);
            this.grpFullInfo.Controls.Add(this.btnSelFullInfoBackColor);
            this.grpFullInfo.Controls.Add(this.btnSelFullInfoForeColor);
            this.grpFullInfo.Controls.Add(this.lblFullInfoFont);
            this.grpFullInfo.Controls.Add(this.lblFullInfoBackColor);
            this.grpFullInfo.Controls.Add(this.lblFullInfoForeColor);
            this.grpFullInfo.Location = new System.Drawing.Point(9, 99);
            this.grpFullInfo.Name = "grpFullInfo";
            this.grpFullInfo.Size = new System.Drawing.Size(462, 186);
            this.grpFullInfo.TabIndex = 11;
            this.grpFullInfo.TabStop = false;
            this.grpFullInfo.Text = "Infoleiste im Vollbild-Modus";
            // chkFullInfoVisible
            this.chkFullInfoVisible.AutoSize = true;
            this.chkFullInfoVisible.Location = new System.Drawing.Point(12, 18);
            this.chkFullInfoVisible.Name = "chkFullInfoVisible";
            this.chkFullInfoVisible.Size = new System.Drawing.Size(196, 17);
            this.chkFullInfoVisible.TabIndex = 10;
            this.chkFullInfoVisible.Text = "Infoleiste im Vollbildmodus anzeigen";
            this.chkFullInfoVisible.UseVisualStyleBackColor = true;
            // chkFullInfoFullPath
            this.chkFullInfoFullPath.AutoSize = true;
            this.chkFullInfoFullPath.Location = new System.Drawing.Point(12, 162);
            this.chkFullInfoFullPath.Name = "chkFullInfoFullPath";
            this.chkFullInfoFullPath.Size = new System.Drawing.Size(185, 17);
            this.chkFullInfoFullPath.TabIndex = 10;
            this.chkFullInfoFullPath.Text = "Vollständigen Dateipfad anzeigen";
            this.chkFullInfoFullPath.UseVisualStyleBackColor = true;
            // cmbFullInfoTextAlign
            this.cmbFullInfoTextAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFullInfoTextAlign.FormattingEnabled = true;
            this.cmbFullInfoTextAlign.Location = new System.Drawing.Point(252, 138);
            this.cmbFullInfoTextAlign.Name = "cmbFullInfoTextAlign";
            this.cmbFullInfoTextAlign.Size = new System.Drawing.Size(201, 21);
            this.cmbFullInfoTextAlign.TabIndex = 9;
            // cmbFullInfoPosition
            this.cmbFullInfoPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFullInfoPosition.FormattingEnabled = true;
            this.cmbFullInfoPosition.Location = new System.Drawing.Point(252, 114);
            this.cmbFullInfoPosition.Name = "cmbFullInfoPosition";
            this.cmbFullInfoPosition.Size = new System.Drawing.Size(201, 21);
            this.cmbFullInfoPosition.TabIndex = 8;
            // lblFullInfoTextAlign
            this.lblFullInfoTextAlign.AutoSize = true;
            this.lblFullInfoTextAlign.Location = new System.Drawing.Point(9, 141);
            this.lblFullInfoTextAlign.Name = "lblFullInfoTextAlign";
            this.lblFullInfoTextAlign.Size = new System.Drawing.Size(89, 13);
            this.lblFullInfoTextAlign.TabIndex = 6;
            this.lblFullInfoTextAlign.Text = "Textausrichtung:";
            // lblFullInfoPosition
            this.lblFullInfoPosition.AutoSize = true;
            this.lblFullInfoPosition.Location = new System.Drawing.Point(9, 117);
            this.lblFullInfoPosition.Name = "lblFullInfoPosition";
            this.lblFullInfoPosition.Size = new System.Drawing.Size(115, 13);
            this.lblFullInfoPosition.TabIndex = 7;
            this.lblFullInfoPosition.Text = "Position der Infoleiste:";
            // txtFullInfoBackColor
            this.txtFullInfoBackColor.BackColor = System.Drawing.Color.White;
            this.txtFullInfoBackColor.Enabled = false;
            this.txtFullInfoBackColor.Location = new System.Drawing.Point(321, 90);
            this.txtFullInfoBackColor.Name = "txtFullInfoBackColor";
            this.txtFullInfoBackColor.ReadOnly = true;
            this.txtFullInfoBackColor.Size = new System.Drawing.Size(100, 21);
            this.txtFullInfoBackColor.TabIndex = 5;
            // txtFullInfoForeColor
            this.txtFullInfoForeColor.BackColor = System.Drawing.Color.White;
            this.txtFullInfoForeColor.Enabled = false;
            this.txtFullInfoForeColor.Location = new System.Drawing.Point(321, 66);
            this.txtFullInfoForeColor.Name = "txtFullInfoForeColor";
            this.txtFullInfoForeColor.ReadOnly = true;
            this.txtFullInfoForeColor.Size = new System.Drawing.Size(100, 21);
            this.txtFullInfoForeColor.TabIndex = 5;
            // btnSelFullInfoFont
            this.btnSelFullInfoFont.Image = global::PicView.Properties.Resources.SelectFont;
            this.btnSelFullInfoFont.Location = new System.Drawing.Point(423, 41);
            this.btnSelFullInfoFont.Name = "btnSelFullInfoFont";
            this.btnSelFullInfoFont.Size = new System.Drawing.Size(30, 23);
            this.btnSelFullInfoFont.TabIndex = 4;
            this.btnSelFullInfoFont.UseVisualStyleBackColor = true;
            this.btnSelFullInfoFont.Click += new System.EventHandler(this.btnFullInfoFont_Click);
            // txtFullInfoFont
            this.txtFullInfoFont.Location = new System.Drawing.Point(129, 42);
            this.txtFullInfoFont.Name = "txtFullInfoFont";
            this.txtFullInfoFont.ReadOnly = true;
            this.txtFullInfoFont.Size = new System.Drawing.Size(292, 21);
            this.txtFullInfoFont.TabIndex = 3;
            // btnSelFullInfoBackColor
            this.btnSelFullInfoBackColor.Image = global::PicView.Properties.Resources.SelectColor;
            this.btnSelFullInfoBackColor.Location = new System.Drawing.Point(423, 89);
            this.btnSelFullInfoBackColor.Name = "btnSelFullInfoBackColor";
            this.btnSelFullInfoBackColor.Size = new System.Drawing.Size(30, 23);
            this.btnSelFullInfoBackColor.TabIndex = 2;
            this.btnSelFullInfoBackColor.UseVisualStyleBackColor = true;
            this.btnSelFullInfoBackColor.Click += new System.EventHandler(this.btnFullInfoBackColor_Click);
            // btnSelFullInfoForeColor
            this.btnSelFullInfoForeColor.Image = global::PicView.Properties.Resources.SelectColor;
            this.btnSelFullInfoForeColor.Location = new System.Drawing.Point(423, 65);
            this.btnSelFullInfoForeColor.Name = "btnSelFullInfoForeColor";
            this.btnSelFullInfoForeColor.Size = new System.Drawing.Size(30, 23);
            this.btnSelFullInfoForeColor.TabIndex = 2;
            this.btnSelFullInfoForeColor.UseVisualStyleBackColor = true;
            this.btnSelFullInfoForeColor.Click += new System.EventHandler(this.btnFullInfoForeColor_Click);
            // lblFullInfoFont
            this.lblFullInfoFont.AutoSize = true;
            this.lblFullInfoFont.Location = new System.Drawing.Point(9, 45);
            this.lblFullInfoFont.Name = "lblFullInfoFont";
            this.lblFullInfoFont.Size = new System.Drawing.Size(42, 13);
            this.lblFullInfoFont.TabIndex = 0;
            this.lblFullInfoFont.Text = "Schrift:";
            // lblFullInfoBackColor
            this.lblFullInfoBackColor.AutoSize = true;
            this.lblFullInfoBackColor.Location = new System.Drawing.Point(9, 94);
            this.lblFullInfoBackColor.Name = "lblFullInfoBackColor";
            this.lblFullInfoBackColor.Size = new System.Drawing.Size(94, 13);
            this.lblFullInfoBackColor.TabIndex = 0;
            this.lblFullInfoBackColor.Text = "Hintergrundfarbe:";
            // lblFullInfoForeColor
            this.lblFullInfoForeColor.AutoSize = true;
            this.lblFullInfoForeColor.Location = new System.Drawing.Point(9, 70);
            this.lblFullInfoForeColor.Name = "lblFullInfoForeColor";
            this.lblFullInfoForeColor.Size = new System.Drawing.Size(59, 13);
            this.lblFullInfoForeColor.TabIndex = 0;
            this.lblFullInfoForeColor.Text = "Textfarbe:";
            // chkShowFullFilenameInTitle
            this.chkShowFullFilenameInTitle.AutoSize = true;
            this.chkShowFullFilenameInTitle.Location = new System.Drawing.Point(27, 75);
            this.chkShowFullFilenameInTitle.Name = "chkShowFullFilenameInTitle";
            this.chkShowFullFilenameInTitle.Size = new System.Drawing.Size(185, 17);
            this.chkShowFullFilenameInTitle.TabIndex = 10;
            this.chkShowFullFilenameInTitle.Text = "Vollständigen Dateipfad anzeigen";
            this.chkShowFullFilenameInTitle.UseVisualStyleBackColor = true;
            // chkShowFilenameInTitle
            this.chkShowFilenameInTitle.AutoSize = true;
            this.chkShowFilenameInTitle.Location = new System.Drawing.Point(9, 57);
            this.chkShowFilenameInTitle.Name = "chkShowFilenameInTitle";
            this.chkShowFilenameInTitle.Size = new System.Drawing.Size(201, 17);
            this.chkShowFilenameInTitle.TabIndex = 9;
            this.chkShowFilenameInTitle.Text = "Dateiname in der Titelleiste anzeigen";
            this.chkShowFilenameInTitle.UseVisualStyleBackColor = true;
            this.chkShowFilenameInTitle.CheckedChanged += new System.EventHandler(this.chkShowFilenameInTitle_CheckedChanged);
            // chkHideCursorFullScreen
            this.chkHideCursorFullScreen.AutoSize = true;
            this.chkHideCursorFullScreen.Location = new System.Drawing.Point(9, 33);
            this.chkHideCursorFullScreen.Name = "chkHideCursorFullScreen";
            this.chkHideCursorFullScreen.Size = new System.Drawing.Size(379, 17);
            this.chkHideCursorFullScreen.TabIndex = 7;
            this.chkHideCursorFullScreen.Text = "Cursor in der Vollbildansicht ausblenden (ausgenommen bei Originalgröße)";
            this.chkHideCursorFullScreen.UseVisualStyleBackColor = true;
            // chkShowHidenFiles
            this.chkShowHidenFiles.AutoSize = true;
            this.chkShowHidenFiles.Location = new System.Drawing.Point(9, 9);
            this.chkShowHidenFiles.Name = "chkShowHidenFiles";
            this.chkShowHidenFiles.Size = new System.Drawing.Size(163, 17);
            this.chkShowHidenFiles.TabIndex = 7;
            this.chkShowHidenFiles.Text = "Versteckte Dateien anzeigen";
            this.chkShowHidenFiles.UseVisualStyleBackColor = true;
            // tabIntegrate
            this.tabIntegrate.Controls.Add(this.btnIntegrate);
            this.tabIntegrate.Controls.Add(this.grpIntegrate);
            this.tabIntegrate.Location = new System.Drawing.Point(4, 22);
            this.tabIntegrate.Name = "tabIntegrate";
            this.tabIntegrate.Padding = new System.Windows.Forms.Padding(3);
            this.tabIntegrate.Size = new System.Drawing.Size(481, 376);
            this.tabIntegrate.TabIndex = 3;
            this.tabIntegrate.Text = "Integration";
            this.tabIntegrate.UseVisualStyleBackColor = true;
            // btnIntegrate
            this.btnIntegrate.Location = new System.Drawing.Point(9, 75);
            this.btnIntegrate.Name = "btnIntegrate";
            this.btnIntegrate.Size = new System.Drawing.Size(240, 24);
            this.btnIntegrate.TabIndex = 12;
            this.btnIntegrate.Text = "Integrationseinstellungen übernehmen";
            this.btnIntegrate.UseVisualStyleBackColor = true;
            this.btnIntegrate.Click += new System.EventHandler(this.btnIntegrate_Click);
            // grpIntegrate
            this.grpIntegrate.Controls.Add(this.chkIntegrateSendTo);
            this.grpIntegrate.Controls.Add(this.chkIntegrateFolders);
            this.grpIntegrate.Location = new System.Drawing.Point(9, 9);
            this.grpIntegrate.Name = "grpIntegrate";
            this.grpIntegrate.Size = new System.Drawing.Size(462, 60);
            this.grpIntegrate.TabIndex = 11;
            this.grpIntegrate.TabStop = false;
            this.grpIntegrate.Text = "Explorer-Integration";
            // chkIntegrateSendTo
            this.chkIntegrateSendTo.AutoSize = true;
            this.chkIntegrateSendTo.Location = new System.Drawing.Point(9, 36);
            this.chkIntegrateSendTo.Name = "chkIntegrateSendTo";
            this.chkIntegrateSendTo.Size = new System.Drawing.Size(203, 17);
            this.chkIntegrateSendTo.TabIndex = 63;
            this.chkIntegrateSendTo.Text = "In das \"Senden an\"-Menü integrieren";
            this.chkIntegrateSendTo.UseVisualStyleBackColor = true;
            // chkIntegrateFolders
            this.chkIntegrateFolders.AutoSize = true;
            this.chkIntegrateFolders.Location = new System.Drawing.Point(9, 18);
            this.chkIntegrateFolders.Name = "chkIntegrateFolders";
            this.chkIntegrateFolders.Size = new System.Drawing.Size(256, 17);
            this.chkIntegrateFolders.TabIndex = 3;
            this.chkIntegrateFolders.Text = "In das Kontextmenü für Verzeichnisse einbinden";
            this.chkIntegrateFolders.UseVisualStyleBackColor = true;
            // dlgFont
            this.dlgFont.AllowScriptChange = false;
            this.dlgFont.AllowVerticalFonts = false;
            this.dlgFont.ShowEffects = false;
            // chkStartNotMinimized
            this.chkStartNotMinimized.AutoSize = true;
            this.chkStartNotMinimized.Location = new System.Drawing.Point(9, 309);
            this.chkStartNotMinimized.Name = "chkStartNotMinimized";
            this.chkStartNotMinimized.Size = new System.Drawing.Size(183, 17);
            this.chkStartNotMinimized.TabIndex = 11;
            this.chkStartNotMinimized.Text = "Programm nicht minimiert starten";
            this.chkStartNotMinimized.UseVisualStyleBackColor = true;
            // formSettings
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(505, 454);
            this.Controls.Add(this.tcSettings);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.formSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formSettings_KeyDown);
            this.grpApps.ResumeLayout(false);
            this.grpApps.PerformLayout();
            this.grpFormats.ResumeLayout(false);
            this.grpColors.ResumeLayout(false);
            this.grpColors.PerformLayout();
            this.grpIcons.ResumeLayout(false);
            this.grpIcons.PerformLayout();
            this.tcSettings.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.grpNav.ResumeLayout(false);
            this.grpNav.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageUpDownItemCount)).EndInit();
            this.tabView.ResumeLayout(false);
            this.tabShow.ResumeLayout(false);
            this.tabShow.PerformLayout();
            this.grpFullInfo.ResumeLayout(false);
            this.grpFullInfo.PerformLayout();
            this.tabIntegrate.ResumeLayout(false);
            this.grpIntegrate.ResumeLayout(false);
            this.grpIntegrate.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblFullBackColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Button btnSelFullBackColor;
        private System.Windows.Forms.Button btnSelBackColor;
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.GroupBox grpApps;
        private System.Windows.Forms.Button btnSelAppEdit;
        private System.Windows.Forms.Button btnSelAppView;
        private System.Windows.Forms.TextBox txtAppEdit;
        private System.Windows.Forms.TextBox txtAppView;
        private System.Windows.Forms.Label lblAppEdit;
        private System.Windows.Forms.Label lblAppView;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkWarnOnDelete;
        private System.Windows.Forms.GroupBox grpFormats;
        private System.Windows.Forms.Button btnFormatsAll;
        private System.Windows.Forms.ListView lvFormats;
        private System.Windows.Forms.ColumnHeader colFormat;
        private System.Windows.Forms.Button btnFormatsNone;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.GroupBox grpColors;
        private System.Windows.Forms.GroupBox grpIcons;
        private System.Windows.Forms.ComboBox cmbListViewIcons;
        private System.Windows.Forms.ComboBox cmbTreeViewIcons;
        private System.Windows.Forms.Label lblListViewIcons;
        private System.Windows.Forms.Label lblTreeViewIcons;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabView;
        private System.Windows.Forms.CheckBox chkDeleteSendToRecycleBin;
        private System.Windows.Forms.CheckBox chkRenameNoSelNew;
        private System.Windows.Forms.Label lblPageUpDownItemCount;
        private System.Windows.Forms.NumericUpDown nudPageUpDownItemCount;
        private System.Windows.Forms.Label lblEntries1;
        private System.Windows.Forms.CheckBox chkCursorUpDownWrap;
        private System.Windows.Forms.CheckBox chkPageUpDownWrap;
        private System.Windows.Forms.GroupBox grpNav;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.TabPage tabShow;
        private System.Windows.Forms.CheckBox chkShowHidenFiles;
        private System.Windows.Forms.CheckBox chkHideCursorFullScreen;
        private System.Windows.Forms.CheckBox chkCloseWithEscConfirm;
        private System.Windows.Forms.CheckBox chkCloseWithEsc;
        private System.Windows.Forms.CheckBox chkShowFullFilenameInTitle;
        private System.Windows.Forms.CheckBox chkShowFilenameInTitle;
        private System.Windows.Forms.GroupBox grpFullInfo;
        private System.Windows.Forms.Button btnSelFullInfoBackColor;
        private System.Windows.Forms.Button btnSelFullInfoForeColor;
        private System.Windows.Forms.Label lblFullInfoBackColor;
        private System.Windows.Forms.Label lblFullInfoForeColor;
        private System.Windows.Forms.Button btnSelFullInfoFont;
        private System.Windows.Forms.TextBox txtFullInfoFont;
        private System.Windows.Forms.FontDialog dlgFont;
        private System.Windows.Forms.Label lblFullInfoFont;
        private System.Windows.Forms.TextBox txtFullInfoForeColor;
        private System.Windows.Forms.TextBox txtFullInfoBackColor;
        private System.Windows.Forms.TextBox txtFullBackColor;
        private System.Windows.Forms.TextBox txtBackColor;
        private System.Windows.Forms.ComboBox cmbFullInfoTextAlign;
        private System.Windows.Forms.ComboBox cmbFullInfoPosition;
        private System.Windows.Forms.Label lblFullInfoTextAlign;
        private System.Windows.Forms.Label lblFullInfoPosition;
        private System.Windows.Forms.CheckBox chkFullInfoFullPath;
        private System.Windows.Forms.TabPage tabIntegrate;
        private System.Windows.Forms.GroupBox grpIntegrate;
        private System.Windows.Forms.CheckBox chkIntegrateFolders;
        private System.Windows.Forms.Button btnIntegrate;
        private System.Windows.Forms.CheckBox chkIntegrateSendTo;
        private System.Windows.Forms.CheckBox chkFullInfoVisible;
        private System.Windows.Forms.CheckBox chkStartNotMinimized;
    }
}
