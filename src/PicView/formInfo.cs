/*
 * About dialog: on load it takes its font, title and close-button text from Lang, then fills the
 * labels from Application.ProductName and ProductVersion. Escape or the close button closes it.
 */
using System;
using System.Windows.Forms;

namespace PicView
{
	/// <summary>
	/// About dialog: product name and version of the program.
	/// </summary>
	public class formInfo : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;

		public formInfo()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region "Vom Windows Form-Designer generierter Code "

		[System.Diagnostics.DebuggerStepThrough()] private void InitializeComponent()
		{
            this.btnClose = new System.Windows.Forms.Button();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(144, 87);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 24);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(9, 9);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(375, 30);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = "Picture Viewer";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(9, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(375, 30);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // formInfo
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(393, 121);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.Load += new System.EventHandler(this.formInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formInfo_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion

		private void UpdateLanguage()
		{
			Int32 nFontSize;

			// A font size that Convert cannot read as a whole number, such as "8.5", falls back to
			// 8.
			try
			{
				nFontSize = Convert.ToInt32(Lang.GetStr("General.Font.Size", "8"));
			}
			catch
			{
				nFontSize = 8;
			}

			this.Font = new System.Drawing.Font(Lang.GetStr("General.Font.Name", "Tahoma"), nFontSize);

			// {0} in the title is replaced by the product name, giving "Über Picture Viewer" with
			// the default text.
			this.Text = Lang.GetStr("Info.Form.Title", "Über {0}", Application.ProductName);
			btnClose.Text = Lang.GetStr("General.Button.Close", "Schließen");
		}

		private void formInfo_Load(object sender, EventArgs e)
		{
			UpdateLanguage();

			lblProduct.Text = Application.ProductName;
			lblVersion.Text = Lang.GetStr("Info.lblVersion", "Version {0}", Application.ProductVersion);
		}

		private void formInfo_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Escape reaches this handler even when the button has focus.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
	}
}
