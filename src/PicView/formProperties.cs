/*
 * Shows a read-only properties dialog for one image file: its name, format, folder, attributes,
 * timestamps, pixel, print and memory sizes, and its EXIF fields. Before showing the form, the
 * caller sets pubFileName and pubPictureBox, which must already hold a loaded Image. The Load
 * handler first localizes every caption through UpdateLanguage. It then fills the General tab from
 * the file system (path, attributes, times, length) and from the in-memory image (dimensions,
 * resolution, pixel format). EXIF tags are read once into the shared ExifReader and placed into
 * configured list-view groups through AddPropertyItemString; the EXIF tab is dropped when nothing
 * gets listed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PicView
{
    public partial class formProperties : System.Windows.Forms.Form
    {

        /// <summary>
        /// Source of every pixel-based value on the General tab and of the EXIF data; its Image
        /// must be non-null before Load runs, because it is dereferenced without a check.
        /// </summary>
        public PictureBox pubPictureBox;

        /// <summary>
        /// Full path of the shown image. Load passes it to File.GetAttributes and FileInfo, so it
        /// must name an existing file or Load throws.
        /// </summary>
        public string pubFileName = "";


        #region " Windows-Generated-Code "

        //required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        public formProperties()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private Label lblPicName;
        private Label lblFormat;
        private Label lblFileName;
        private Label lblPath;
        private Label lblAttribs;
        private TextBox txtPicName;
        private TextBox txtFormat;
        private TextBox txtFileName;
        private TextBox txtPath;
        private TextBox txtAttribs;
        private Button btnClose;

        #endregion

        private GroupBox grpDateTime;
        private Label lblAccessed;
        private Label lblModified;
        private Label lblCreated;
        private TextBox txtAccessed;
        private TextBox txtModified;
        private TextBox txtCreated;

        private GroupBox grpSize;
        private Label lblBytes;
        private Label lblSize;
        private TextBox txtBytes;
        private TextBox txtSize;

        private Label lblResolution;
        private TextBox txtResolution;
        private Label lblSizeInchCm;
        private TextBox txtSizeInchCm;
        private Label lblBitsPerPixel;
        private TextBox txtBitsPerPixel;
        private Label lblMemSize;
        private TextBox txtMemSize;

        private TabControl tcProperties;
        private TabPage tabGeneral;
        private TabPage tabExif;
        private ListView lvProperties;
        private ColumnHeader colPropName;
        private ColumnHeader colPropValue;

        /// <summary>
        /// Overwrites the German captions set in InitializeComponent with localized strings,
        /// keeping them as defaults. It runs at the start of Load, so the captions are replaced
        /// before any field is filled.
        /// </summary>
        private void UpdateLanguage()
        {

            int nFontSize;

            // A missing or non-numeric font size from the language data makes Convert throw; the
            // catch falls back to 8 points instead of failing the dialog.
            try
            {

                nFontSize = Convert.ToInt32(Lang.GetStr("General.Font.Size", "8"));

            }

            catch
            {

                nFontSize = 8;

            }

            Font = new Font(Lang.GetStr("General.Font.Name", "Tahoma"), nFontSize);
            Text = Lang.GetStr("FileProp.Form.Title", "Bildeigenschaften");

            tabGeneral.Text = Lang.GetStr("FileProp.tabGeneral", "Allgemein");
            lblPicName.Text = Lang.GetStr("FileProp.lblPicName", "Bildname:");
            lblFormat.Text = Lang.GetStr("FileProp.lblFormat", "Bildformat:");
            lblFileName.Text = Lang.GetStr("FileProp.lblFileName", "Dateiname:");
            lblPath.Text = Lang.GetStr("FileProp.lblPath", "Verzeichnis:");
            lblAttribs.Text = Lang.GetStr("FileProp.lblAttribs", "Attribute:");

            grpDateTime.Text = Lang.GetStr("FileProp.grpDateTime", "Zeitinformationen");
            lblCreated.Text = Lang.GetStr("FileProp.lblCreated", "Erstellt:");
            lblModified.Text = Lang.GetStr("FileProp.lblModified", "Geändert:");
            lblAccessed.Text = Lang.GetStr("FileProp.lblAccessed", "Letzter Zugriff:");

            grpSize.Text = Lang.GetStr("FileProp.grpSize", "Größeninformationen");
            lblSize.Text = Lang.GetStr("FileProp.lblSize", "Bildgröße:");
            lblBytes.Text = Lang.GetStr("FileProp.lblBytes", "Dateigröße:");
            lblSizeInchCm.Text = Lang.GetStr("FileProp.lblSizeInchCm", "Druckgröße:");
            lblMemSize.Text = Lang.GetStr("FileProp.lblMemSize", "Speichergröße:");
            lblResolution.Text = Lang.GetStr("FileProp.lblResolution", "Auflösung:");
            lblBitsPerPixel.Text = Lang.GetStr("FileProp.lblBitsPerPixel", "Farbtiefe:");

            tabExif.Text = Lang.GetStr("FileProp.tabExif", "EXIF-Informationen");

            btnClose.Text = Lang.GetStr("General.Button.Close", "Schließen");

        }

        /// <summary>
        /// Shared between Load and AddPropertyItemString: ReadProperties must fill it before
        /// GetPropertyString is asked for any key.
        /// </summary>
        private ExifReader EXIF = new ExifReader();

        

        private void formProperties_Load(Object eventSender, EventArgs eventArgs)
        {

            this.UpdateLanguage();

            string sText;
            
            txtPicName.Text = Fnc.GetFileName(this.pubFileName);

            sText = "";

            // The extension is lower-cased, so ".JPG" and ".jpg" both map to JPEG; an extension
            // not listed here leaves the format box empty.
            switch (Path.GetExtension(this.pubFileName).ToLower())
            {

                case ".bmp":
                    sText = Lang.GetStr("FileProp.txtFormatBMP", "BMP (Bitmap)");
                    break;

                case ".gif":
                    sText = Lang.GetStr("FileProp.txtFormatGIF", "GIF (Graphic Import Filter)");
                    break;

                case ".ico":
                    sText = Lang.GetStr("FileProp.txtFormatICO", "ICO (Windows Icon)");
                    break;

                case ".jpg":
                case ".jpe":
                case ".jpeg":
                    sText = Lang.GetStr("FileProp.txtFormatJPG", "JPEG (Joint Photographic Experts Group)");
                    break;

                case ".png":
                    sText = Lang.GetStr("FileProp.txtFormatPNG", "PNG (Portable Network Graphic)");
                    break;

                case ".tif":
                case ".tiff":
                    sText = Lang.GetStr("FileProp.txtFormatTIF", "TIFF (Tagged Image File Format)");
                    break;

                case ".wmf":
                    sText = Lang.GetStr("FileProp.txtFormatWMF", "WMF (Windows Metafile)");
                    break;

                case ".emf":
                    sText = Lang.GetStr("FileProp.txtFormatEMF", "EMF (Enhanced Metafile)");
                    break;

            }

            txtFormat.Text = sText;

            txtFileName.Text = this.pubFileName;
            txtPath.Text = Fnc.GetFileDir(this.pubFileName);

            sText = "";
            FileAttributes faAttribs = File.GetAttributes(this.pubFileName);

            // Each set attribute appends ", name"; the leading separator is stripped afterwards.
            // Example: Archive plus ReadOnly on an indexed file gives "Geändert, Schreibgeschützt,
            // Indiziert".
            if ((faAttribs & FileAttributes.Archive) == FileAttributes.Archive)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrArchive", "Geändert");
            }

            if ((faAttribs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrReadOnly", "Schreibgeschützt");
            }

            if ((faAttribs & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrHidden", "Versteckt");
            }

            if ((faAttribs & FileAttributes.Offline) == FileAttributes.Offline)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrOffline", "Offline");
            }

            if ((faAttribs & FileAttributes.System) == FileAttributes.System)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrSystem", "System");
            }

            if ((faAttribs & FileAttributes.Temporary) == FileAttributes.Temporary)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrTemp", "Temporär");
            }

            if ((faAttribs & FileAttributes.Compressed) == FileAttributes.Compressed)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrCompr", "Komprimiert");
            }

            if ((faAttribs & FileAttributes.Encrypted) == FileAttributes.Encrypted)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrEnc", "Verschlüsselt");
            }

            // This test is inverted on purpose: "indexed" is shown when the NotContentIndexed flag
            // is absent. So a file with no flags at all still reads "Indiziert", and the "Normal"
            // text only appears when NotContentIndexed is the sole flag.
            if ((faAttribs & FileAttributes.NotContentIndexed) != FileAttributes.NotContentIndexed)
            {
                sText += ", " + Lang.GetStr("FileProp.AttrIndex", "Indiziert");
            }

            if (sText.StartsWith(", "))
            {
                sText = sText.Substring(2, sText.Length - 2);
            }

            if (sText == "")
            {
                sText = Lang.GetStr("FileProp.AttrNormal", "Normal (keine Attribute gesetzt)");
            }

            txtAttribs.Text = sText;

            //Zeitstempel
            FileInfo objFileInfo = new FileInfo(this.pubFileName);
            // Each timestamp is shown twice, as local time and as UTC, both in the general "G"
            // date/time format.
            txtCreated.Text = objFileInfo.CreationTime.ToString("G") + " (" + objFileInfo.CreationTimeUtc.ToString("G") + " UTC)";
            txtModified.Text = objFileInfo.LastWriteTime.ToString("G") + " (" + objFileInfo.LastWriteTimeUtc.ToString("G") + " UTC)";
            txtAccessed.Text = objFileInfo.LastAccessTime.ToString("G") + " (" + objFileInfo.LastAccessTimeUtc.ToString("G") + " UTC)";

            //Größeneigenschaften
            txtSize.Text = Lang.GetStr("FileProp.txtSize", "{0} x {1} Pixel ({2} MPixel)", this.pubPictureBox.Image.Width + "\0" + this.pubPictureBox.Image.Height + "\0" + ((this.pubPictureBox.Image.Width * this.pubPictureBox.Image.Height) / 1000000.0).ToString("#,##0.00"));

            //Dateigröße
            if (objFileInfo.Length > 1048576)
            {
                // Values go to Lang.GetStr as one string joined by '\0': KB, bytes, MB. Above
                // 1,048,576 bytes (strictly greater) the MB template is used. Example: 2,097,152
                // bytes gives "2.00 MB (2,097,152 Bytes)"; the KB value is passed but this default
                // template does not use it.
                txtBytes.Text = Lang.GetStr("FileProp.txtBytesMB", "{2} MB ({1} Bytes)", (objFileInfo.Length / 1024.0).ToString("#,##0.00") + "\0" + objFileInfo.Length.ToString("#,##0") + "\0" + (objFileInfo.Length / 1024.0 / 1024.0).ToString("#,##0.00"));
            }
            else
            {
                txtBytes.Text = Lang.GetStr("FileProp.txtBytes", "{0} KB ({1} Bytes)", (objFileInfo.Length / 1024.0).ToString("#,##0.00") + "\0" + objFileInfo.Length.ToString("#,##0") + "\0" + (objFileInfo.Length / 1024.0 / 1024.0).ToString("#,##0.00"));
            }

            // Print size is pixels divided by dots per inch, then times 2.54 for centimetres.
            // Example: 3000 px at 300 dpi gives 10.0 inches, which is 25.4 cm.
            double dblSizeInchX = this.pubPictureBox.Image.Width / this.pubPictureBox.Image.HorizontalResolution;
            double dblSizeInchY = this.pubPictureBox.Image.Height / this.pubPictureBox.Image.VerticalResolution;
            double dblSizeCmX = dblSizeInchX * 2.54;
            double dblSizeCmY = dblSizeInchY * 2.54;

            txtResolution.Text = Lang.GetStr("FileProp.txtResolution", "{0} x {1} dpi", this.pubPictureBox.Image.HorizontalResolution + "\0" + this.pubPictureBox.Image.VerticalResolution);
            txtSizeInchCm.Text = Lang.GetStr("FileProp.txtSizeInchCm", "{2} x {3} cm ({0} x {1} Zoll)", (dblSizeInchX).ToString("#,##0.0") + "\0" + (dblSizeInchY).ToString("#,##0.0") + "\0" + (dblSizeCmX).ToString("#,##0.0") + "\0" + (dblSizeCmY).ToString("#,##0.0") + "\0");

            // Display form of the pixel format: "Format24bppRgb" becomes "24 bpp Rgb" after the
            // two replacements.
            int iBpP = Fnc.GetBitsPerPixel(this.pubPictureBox.Image.PixelFormat);
            sText = this.pubPictureBox.Image.PixelFormat.ToString();
            sText = sText.Replace("Format", "");
            sText = sText.Replace("bpp", " bpp ");

            double dblColorCount = Fnc.GetColorBits(this.pubPictureBox.Image.PixelFormat);

            // A colour-bit count of -1 or less is treated as unknown and left as is. Otherwise it
            // is turned into a colour count, e.g. 24 bits gives 2^24 = 16,777,216 colours.
            if (dblColorCount > -1)
            {
                dblColorCount = Math.Pow(2, dblColorCount);
            }

            // The full text needs both the colour count and the bits per pixel. If either is
            // unknown, only the cleaned pixel-format name ({1}) is shown.
            if (dblColorCount > -1 && iBpP > -1)
            {
                txtBitsPerPixel.Text = Lang.GetStr("FileProp.txtBitsPerPixel", "{2} Farben, {0} Bits/Pixel ({1})", iBpP.ToString() + "\0" + sText + "\0" + dblColorCount.ToString("#,##0"));
            }
            else
            {
                txtBitsPerPixel.Text = Lang.GetStr("FileProp.txtBitsPerPixelUnknown", "{1}", iBpP.ToString() + "\0" + sText);
            }

            // Uncompressed memory size is width times height times bytes per pixel. Example: 1920
            // x 1080 at 32 bpp is 4 bytes per pixel, giving 8,294,400 bytes, shown as 7.91 MB
            // (8,100.0 kB).
            if (iBpP > -1)
            {
                double dblPixelSize = iBpP / 8.0;
                double dblMemSize = this.pubPictureBox.Image.Width * this.pubPictureBox.Image.Height * dblPixelSize;
                txtMemSize.Text = Lang.GetStr("FileProp.txtMemSize", "{0} MB ({1} kB)", (dblMemSize / 1024 / 1024).ToString("#,##0.00") + "\0" + (dblMemSize / 1024).ToString("#,##0.0") + "\0" + dblMemSize.ToString("#,##0"));
            }
            else
            {
                txtMemSize.Text = Lang.GetStr("FileProp.txtMemSizeUnknown", "(unbekannt)");
            }

            // When ReadProperties returns false, no groups or items are added. The list then stays
            // empty, and the EXIF tab is removed below.
            bool blnExif = this.EXIF.ReadProperties(this.pubPictureBox.Image);

            if (blnExif)
            {

                // BeginUpdate/EndUpdate suspends redrawing while groups and items are added. The
                // list view sorts items ascending by text, so the enumeration order of ExifData
                // does not decide the display order.
                lvProperties.BeginUpdate();

				// Add the standard groups to the ListView
                foreach (Settings.CExifConfigGroup grp in Settings.ExifConfig.Groups)
                {
                    // Groups must exist before items are added, because AddPropertyItemString
                    // looks its group up by name.
                    lvProperties.Groups.Add(grp.GroupName, grp.GroupTitle);
                }

                // Add the group for unknown fields
                lvProperties.Groups.Add("InternalNoCategory", "Nicht erkannte Felder");

                // Check each EXIF item
                foreach (var item in EXIF.ExifData)
                {

                    // ExifData yields DictionaryEntry pairs whose Value holds the parsed tag.
                    ExifReader.CExifData objItem = (ExifReader.CExifData)((System.Collections.DictionaryEntry)item).Value;

                    // Skip some fields
                    if (objItem.Id != 0x501B && objItem.Id != 0x8773 && objItem.ValueString != "")
                    {

                        // Check if field is known?
                        if (Settings.ExifConfig.Fields.ContainsKey(objItem.Id))
                        {

                            Settings.CExifConfigField objItemCfg = Settings.ExifConfig.Fields[objItem.Id];
                            // A tag listed in the configuration is shown under its configured
                            // group and title. An unlisted tag appears only when
                            // ShowNotListedFields is on, placed in the fallback group and titled
                            // with its raw key.
                            AddPropertyItemString(objItem.Key, objItemCfg.GroupName, objItemCfg.FieldTitle);

                        }

                        // Field unknown? Add to misc-group;
                        else if (Settings.ExifConfig.ShowNotListedFields)
                        {

                            AddPropertyItemString(objItem.Key, "InternalNoCategory", objItem.Key);

                        }

                    }

                }

                lvProperties.EndUpdate();

            }

            // This also covers a successful EXIF read where every tag was skipped or had an empty
            // value.
            if (lvProperties.Items.Count == 0)
            {
                tcProperties.TabPages.Remove(tabExif);
            }

            // The name column is sized to its longest text, and the value column takes the rest of
            // the client width. The extra pixel is subtracted so the columns fit inside the client
            // width.
            this.colPropName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            colPropValue.Width = (lvProperties.ClientSize.Width - this.colPropName.Width - 1);

        }


        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even while a child control
        /// has focus.
        /// </summary>
        private void formProperties_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {

            //Escape = Schließen

            if (eventArgs.KeyCode == Keys.Escape)
            {
                Close();
            }

        }
        /// <summary>
        /// Adds one name/value row to the given group, using the formatted value that the shared
        /// ExifReader returns for sKey. A tag whose formatted value is empty is dropped here, in
        /// addition to the ValueString check made by the caller.
        /// </summary>
        private void AddPropertyItemString(string sKey, string sGroup, string sText)
        {
            string sValue = this.EXIF.GetPropertyString(sKey);
            if (sValue != "")
            {
                ListViewItem objLvItem = new ListViewItem(lvProperties.Groups[sGroup]);
                objLvItem.Text = sText;
                objLvItem.SubItems.Add(sValue);
                lvProperties.Items.Add(objLvItem);
            }

        }

    }
}
