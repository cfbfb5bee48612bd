/*
 * Edits the program's global Settings through a modal tabbed dialog. The constructor only builds
 * the controls. formSettings_Load first calls UpdateLanguage, which sets captions and refills the
 * combo boxes and the format list, and only then copies Settings into the controls. This order is
 * needed because the combo boxes are emptied and refilled before their SelectedIndex is set. Edits
 * stay in the controls until btnOk_Click writes them all back; Cancel and Escape write nothing.
 * Explorer integration is the exception: btnIntegrate_Click changes the registry and the SendTo
 * folder at once, whether or not the dialog is later confirmed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Microsoft.Win32;

namespace PicView
{
    public partial class formSettings : System.Windows.Forms.Form
    {
        #region Methoden

        /// <summary>
        /// Takes every caption from Lang.GetStr, passing the German text as the default, and
        /// rebuilds the item lists of all four combo boxes and the format list. Each call clears
        /// those lists, so any selected indexes must be set again afterwards. The format check
        /// marks are read from Settings.View.ShowFormats, not from edits still pending in the list.
        /// </summary>
        private void UpdateLanguage()
        // Sprache aktualisieren
        {
            int nFontSize;
            try
            {
                // Convert.ToInt32 accepts only whole numbers, so "9" gives 9, while "8.25" throws
                // FormatException and the catch falls back to 8.
                nFontSize = Convert.ToInt32(Lang.GetStr("General.Font.Size", "8"));
            }
            catch { nFontSize = 8; }
            // Child controls that set no font of their own inherit the form's font, so this
            // restyles the whole dialog with the language's font.
            this.Font = new Font(Lang.GetStr("General.Font.Name", "Tahoma"), nFontSize);
            // Sprachausgabe
            this.Text = Lang.GetStr("Settings.Form.Title", "Einstellungen");
            // Tabseiten
            tabGeneral.Text = Lang.GetStr("Settings.tabGeneral", "Allgemein");
            // Allgemein
            grpApps.Text = Lang.GetStr("Settings.grpApps", "Externe Programme");
            lblAppView.Text = Lang.GetStr("Settings.lblAppView", "Bildbetrachter:");
            lblAppEdit.Text = Lang.GetStr("Settings.lblAppEdit", "Bildeditor:");
            grpEdit.Text = Lang.GetStr("Settings.grpEdit", "Bearbeiten");
            chkRenameNoSelNew.Text = Lang.GetStr("Settings.chkRenameNoSelNew", "Nach dem Umbenennen einer Datei nicht zur umbenannten Datei wechseln");
            chkWarnOnDelete.Text = Lang.GetStr("Settings.chkWarnOnDelete", "Löschen von Dateien bestätigen");
            chkDeleteSendToRecycleBin.Text = Lang.GetStr("Settings.chkDeleteSendToRecycleBin", "Gelöschte Dateien in den Papierkorb verschieben");
            grpNav.Text = Lang.GetStr("Settings.grpNav", "Navigieren");
            lblPageUpDownItemCount.Text = Lang.GetStr("Settings.lblPageUpDownItemCount", "Bild auf / Bild ab bewegt den Cursor um:");
            lblEntries1.Text = Lang.GetStr("Settings.lblEntries", "Einträge");
            chkPageUpDownWrap.Text = Lang.GetStr("Settings.chkPageUpDownWrap", "Bild ab / Bild auf am Anfang bzw. Ende fortsetzen");
            chkCursorUpDownWrap.Text = Lang.GetStr("Settings.chkCursorUpDownWrap", "Cursor ab / Cursor auf am Anfang bzw. Ende fortsetzen");
            chkCloseWithEsc.Text = Lang.GetStr("Settings.chkCloseAppEsc", "Programm mit der ESC-Taste beenden");
            chkCloseWithEscConfirm.Text = Lang.GetStr("Settings.chkCloseAppEscConfirm", "Vor dem Beenden nachfragen");
            chkStartNotMinimized.Text = Lang.GetStr("Settings.chkStartNotMinimized", "Programm nicht minimiert starten");
            // Darstellung
            tabView.Text = Lang.GetStr("Settings.tabView", "Darstellung");
            grpColors.Text = Lang.GetStr("Settings.grpColors", "Farben");
            lblBackColor.Text = Lang.GetStr("Settings.lblBackColor", "Hintergrundfarbe im Hauptfenster:");
            lblFullBackColor.Text = Lang.GetStr("Settings.lblFullBackColor", "Hintergrundfarbe im Vollbildmodus:");
            grpIcons.Text = Lang.GetStr("Settings.grpIcons", "Icons");
            lblTreeViewIcons.Text = Lang.GetStr("Settings.lblTreeViewIcons", "Icons im Verzeichnisbaum:");
            lblListViewIcons.Text = Lang.GetStr("Settings.lblListViewIcons", "Icons in der Dateiliste:");
            // Combo Box leeren
            cmbTreeViewIcons.Items.Clear();
            // Item order is significant: index 0 means no icons and index 1 means internal icons.
            // Load casts the stored Settings.ShowIconStyle to int to pick the item, and
            // btnOk_Click casts SelectedIndex back, so the items must keep the enum's order.
            cmbTreeViewIcons.Items.Add(Lang.GetStr("Settings.cmbViewIconsNone", "Keine Icons"));
            cmbTreeViewIcons.Items.Add(Lang.GetStr("Settings.cmbViewIconsIntern", "Interne Icons"));
            cmbListViewIcons.Items.Clear();
            cmbListViewIcons.Items.Add(Lang.GetStr("Settings.cmbViewIconsNone", "Keine Icons"));
            cmbListViewIcons.Items.Add(Lang.GetStr("Settings.cmbViewIconsIntern", "Interne Icons"));
            grpFormats.Text = Lang.GetStr("Settings.grpFormats", "Bildformate anzeigen");
            // Formate
            lvFormats.Items.Clear();
            // Tag holds a fixed format key that btnOk_Click switches on, so the translated display
            // text can change freely. Each Checked value starts from the matching ShowFormats
            // flag.
            ListViewItem lvi = new ListViewItem(Lang.GetStr("lvFormatsBMP", "BMP - Bitmap (*.bmp, *.dib, *.rle)")); lvi.Tag = "BMP"; lvi.Checked = Settings.View.ShowFormats.BMP; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsGIF", "GIF - Graphic Import Filter (*.gif)")); lvi.Tag = "GIF"; lvi.Checked = Settings.View.ShowFormats.GIF; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsICO", "ICO - Windows Icons (*.ico)")); lvi.Tag = "ICO"; lvi.Checked = Settings.View.ShowFormats.ICO; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsJPG", "JPG - Joint Photographic Experts Group (*.jpg, *.jpe, *.jpeg, *.jif, *.jfif)")); lvi.Tag = "JPG"; lvi.Checked = Settings.View.ShowFormats.JPG; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsPNG", "PNG - Portable Network Grphic (*.png)")); lvi.Tag = "PNG"; lvi.Checked = Settings.View.ShowFormats.PNG; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsTIF", "TIF - Tagged Image File Format (*.tif, *.tiff)")); lvi.Tag = "TIF"; lvi.Checked = Settings.View.ShowFormats.TIF; lvFormats.Items.Add(lvi);
            lvi = new ListViewItem(Lang.GetStr("lvFormatsWMV", "WMF - Windows Meta Files (*.wmf, *.emf)")); lvi.Tag = "WMF"; lvi.Checked = Settings.View.ShowFormats.WMF; lvFormats.Items.Add(lvi);
            // With HeaderStyle None and a single column, setting the column to the list's client
            // width makes each format line span the whole list.
            colFormat.Width = lvFormats.ClientSize.Width;
            btnFormatsAll.Text = Lang.GetStr("Settings.btnFormatsAll", "Alle auswählen");
            btnFormatsNone.Text = Lang.GetStr("Settings.btnFormatsNone", "Keine auswählen");
            // Anzeige
            tabShow.Text = Lang.GetStr("Settings.tabShow", "Anzeige");
            chkShowHidenFiles.Text = Lang.GetStr("Settings.chkShowHidenFiles", "Versteckte Dateien anzeigen");
            chkHideCursorFullScreen.Text = Lang.GetStr("Settings.chkHideCursorFullScreen", "Cursor in der Vollbildansicht ausblenden (ausgenommen bei Originalgröße)");
            chkShowFilenameInTitle.Text = Lang.GetStr("Settings.chkShowFilenameInTitle", "Dateiname in der Titelleiste anzeigen");
            chkShowFullFilenameInTitle.Text = Lang.GetStr("Settings.chkShowFullFilenameInTitle", "Vollständigen Dateipfad anzeigen");
            grpFullInfo.Text = Lang.GetStr("Settings.grpFullInfo", "Infoleiste im Vollbild-Modus");
            chkFullInfoVisible.Text = Lang.GetStr("Settings.chkFullInfoVisible", "Infoleiste im Vollbild-Modus anzeigen");
            lblFullInfoFont.Text = Lang.GetStr("Settings.lblFullInfoFont", "Schriftart:");
            lblFullInfoForeColor.Text = Lang.GetStr("Settings.lblFullInfoForeColor", "Textfarbe:");
            lblFullInfoBackColor.Text = Lang.GetStr("Settings.lblFullInfoBackColor", "Hintergrundfarbe");
            lblFullInfoPosition.Text = Lang.GetStr("Settings.lblFullInfoPosition", "Position der Infoleiste");
            // Combo Box leeren
            cmbFullInfoPosition.Items.Clear();
            // Position is stored as the plain item index, so index 0 is top and index 1 is bottom;
            // reordering these items would change what stored values mean.
            cmbFullInfoPosition.Items.Add(Lang.GetStr("Settings.cmbFullInfoPosition.Top", "Oben"));
            cmbFullInfoPosition.Items.Add(Lang.GetStr("Settings.cmbFullInfoPosition.Bottom", "Unten"));
            lblFullInfoTextAlign.Text = Lang.GetStr("Settings.lblFullInfoTextAlign", "Textausrichtung");
            // Combo Box leeren
            cmbFullInfoTextAlign.Items.Clear();
            // TextAlign is also saved as the raw index, with 0 as centre, 1 as left and 2 as
            // right.
            cmbFullInfoTextAlign.Items.Add(Lang.GetStr("Settings.cmbFullInfoTextAlign.Center", "Zentriert"));
            cmbFullInfoTextAlign.Items.Add(Lang.GetStr("Settings.cmbFullInfoTextAlign.Left", "Links"));
            cmbFullInfoTextAlign.Items.Add(Lang.GetStr("Settings.cmbFullInfoTextAlign.Right", "Rechts"));
            chkFullInfoFullPath.Text = Lang.GetStr("Settings.chkFullInfoFullPath", "Vollständigen Dateipfad anzeigen");
            // Integration
            tabIntegrate.Text = Lang.GetStr("Settings.tabIntegrate", "Integration");
            grpIntegrate.Text = Lang.GetStr("Settings.grpIntegrate", "Explorer-Integration");
            chkIntegrateFolders.Text = Lang.GetStr("Settings.chkIntegrateFolders", "Picture Viewer in das Kontextmenü für Verzeichnisse einbinden");
            chkIntegrateSendTo.Text = Lang.GetStr("Settings.chkIntegrateSendTo", "Picture Viewer in das \"Senden an\"-Menü integrieren");
            btnIntegrate.Text = Lang.GetStr("Settings.btnIntegrate", "Integrationseinstellungen übernehmen");
            // Buttons
            btnOk.Text = Lang.GetStr("General.Button.Ok", "Ok");
            btnCancel.Text = Lang.GetStr("General.Button.Cancel", "Abbrechen");
        }

        #endregion

        #region Ereignisse

        /// <summary>
        /// Only creates and lays out the controls; values are filled in when the Load event fires.
        /// </summary>
        public formSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs UpdateLanguage first so the combo boxes hold their items before their indexes are
        /// set from Settings. It then mirrors each stored value into its control and reads the
        /// current Explorer integration state from the system.
        /// </summary>
        private void formSettings_Load(object sender, EventArgs e)
        // Formular laden
        {
            // Sprache wählen
            UpdateLanguage();
            // Allgemein
            txtAppView.Text = Settings.General.AppViewer;
            txtAppEdit.Text = Settings.General.AppEditor;
            chkWarnOnDelete.Checked = Settings.General.WarnOnDelete;
            chkDeleteSendToRecycleBin.Checked = Settings.General.DeleteSendToRecycleBin;
            chkRenameNoSelNew.Checked = Settings.General.RenameNoSelNew;
            nudPageUpDownItemCount.Value = Settings.General.PageUpDownItemCount;
            chkPageUpDownWrap.Checked = Settings.General.PageUpDownWrap;
            chkCursorUpDownWrap.Checked = Settings.General.CursorUpDownWrap;
            chkCloseWithEsc.Checked = Settings.General.CloseWithEsc;
            chkCloseWithEscConfirm.Checked = Settings.General.CloseWithEscConfirm;
            // Assigning Checked raises CheckedChanged only when the value actually changes. If
            // CloseWithEsc is false and the box already starts unchecked, no event fires, so this
            // direct call makes the confirm box's Enabled state match the stored value.
            chkCloseWithEsc_CheckedChanged(sender, e);
            chkStartNotMinimized.Checked = Settings.General.StartNotMinimized;
            // Darstellung
            txtBackColor.BackColor = Settings.View.BackColor;
            txtFullBackColor.BackColor = Settings.View.FullBackColor;
            // The enum value is used directly as an index. Values 0 and 1 match the two items
            // added by UpdateLanguage; any other value makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException.
            cmbTreeViewIcons.SelectedIndex = (int)Settings.View.ShowTreeViewIcons;
            cmbListViewIcons.SelectedIndex = (int)Settings.View.ShowListViewIcons;
            chkShowHidenFiles.Checked = Settings.View.ShowHiddenFiles;
            chkHideCursorFullScreen.Checked = Settings.View.HideCursorFullScreen;
            chkShowFilenameInTitle.Checked = Settings.View.ShowFilenameInTitle;
            chkShowFullFilenameInTitle.Checked = Settings.View.ShowFullFilenameInTitle;
            // This direct call has the same reason as the one for the Escape options: it disables
            // the full-path option when the file name is off, even if no CheckedChanged event
            // fired.
            chkShowFilenameInTitle_CheckedChanged(sender, e);
            chkFullInfoVisible.Checked = Settings.View.FullScreenInfo.Visible;
            // The font is kept as text in a read-only box; btnOk_Click and btnFullInfoFont_Click
            // turn it back into a Font.
            txtFullInfoFont.Text = Fnc.FontToString(Settings.View.FullScreenInfo.TextFont);
            txtFullInfoForeColor.BackColor = Settings.View.FullScreenInfo.ForeColor;
            txtFullInfoBackColor.BackColor = Settings.View.FullScreenInfo.BackColor;
            cmbFullInfoPosition.SelectedIndex = Settings.View.FullScreenInfo.Position;
            cmbFullInfoTextAlign.SelectedIndex = Settings.View.FullScreenInfo.TextAlign;
            chkFullInfoFullPath.Checked = Settings.View.FullScreenInfo.FullPath;
            // Integration
            string menuRegValue = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Classes\\Folder\\shell\\Picture Viewer\\command", "", "");
            // The box is checked only if the stored command exactly equals the quoted exe path
            // followed by a quoted "%1". This is the same string btnIntegrate_Click writes. If the
            // exe has moved since integration, the box shows unchecked.
            chkIntegrateFolders.Checked = (menuRegValue == "\"" + Settings.Config.AppExeFile + "\" \"%1\"");
            // The box reflects only whether a link file with this name exists in the user's SendTo
            // folder; the link's target is not checked.
            string pfad = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)) + "Picture Viewer.lnk";
            chkIntegrateSendTo.Checked = System.IO.File.Exists(pfad);
        }

        private void formSettings_KeyDown(object sender, KeyEventArgs e)
        // Tastendruck im Formular
        {
            // The designer sets KeyPreview, so Escape reaches the form even while a child control
            // has focus. Closing this way skips btnOk_Click, so no setting is written.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Colours are held in the BackColor of disabled, read-only text boxes that act as
        /// swatches. The shared dlgColor is preset with the current swatch so the dialog opens on
        /// it. A cancelled dialog leaves the swatch unchanged.
        /// </summary>
        private void btnSelBackColor_Click(object sender, EventArgs e)
        // Hintergrundfarbe auswählen
        {
            dlgColor.Color = txtBackColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                txtBackColor.BackColor = dlgColor.Color;
        }

        /// <summary>
        /// This follows the same swatch pattern as the main background colour, using the
        /// full-screen swatch.
        /// </summary>
        private void btnSelFullBackColor_Click(object sender, EventArgs e)
        // Hintergrundfarbe im Vollbildmodus auswählen
        {
            dlgColor.Color = txtFullBackColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                txtFullBackColor.BackColor = dlgColor.Color;
        }

        private void btnSelAppView_Click(object sender, EventArgs e)
        // Programm zum Betrachten auswählen
        {
            // dlgOpen is shared by both program pickers, so its filter and start file are set on
            // every click. The filter alternates display text and pattern, separated by "|",
            // giving two entries: exe files and all files.
            dlgOpen.Filter =
                Lang.GetStr("General.Filter.Exe", "Ausführbare Dateien (*.exe)") + "|*.exe|" +
                Lang.GetStr("General.Filter.All", "Alle Dateien (*.*)") + "|*.*";
            dlgOpen.FileName = txtAppView.Text;
            if (dlgOpen.ShowDialog() == DialogResult.OK)
                txtAppView.Text = dlgOpen.FileName;
        }

        /// <summary>
        /// This works the same way as the viewer picker but reads and writes the editor path box.
        /// </summary>
        private void btnSelAppEdit_Click(object sender, EventArgs e)
        // Programm zum Bearbeiten auswählen
        {
            dlgOpen.Filter =
                Lang.GetStr("General.Filter.Exe", "Ausführbare Dateien (*.exe)") + "|*.exe|" +
                Lang.GetStr("General.Filter.All", "Alle Dateien (*.*)") + "|*.*";
            dlgOpen.FileName = txtAppEdit.Text;
            if (dlgOpen.ShowDialog() == DialogResult.OK)
                txtAppEdit.Text = dlgOpen.FileName;
        }

        private void btnFormatsAll_Click(object sender, EventArgs e)
        // Alle Bildformate auswählen
        {
            // Only the list's check marks change here; ShowFormats is updated when OK is pressed.
            for (int i = 0; i < lvFormats.Items.Count; i++)
                lvFormats.Items[i].Checked = true;
        }

        private void btnFormatsNone_Click(object sender, EventArgs e)
        // Keine Bildformate auswählen
        {
            for (int i = 0; i < lvFormats.Items.Count; i++)
                lvFormats.Items[i].Checked = false;
        }

        /// <summary>
        /// Copies every control back into Settings. btnOk has DialogResult.OK, so the form closes
        /// after this handler returns. Nothing here writes the settings to disk.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        // OK, Einstellungen übernehmen
        {
            Settings.General.AppViewer = txtAppView.Text;
            Settings.General.AppEditor = txtAppEdit.Text;
            Settings.General.WarnOnDelete = chkWarnOnDelete.Checked;
            Settings.General.DeleteSendToRecycleBin = chkDeleteSendToRecycleBin.Checked;
            Settings.General.RenameNoSelNew = chkRenameNoSelNew.Checked;
            // NumericUpDown keeps its default range of 0 to 100 because the designer sets no
            // limits. The decimal value therefore always fits in an int, but a stored count
            // outside that range makes the Value assignment in Load throw.
            Settings.General.PageUpDownItemCount = (int)nudPageUpDownItemCount.Value;
            Settings.General.PageUpDownWrap = chkPageUpDownWrap.Checked;
            Settings.General.CursorUpDownWrap = chkCursorUpDownWrap.Checked;
            Settings.General.CloseWithEsc = chkCloseWithEsc.Checked;
            Settings.General.CloseWithEscConfirm = chkCloseWithEscConfirm.Checked;
            Settings.General.StartNotMinimized = chkStartNotMinimized.Checked;

            Settings.View.BackColor = txtBackColor.BackColor;
            Settings.View.FullBackColor = txtFullBackColor.BackColor;
            // This relies on the same item-to-enum order set up in UpdateLanguage.
            Settings.View.ShowTreeViewIcons = (Settings.ShowIconStyle)cmbTreeViewIcons.SelectedIndex;
            Settings.View.ShowListViewIcons = (Settings.ShowIconStyle)cmbListViewIcons.SelectedIndex;
            // Each list item is matched to its flag by the Tag key. An item whose tag matches no
            // case is ignored.
            foreach (ListViewItem lvi in lvFormats.Items)
            {
                switch (lvi.Tag.ToString())
                {
                    case "BMP": Settings.View.ShowFormats.BMP = lvi.Checked; break;
                    case "GIF": Settings.View.ShowFormats.GIF = lvi.Checked; break;
                    case "ICO": Settings.View.ShowFormats.ICO = lvi.Checked; break;
                    case "JPG": Settings.View.ShowFormats.JPG = lvi.Checked; break;
                    case "PNG": Settings.View.ShowFormats.PNG = lvi.Checked; break;
                    case "TIF": Settings.View.ShowFormats.TIF = lvi.Checked; break;
                    case "WMF": Settings.View.ShowFormats.WMF = lvi.Checked; break;
                }
            }
            // Called after the loop so it sees the new format flags rather than the old ones.
            Settings.UpdateAllowedExtensions();
            Settings.View.ShowHiddenFiles = chkShowHidenFiles.Checked;
            Settings.View.HideCursorFullScreen = chkHideCursorFullScreen.Checked;
            Settings.View.ShowFilenameInTitle = chkShowFilenameInTitle.Checked;
            Settings.View.ShowFullFilenameInTitle = chkShowFullFilenameInTitle.Checked;
            Settings.View.FullScreenInfo.Visible = chkFullInfoVisible.Checked;
            // The current font is passed as the second argument, next to the text from the box.
            Settings.View.FullScreenInfo.TextFont = Fnc.StringToFont(txtFullInfoFont.Text, Settings.View.FullScreenInfo.TextFont);
            Settings.View.FullScreenInfo.ForeColor = txtFullInfoForeColor.BackColor;
            Settings.View.FullScreenInfo.BackColor = txtFullInfoBackColor.BackColor;
            Settings.View.FullScreenInfo.Position = cmbFullInfoPosition.SelectedIndex;
            Settings.View.FullScreenInfo.TextAlign = cmbFullInfoTextAlign.SelectedIndex;
            Settings.View.FullScreenInfo.FullPath = chkFullInfoFullPath.Checked;
        }

        /// <summary>
        /// The confirm option only matters when Escape closes the program, so it is greyed out
        /// otherwise. Its Checked value is kept and still saved while the box is disabled.
        /// </summary>
        private void chkCloseWithEsc_CheckedChanged(object sender, EventArgs e)
        {
            chkCloseWithEscConfirm.Enabled = chkCloseWithEsc.Checked;
        }

        /// <summary>
        /// The full-path option is only relevant when the file name appears in the title, so it is
        /// greyed out otherwise.
        /// </summary>
        private void chkShowFilenameInTitle_CheckedChanged(object sender, EventArgs e)
        {
            chkShowFullFilenameInTitle.Enabled = chkShowFilenameInTitle.Checked;
        }

        private void btnFullInfoFont_Click(object sender, EventArgs e)
        // Schriftart für die Infoleiste im Vollbildmodus wählen
        {
            // The dialog opens on the font currently shown in the text box, which may be an
            // unsaved choice from an earlier click.
            dlgFont.Font = Fnc.StringToFont(txtFullInfoFont.Text, Settings.View.FullScreenInfo.TextFont);
            dlgFont.Color = Settings.View.FullScreenInfo.ForeColor;
            if (dlgFont.ShowDialog() == DialogResult.OK)
            {
                // The Font type converter turns the chosen font into its text form, a family name
                // followed by the size in points. The text stays in the box until OK parses it
                // into Settings.
                System.ComponentModel.TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                txtFullInfoFont.Text = fc.ConvertToString(dlgFont.Font);
            }
        }

        private void btnFullInfoForeColor_Click(object sender, EventArgs e)
        // Textfarbe für die Infoleiste im Vollbildmodus auswählen
        {
            dlgColor.Color = txtFullInfoForeColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                txtFullInfoForeColor.BackColor = dlgColor.Color;
        }

        private void btnFullInfoBackColor_Click(object sender, EventArgs e)
        // Hintergrundfarbe für die Infoleiste im Vollbildmodus auswählen
        {
            dlgColor.Color = txtFullInfoBackColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                txtFullInfoBackColor.BackColor = dlgColor.Color;
        }

        /// <summary>
        /// Applies both integration options at once, under HKEY_CURRENT_USER and in the user's own
        /// SendTo folder. Each part has its own try block, so a failure in one does not stop the
        /// other; any failure sets error for the single final message.
        /// </summary>
        private void btnIntegrate_Click(object sender, EventArgs e)
        // Explorerintegration
        {
            bool error = false;

            if (chkIntegrateFolders.Checked)
            // im Contextmenü für Ordner integrieren
            {
                try
                {
                    // SetValue creates the missing key path, and the empty value name writes the
                    // key's default value. Quoting the exe path and "%1" keeps paths with spaces
                    // as one argument each; Load compares against this exact string.
                    Registry.SetValue("HKEY_CURRENT_USER\\Software\\Classes\\Folder\\shell\\Picture Viewer\\command", "", "\"" + Settings.Config.AppExeFile + "\" \"%1\"");
                }
                catch { error = true; }
            }
            else
            // aus dem Contextmenü für Ordner entfernen
            {
                try
                {
                    // Deleting the verb key removes its command subkey with it. The empty catch
                    // also covers a key that was never created, so turning off an integration that
                    // never existed still reports success.
                    Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\Folder\\shell\\Picture Viewer");
                }
                catch { }
            }

            if (chkIntegrateSendTo.Checked)
            // im "Senden an" Menü integrieren
            {
                try
                {
                    string pfad = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
                    // An existing link is deleted first so that a new one is always written with
                    // the current exe path.
                    if (System.IO.File.Exists(pfad + "Picture Viewer.lnk"))
                        System.IO.File.Delete(pfad + "Picture Viewer.lnk");

                    // The Windows Script Host COM object creates the shortcut; CreateShortcut
                    // returns an untyped object that must be cast to IWshShortcut before its
                    // properties can be set.
                    IWshRuntimeLibrary.WshShell wshShell = new WshShellClass();
                    IWshRuntimeLibrary.IWshShortcut MyShortcut;
                    MyShortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(pfad + "Picture Viewer.lnk");
                    MyShortcut.WindowStyle = 1;	// 1 = Normal, 3 = Maximized, 7 = Minimized
                    MyShortcut.TargetPath = Settings.Config.AppExeFile;
                    // The suffix ", 0" takes the first icon stored in the exe.
                    MyShortcut.IconLocation = Settings.Config.AppExeFile + ", 0";
                    MyShortcut.Save();
                }
                catch
                {
                    error = true;
                }
            }
            else
            // aus dem "Senden an" Menü entfernen
            {
                try
                {
                    // The existence check means a link that is already gone is not counted as an
                    // error; only a failure while deleting sets error.
                    string pfad = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
                    if (System.IO.File.Exists(pfad + "Picture Viewer.lnk"))
                        System.IO.File.Delete(pfad + "Picture Viewer.lnk");
                }
                catch
                {
                    error = true;
                }
            }

            // Both parts share one flag, so a partial failure shows the same error message as a
            // full failure.
            if (error)
            {
                MessageBox.Show(Lang.GetStr("Settings.MsgIntegrationErrText", "Die Integrationseinstellungen konnten nicht oder nur teilweise übernommen werden."),
                                Lang.GetStr("Settings.MsgIntegrationTitle", "Integration"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Lang.GetStr("Settings.MsgIntegrationOkText", "Die Integrationseinstellungen wurde erfolgreich übernommen."),
                                Lang.GetStr("Settings.MsgIntegrationTitle", "Integration"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
