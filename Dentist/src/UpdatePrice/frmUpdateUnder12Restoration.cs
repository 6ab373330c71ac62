/*
 * Shows a fixed-size dialog with a notice label and two buttons. Each click passes a flag to
 * UpdateUnder12Restoration.UpdatePrice. The form closes only when that call returns true, so a
 * failed update leaves the dialog open for another try.
 */
using System;
using System.ComponentModel;
using BralaTix;
using Dentist.UpdatePrice;

namespace Dentist.UpdatePrice
{
	/// <summary>
	/// Both buttons call UpdateUnder12Restoration.UpdatePrice: true applies the tariff and false removes it.
	/// </summary>
	public class frmUpdateUnder12Restoration : System.Windows.Forms.Form
	{
		private IContainer components;
		private System.Windows.Forms.Panel panel1;
		private ParizButton btnOk;
		private System.Windows.Forms.Label label1;
		private ParizButton btnCancel;

		public frmUpdateUnder12Restoration() {
			this.InitializeComponent();
		}

		private void btnOk_Click(object sender, EventArgs e) {
			if (!UpdateUnder12Restoration.UpdatePrice(true))
				return;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			if (!UpdateUnder12Restoration.UpdatePrice(false))
				return;
			this.Close();
		}

		/// <summary>
		/// Releases designer-created components only when disposing explicitly, then lets the base
		/// form finish its cleanup.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dentist.UpdatePrice.frmUpdateUnder12Restoration));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new BralaTix.ParizButton();
			this.btnOk = new BralaTix.ParizButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.panel1.Location = new System.Drawing.Point(7, 7);
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.panel1.Size = new System.Drawing.Size(359, 153);
			this.panel1.TabIndex = 1;
			this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Abort;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.Location = new System.Drawing.Point(37, 110);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(143, 29);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "حذف تعرفه اختصاصی";
			this.btnCancel.TextAdv = "حذف تعرفه اختصاصی";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.ButtonMode = BralaTix.ParizButton.Mode.Save;
			this.btnOk.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.btnOk.Image = global::Dentist.Properties.Resources.blank;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOk.Location = new System.Drawing.Point(186, 110);
			this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(134, 29);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "ثبت تعرفه اختصاصی";
			this.btnOk.TextAdv = "ثبت تعرفه اختصاصی";
			this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.label1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(8);
			this.label1.Size = new System.Drawing.Size(317, 84);
			this.label1.TabIndex = 5;
			this.label1.Text = "با توجه به اینکه تعرفه اختصاصی، مغایر با دستورالعمل تعرفه تیرماه 1399 بیمه نیروهای مسلح است، مسئولیت ثبت این تعرفه با پزشک محترم / نماینده محترم درمانگاه است.";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(373, 167);
			this.Controls.Add(this.panel1);
			this.MaximumSize = new System.Drawing.Size(389, 206);
			this.MinimumSize = new System.Drawing.Size(389, 206);
			this.Name = "frmUpdateUnder12Restoration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تعرفه ترمیم زیر 12 سال";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
