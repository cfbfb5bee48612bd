/*
 * Modal text-input dialog. The caller fills lblInput and txtInput and may set pubMatchRegEx. On
 * OK, text that fails the pattern brings up a message and the dialog stays open. Enter in the text
 * box takes the same path as the OK button, and Escape cancels.
 */
using System;
using System.Windows.Forms;

namespace PicView
{
	public class formInputDlg : Form
	{
		/// <summary>
		/// Null or empty turns validation off. Otherwise the text is tested with Regex.IsMatch,
		/// which succeeds on a match anywhere in the text unless the pattern is anchored with ^ and
		/// $.
		/// </summary>
		public string pubMatchRegEx;
		public string pubMatchDescription = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Label lblInput;
		public System.Windows.Forms.TextBox txtInput;

		public formInputDlg()
		{
			//
			// Diese Methode wird für die Unterstützung des Seiten-Designers benötigt.
			// Der Inhalt der Methode kann mit dem Code-Editor nicht geändert werden.
			//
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


		// WICHTIG: Der folgende Prozeduren-Codeblock wird vom Seiten-Designer benötigt.
		// Die Änderung kann auf dieser Seite im Seiten-Designer vorgenommen werden.
		// Bearbeiten Sie die Prozedur nicht mit dem Code-Editor.
		#region "Vom Windows Form-Designer generierter Code "

		[System.Diagnostics.DebuggerStepThrough()] private void InitializeComponent()
		{
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(288, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(180, 87);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblInput
            // 
            this.lblInput.Location = new System.Drawing.Point(9, 9);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(387, 42);
            this.lblInput.TabIndex = 6;
            this.lblInput.Text = "Text eingeben:";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(9, 54);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(384, 21);
            this.txtInput.TabIndex = 0;
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            // 
            // formInputDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(403, 121);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInputDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Texteingabe";
            this.Load += new System.EventHandler(this.formInputDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formInputDlg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region " Programmcode "

		private void UpdateLanguage()
		{
			Int32 nFontSize;

			try 
			{
				// A size that is not a whole number, such as "9.5", throws and falls back to 8.
				nFontSize = Convert.ToInt32(Lang.GetStr("General.Font.Size", "8"));
			} 
			catch 
			{
				nFontSize = 8;
			}

			this.Font = new System.Drawing.Font(Lang.GetStr("General.Font.Name", "Tahoma"), nFontSize);

			// Buttons

			btnOk.Text = Lang.GetStr("General.Button.Ok", "Ok");
			btnCancel.Text = Lang.GetStr("General.Button.Cancel", "Abbrechen");
		}

		#endregion

		#region "Ereignis-Behandlung"

		private void formInputDlg_Load(object sender, EventArgs e)
		{

			// Sprache übernehmen
			UpdateLanguage();
		}

		/// <summary>
		/// KeyPreview is on, so Escape reaches the form even while the text box has focus.
		/// </summary>
		private void formInputDlg_KeyDown(object sender, KeyEventArgs e)
		{
			
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and resetting it to None below keeps
			// the dialog open after a failed check. btnOk has no DialogResult of its own, so this
			// handler decides the result.
			DialogResult = DialogResult.OK;

			if ((pubMatchRegEx == null) || (pubMatchRegEx == "")) return;
			
			if (! System.Text.RegularExpressions.Regex.IsMatch(txtInput.Text, pubMatchRegEx))
			{
				MessageBox.Show( Lang.GetStr("InputDlg.MsgInvalidText","Der eingegebene Text entspricht " + 
										  "nicht den Vorgaben.\\w\\w{0}", pubMatchDescription), 
							     Lang.GetStr("InputDlg.MsgInvalidTitle","Ungültige Eingabe"), 
								 MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txtInput.Focus();
				DialogResult = DialogResult.None;
			}	
		}
		#endregion

		private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is the carriage return that Enter sends; it runs the OK logic directly,
			// including the pattern check.
			if (e.KeyChar == (char)13)
			{
				btnOk_Click(sender, e);
			}
		}
	}
}
