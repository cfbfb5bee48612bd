using System;

namespace PicView
{
	public partial class formProperties : System.Windows.Forms.Form
	{
		/// <summary>
		/// KeyPreview is set here so the form's KeyDown sees Escape before the focused control.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPicName = new System.Windows.Forms.Label();
			this.lblFormat = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblPath = new System.Windows.Forms.Label();
			this.lblAttribs = new System.Windows.Forms.Label();
			this.txtPicName = new System.Windows.Forms.TextBox();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.txtAttribs = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpDateTime = new System.Windows.Forms.GroupBox();
			this.lblAccessed = new System.Windows.Forms.Label();
			this.lblModified = new System.Windows.Forms.Label();
			this.lblCreated = new System.Windows.Forms.Label();
			this.txtAccessed = new System.Windows.Forms.TextBox();
			this.txtModified = new System.Windows.Forms.TextBox();
			this.txtCreated = new System.Windows.Forms.TextBox();
			this.grpSize = new System.Windows.Forms.GroupBox();
			this.lblMemSize = new System.Windows.Forms.Label();
			this.lblBitsPerPixel = new System.Windows.Forms.Label();
			this.lblSizeInchCm = new System.Windows.Forms.Label();
			this.lblResolution = new System.Windows.Forms.Label();
			this.lblBytes = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.txtMemSize = new System.Windows.Forms.TextBox();
			this.txtBitsPerPixel = new System.Windows.Forms.TextBox();
			this.txtSizeInchCm = new System.Windows.Forms.TextBox();
			this.txtResolution = new System.Windows.Forms.TextBox();
			this.txtBytes = new System.Windows.Forms.TextBox();
			this.txtSize = new System.Windows.Forms.TextBox();
			this.tcProperties = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.tabExif = new System.Windows.Forms.TabPage();
			this.lvProperties = new System.Windows.Forms.ListView();
			this.colPropName = new System.Windows.Forms.ColumnHeader();
			this.colPropValue = new System.Windows.Forms.ColumnHeader();
			this.grpDateTime.SuspendLayout();
			this.grpSize.SuspendLayout();
			this.tcProperties.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabExif.SuspendLayout();
			this.SuspendLayout();
			//
			//lblPicName
			//
			this.lblPicName.AutoSize = true;
			this.lblPicName.Location = new System.Drawing.Point(9, 12);
			this.lblPicName.Name = "lblPicName";
			this.lblPicName.Size = new System.Drawing.Size(53, 13);
			this.lblPicName.TabIndex = 0;
			this.lblPicName.Text = "Bildname:";
			//
			//lblFormat
			//
			this.lblFormat.AutoSize = true;
			this.lblFormat.Location = new System.Drawing.Point(9, 33);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(68, 13);
			this.lblFormat.TabIndex = 0;
			this.lblFormat.Text = "Dateiformat:";
			//
			//lblFileName
			//
			this.lblFileName.AutoSize = true;
			this.lblFileName.Location = new System.Drawing.Point(9, 54);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(62, 13);
			this.lblFileName.TabIndex = 0;
			this.lblFileName.Text = "Dateiname:";
			//
			//lblPath
			//
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(9, 75);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(64, 13);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "Verzeichnis:";
			//
			//lblAttribs
			//
			this.lblAttribs.AutoSize = true;
			this.lblAttribs.Location = new System.Drawing.Point(9, 96);
			this.lblAttribs.Name = "lblAttribs";
			this.lblAttribs.Size = new System.Drawing.Size(54, 13);
			this.lblAttribs.TabIndex = 0;
			this.lblAttribs.Text = "Attribute:";
			//
			//txtPicName
			//
			this.txtPicName.BackColor = System.Drawing.SystemColors.Window;
			this.txtPicName.Location = new System.Drawing.Point(108, 9);
			this.txtPicName.Name = "txtPicName";
			this.txtPicName.ReadOnly = true;
			this.txtPicName.Size = new System.Drawing.Size(501, 21);
			this.txtPicName.TabIndex = 1;
			//
			//txtFormat
			//
			this.txtFormat.BackColor = System.Drawing.SystemColors.Window;
			this.txtFormat.Location = new System.Drawing.Point(108, 30);
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.ReadOnly = true;
			this.txtFormat.Size = new System.Drawing.Size(501, 21);
			this.txtFormat.TabIndex = 2;
			//
			//txtFileName
			//
			this.txtFileName.BackColor = System.Drawing.SystemColors.Window;
			this.txtFileName.Location = new System.Drawing.Point(108, 51);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(501, 21);
			this.txtFileName.TabIndex = 3;
			//
			//txtPath
			//
			this.txtPath.BackColor = System.Drawing.SystemColors.Window;
			this.txtPath.Location = new System.Drawing.Point(108, 72);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(501, 21);
			this.txtPath.TabIndex = 4;
			//
			//txtAttribs
			//
			this.txtAttribs.BackColor = System.Drawing.SystemColors.Window;
			this.txtAttribs.Location = new System.Drawing.Point(108, 93);
			this.txtAttribs.Name = "txtAttribs";
			this.txtAttribs.ReadOnly = true;
			this.txtAttribs.Size = new System.Drawing.Size(501, 21);
			this.txtAttribs.TabIndex = 5;
			//
			//btnClose
			//
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(531, 429);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(105, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Schließen";
			this.btnClose.UseVisualStyleBackColor = true;
			//
			//grpDateTime
			//
			this.grpDateTime.Controls.Add(this.lblAccessed);
			this.grpDateTime.Controls.Add(this.lblModified);
			this.grpDateTime.Controls.Add(this.lblCreated);
			this.grpDateTime.Controls.Add(this.txtAccessed);
			this.grpDateTime.Controls.Add(this.txtModified);
			this.grpDateTime.Controls.Add(this.txtCreated);
			this.grpDateTime.Location = new System.Drawing.Point(9, 123);
			this.grpDateTime.Name = "grpDateTime";
			this.grpDateTime.Size = new System.Drawing.Size(387, 93);
			this.grpDateTime.TabIndex = 6;
			this.grpDateTime.TabStop = false;
			this.grpDateTime.Text = "Zeitinformationen";
			//
			//lblAccessed
			//
			this.lblAccessed.AutoSize = true;
			this.lblAccessed.Location = new System.Drawing.Point(9, 63);
			this.lblAccessed.Name = "lblAccessed";
			this.lblAccessed.Size = new System.Drawing.Size(80, 13);
			this.lblAccessed.TabIndex = 0;
			this.lblAccessed.Text = "Letzter Zugriff:";
			//
			//lblModified
			//
			this.lblModified.AutoSize = true;
			this.lblModified.Location = new System.Drawing.Point(9, 42);
			this.lblModified.Name = "lblModified";
			this.lblModified.Size = new System.Drawing.Size(56, 13);
			this.lblModified.TabIndex = 0;
			this.lblModified.Text = "Geändert:";
			//
			//lblCreated
			//
			this.lblCreated.AutoSize = true;
			this.lblCreated.Location = new System.Drawing.Point(9, 21);
			this.lblCreated.Name = "lblCreated";
			this.lblCreated.Size = new System.Drawing.Size(44, 13);
			this.lblCreated.TabIndex = 0;
			this.lblCreated.Text = "Erstellt:";
			//
			//txtAccessed
			//
			this.txtAccessed.BackColor = System.Drawing.SystemColors.Window;
			this.txtAccessed.Location = new System.Drawing.Point(108, 60);
			this.txtAccessed.Name = "txtAccessed";
			this.txtAccessed.ReadOnly = true;
			this.txtAccessed.Size = new System.Drawing.Size(270, 21);
			this.txtAccessed.TabIndex = 2;
			//
			//txtModified
			//
			this.txtModified.BackColor = System.Drawing.SystemColors.Window;
			this.txtModified.Location = new System.Drawing.Point(108, 39);
			this.txtModified.Name = "txtModified";
			this.txtModified.ReadOnly = true;
			this.txtModified.Size = new System.Drawing.Size(270, 21);
			this.txtModified.TabIndex = 1;
			//
			//txtCreated
			//
			this.txtCreated.BackColor = System.Drawing.SystemColors.Window;
			this.txtCreated.Location = new System.Drawing.Point(108, 18);
			this.txtCreated.Name = "txtCreated";
			this.txtCreated.ReadOnly = true;
			this.txtCreated.Size = new System.Drawing.Size(270, 21);
			this.txtCreated.TabIndex = 0;
			//
			//grpSize
			//
			this.grpSize.Controls.Add(this.lblMemSize);
			this.grpSize.Controls.Add(this.lblBitsPerPixel);
			this.grpSize.Controls.Add(this.lblSizeInchCm);
			this.grpSize.Controls.Add(this.lblResolution);
			this.grpSize.Controls.Add(this.lblBytes);
			this.grpSize.Controls.Add(this.lblSize);
			this.grpSize.Controls.Add(this.txtMemSize);
			this.grpSize.Controls.Add(this.txtBitsPerPixel);
			this.grpSize.Controls.Add(this.txtSizeInchCm);
			this.grpSize.Controls.Add(this.txtResolution);
			this.grpSize.Controls.Add(this.txtBytes);
			this.grpSize.Controls.Add(this.txtSize);
			this.grpSize.Location = new System.Drawing.Point(9, 222);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(387, 153);
			this.grpSize.TabIndex = 7;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Größeninformationen";
			//
			//lblMemSize
			//
			this.lblMemSize.AutoSize = true;
			this.lblMemSize.Location = new System.Drawing.Point(9, 84);
			this.lblMemSize.Name = "lblMemSize";
			this.lblMemSize.Size = new System.Drawing.Size(80, 13);
			this.lblMemSize.TabIndex = 0;
			this.lblMemSize.Text = "Speichergröße:";
			//
			//lblBitsPerPixel
			//
			this.lblBitsPerPixel.AutoSize = true;
			this.lblBitsPerPixel.Location = new System.Drawing.Point(9, 126);
			this.lblBitsPerPixel.Name = "lblBitsPerPixel";
			this.lblBitsPerPixel.Size = new System.Drawing.Size(55, 13);
			this.lblBitsPerPixel.TabIndex = 0;
			this.lblBitsPerPixel.Text = "Farbtiefe:";
			//
			//lblSizeInchCm
			//
			this.lblSizeInchCm.AutoSize = true;
			this.lblSizeInchCm.Location = new System.Drawing.Point(9, 63);
			this.lblSizeInchCm.Name = "lblSizeInchCm";
			this.lblSizeInchCm.Size = new System.Drawing.Size(66, 13);
			this.lblSizeInchCm.TabIndex = 0;
			this.lblSizeInchCm.Text = "Druckgröße:";
			//
			//lblResolution
			//
			this.lblResolution.AutoSize = true;
			this.lblResolution.Location = new System.Drawing.Point(9, 105);
			this.lblResolution.Name = "lblResolution";
			this.lblResolution.Size = new System.Drawing.Size(59, 13);
			this.lblResolution.TabIndex = 0;
			this.lblResolution.Text = "Auflösung:";
			//
			//lblBytes
			//
			this.lblBytes.AutoSize = true;
			this.lblBytes.Location = new System.Drawing.Point(9, 42);
			this.lblBytes.Name = "lblBytes";
			this.lblBytes.Size = new System.Drawing.Size(64, 13);
			this.lblBytes.TabIndex = 0;
			this.lblBytes.Text = "Dateigröße:";
			//
			//lblSize
			//
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(9, 21);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(55, 13);
			this.lblSize.TabIndex = 0;
			this.lblSize.Text = "Bildgröße:";
			//
			//txtMemSize
			//
			this.txtMemSize.BackColor = System.Drawing.SystemColors.Window;
			this.txtMemSize.Location = new System.Drawing.Point(108, 81);
			this.txtMemSize.Name = "txtMemSize";
			this.txtMemSize.ReadOnly = true;
			this.txtMemSize.Size = new System.Drawing.Size(270, 21);
			this.txtMemSize.TabIndex = 3;
			//
			//txtBitsPerPixel
			//
			this.txtBitsPerPixel.BackColor = System.Drawing.SystemColors.Window;
			this.txtBitsPerPixel.Location = new System.Drawing.Point(108, 123);
			this.txtBitsPerPixel.Name = "txtBitsPerPixel";
			this.txtBitsPerPixel.ReadOnly = true;
			this.txtBitsPerPixel.Size = new System.Drawing.Size(270, 21);
			this.txtBitsPerPixel.TabIndex = 5;
			//
			//txtSizeInchCm
			//
			this.txtSizeInchCm.BackColor = System.Drawing.SystemColors.Window;
			this.txtSizeInchCm.Location = new System.Drawing.Point(108, 60);
			this.txtSizeInchCm.Name = "txtSizeInchCm";
			this.txtSizeInchCm.ReadOnly = true;
			this.txtSizeInchCm.Size = new System.Drawing.Size(270, 21);
			this.txtSizeInchCm.TabIndex = 2;
			//
			//txtResolution
			//
			this.txtResolution.BackColor = System.Drawing.SystemColors.Window;
			this.txtResolution.Location = new System.Drawing.Point(108, 102);
			this.txtResolution.Name = "txtResolution";
			this.txtResolution.ReadOnly = true;
			this.txtResolution.Size = new System.Drawing.Size(270, 21);
			this.txtResolution.TabIndex = 4;
			//
			//txtBytes
			//
			this.txtBytes.BackColor = System.Drawing.SystemColors.Window;
			this.txtBytes.Location = new System.Drawing.Point(108, 39);
			this.txtBytes.Name = "txtBytes";
			this.txtBytes.ReadOnly = true;
			this.txtBytes.Size = new System.Drawing.Size(270, 21);
			this.txtBytes.TabIndex = 1;
			//
			//txtSize
			//
			this.txtSize.BackColor = System.Drawing.SystemColors.Window;
			this.txtSize.Location = new System.Drawing.Point(108, 18);
			this.txtSize.Name = "txtSize";
			this.txtSize.ReadOnly = true;
			this.txtSize.Size = new System.Drawing.Size(270, 21);
			this.txtSize.TabIndex = 0;
			//
			//tcProperties
			//
			this.tcProperties.Controls.Add(this.tabGeneral);
			this.tcProperties.Controls.Add(this.tabExif);
			this.tcProperties.Location = new System.Drawing.Point(9, 9);
			this.tcProperties.Name = "tcProperties";
			this.tcProperties.SelectedIndex = 0;
			this.tcProperties.Size = new System.Drawing.Size(627, 411);
			this.tcProperties.TabIndex = 0;
			//
			//tabGeneral
			//
			this.tabGeneral.Controls.Add(this.grpSize);
			this.tabGeneral.Controls.Add(this.lblPicName);
			this.tabGeneral.Controls.Add(this.grpDateTime);
			this.tabGeneral.Controls.Add(this.txtAttribs);
			this.tabGeneral.Controls.Add(this.txtFileName);
			this.tabGeneral.Controls.Add(this.lblPath);
			this.tabGeneral.Controls.Add(this.txtPath);
			this.tabGeneral.Controls.Add(this.txtFormat);
			this.tabGeneral.Controls.Add(this.lblFormat);
			this.tabGeneral.Controls.Add(this.txtPicName);
			this.tabGeneral.Controls.Add(this.lblFileName);
			this.tabGeneral.Controls.Add(this.lblAttribs);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(619, 385);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "Allgemein";
			this.tabGeneral.UseVisualStyleBackColor = true;
			//
			//tabExif
			//
			this.tabExif.Controls.Add(this.lvProperties);
			this.tabExif.Location = new System.Drawing.Point(4, 22);
			this.tabExif.Name = "tabExif";
			this.tabExif.Padding = new System.Windows.Forms.Padding(3);
			this.tabExif.Size = new System.Drawing.Size(619, 385);
			this.tabExif.TabIndex = 1;
			this.tabExif.Text = "EXIF-Informationen";
			this.tabExif.UseVisualStyleBackColor = true;
			//
			//lvProperties
			//
			this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colPropName,
				this.colPropValue
			});
			this.lvProperties.FullRowSelect = true;
			this.lvProperties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvProperties.Location = new System.Drawing.Point(9, 9);
			this.lvProperties.Name = "lvProperties";
			this.lvProperties.ShowItemToolTips = true;
			this.lvProperties.Size = new System.Drawing.Size(600, 366);
			this.lvProperties.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvProperties.TabIndex = 0;
			this.lvProperties.UseCompatibleStateImageBehavior = false;
			this.lvProperties.View = System.Windows.Forms.View.Details;
			//
			//colPropName
			//
			this.colPropName.Width = 200;
			//
			//formProperties
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(646, 463);
			this.Controls.Add(this.tcProperties);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bildeigenschaften";
			this.Load += new System.EventHandler(this.formProperties_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formProperties_KeyDown);
			this.grpDateTime.ResumeLayout(false);
			this.grpDateTime.PerformLayout();
			this.grpSize.ResumeLayout(false);
			this.grpSize.PerformLayout();
			this.tcProperties.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			this.tabExif.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
