/*
 * Shows a modal password prompt that compares the typed text with the password passed to the
 * constructor and closes with DialogResult.OK on a match. Messages for empty or wrong input come
 * from a language table that UpdateLanguage loads, with built-in fallback text when a key is
 * missing. Cancel closes the form through the DialogResult preset on its button.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
	public class Frm_UserLogin : Form, ILCTFunctionForm
	{
		/// <summary>
		/// Static, so a table loaded by any instance's UpdateLanguage is shared by every instance;
		/// it stays null until UpdateLanguage has run.
		/// </summary>
		private static Hashtable _hsLangTable;

		private static Hashtable _hsProtocalTable;

		private string _passwordCmp = string.Empty;

		private string _passwordCmp1;

		private string _passwordCmp2;

		private IContainer components;

		private Label label_password;

		private CrystalButton crystalButton_ok;

		private CrystalButton crystalButton_cancel;

		private TextBox textBox_password;

		public Frm_UserLogin()
		{
			InitializeComponent();
		}

		public Frm_UserLogin(string password)
		{
			InitializeComponent();
			_passwordCmp = password;
			// For these two values the extra comparison fields stay null, so only _passwordCmp can
			// match; for any other value all three fields hold the same password.
			if (password != "666" && password != "888")
			{
				_passwordCmp1 = password;
				_passwordCmp2 = password;
			}
		}

		private void crystalButton_ok_Click(object sender, EventArgs e)
		{
			if (textBox_password.Text == string.Empty)
			{
				string langMsg = string.Empty;
				// If the key is absent or the table was never loaded, the fallback text on the
				// next line is shown.
				if (!CustomTransform.GetLanguageString("NoEmptyPassword", _hsLangTable, out langMsg))
				{
					langMsg = "密码不能为空！";
				}
				CustomMessageBox.ShowCustomMessageBox(this, langMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
			}
			else if (textBox_password.Text != _passwordCmp && textBox_password.Text != _passwordCmp1 && textBox_password.Text != _passwordCmp2)
			{
				textBox_password.Clear();
				string langMsg2 = string.Empty;
				if (!CustomTransform.GetLanguageString("NoEffectPassword", _hsLangTable, out langMsg2))
				{
					langMsg2 = "密码无效！";
				}
				CustomMessageBox.ShowCustomMessageBox(this, langMsg2, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
			}
			else
			{
				// Setting DialogResult closes a modal form; the return skips the refocus below,
				// which only the two failure branches reach.
				base.DialogResult = DialogResult.OK;
				return;
			}
			textBox_password.Focus();
		}

		private void Frm_UserLogin_Load(object sender, EventArgs e)
		{
		}

		public bool UpdateLanguage(string langFileName, string proxyLangName)
		{
			MultiLanguageUtils.UpdateLanguage(langFileName, this);
			MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
			MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
			return true;
		}

		public bool UpdateFont(Font font)
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label_password = new System.Windows.Forms.Label();
			this.crystalButton_ok = new Nova.Control.CrystalButton();
			this.crystalButton_cancel = new Nova.Control.CrystalButton();
			this.textBox_password = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.label_password.AutoEllipsis = true;
			this.label_password.Location = new System.Drawing.Point(12, 34);
			this.label_password.Name = "label_password";
			this.label_password.Size = new System.Drawing.Size(100, 20);
			this.label_password.TabIndex = 1;
			this.label_password.Text = "密码：";
			this.label_password.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.crystalButton_ok.AutoEllipsis = true;
			this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_ok.ButtonCornorRadius = 3;
			this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_ok.IsButtonFoucs = false;
			this.crystalButton_ok.Location = new System.Drawing.Point(50, 74);
			this.crystalButton_ok.Name = "crystalButton_ok";
			this.crystalButton_ok.Size = new System.Drawing.Size(77, 32);
			this.crystalButton_ok.TabIndex = 1;
			this.crystalButton_ok.Text = "登陆";
			this.crystalButton_ok.Transparency = 50;
			this.crystalButton_ok.UseVisualStyleBackColor = false;
			this.crystalButton_ok.Click += new System.EventHandler(crystalButton_ok_Click);
			this.crystalButton_cancel.AutoEllipsis = true;
			this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_cancel.ButtonCornorRadius = 3;
			this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_cancel.IsButtonFoucs = false;
			this.crystalButton_cancel.Location = new System.Drawing.Point(168, 74);
			this.crystalButton_cancel.Name = "crystalButton_cancel";
			this.crystalButton_cancel.Size = new System.Drawing.Size(77, 32);
			this.crystalButton_cancel.TabIndex = 2;
			this.crystalButton_cancel.Text = "取消";
			this.crystalButton_cancel.Transparency = 50;
			this.crystalButton_cancel.UseVisualStyleBackColor = false;
			this.textBox_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_password.Location = new System.Drawing.Point(118, 32);
			this.textBox_password.Name = "textBox_password";
			this.textBox_password.PasswordChar = '*';
			this.textBox_password.Size = new System.Drawing.Size(148, 25);
			this.textBox_password.TabIndex = 0;
			base.AcceptButton = this.crystalButton_ok;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(298, 118);
			base.Controls.Add(this.textBox_password);
			base.Controls.Add(this.crystalButton_cancel);
			base.Controls.Add(this.crystalButton_ok);
			base.Controls.Add(this.label_password);
			this.DoubleBuffered = true;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Frm_UserLogin";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "用户登陆";
			base.Load += new System.EventHandler(Frm_UserLogin_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
