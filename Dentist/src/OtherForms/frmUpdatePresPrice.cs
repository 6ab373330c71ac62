/*
 * Reprices stored prescription services for a Persian-calendar date range and the ticked insurers.
 * A Save click runs CheckValidation, which loads the matching prescriptions and asks the user to
 * confirm. It then runs CreateBackup, and only after both pass does it start a worker thread. For
 * each service row the worker asks Price.GetServicePriceForUpdate for a new price and share, and
 * writes back only the rows that differ. The UI thread and the worker share two pieces of state:
 * the operationCanceled flag, and btnSave.Enabled, which marks a run in progress for FormClosing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist.OtherForms
{
	/// <summary>
	/// Recalculates stored service prices of prescriptions in a date range for the ticked insurers.
	/// The work runs on a worker thread and can be stopped from Cancel.
	/// </summary>
	internal class frmUpdatePresPrice : System.Windows.Forms.Form
	{
		/// <summary>
		/// Written by btnCancel_Click on the UI thread and read by the worker before each
		/// prescription; the worker clears it at the start of every run.
		/// </summary>
		private bool operationCanceled;
		private IContainer components;
		private Panel pnlMain;
		private ParizButton btnCancel;
		private ParizButton btnSave;
		private CheckBox cbTamin;
		private CheckBox cbSalamat;
		private CheckBox cbNirooMosalah;
		private TextBox txtDoctorName;
		private Label label4;
		private Label label1;
		private DateBox dateBoxEnd;
		private DateBox dateBoxSatrt;
		private ProgressBar progressBar1;

		public frmUpdatePresPrice() {
			this.InitializeComponent();
			this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			this.BackColor = MedicalVars.formBackColor;
			// The worker thread sets the progress bar and buttons directly; this lets those calls
			// run without the cross-thread check.
			Control.CheckForIllegalCrossThreadCalls = false;
			Parameters.ReloadSystemParameters();
		}

		/// <summary>
		/// The end date is always today. Year97Dey and Year99Tir tick only cbNirooMosalah, and any
		/// value not listed sets no start date.
		/// </summary>
		public frmUpdatePresPrice(UpdatePrice.CalculateYear calcYear)
			: this() {
			this.dateBoxEnd.SetDate(DateTime.Now);
			// Each case puts the start on the first day of a Persian month; Year99Dey, for
			// example, gives 1399/10/01.
			switch (calcYear) {
			case UpdatePrice.CalculateYear.Year97:
				this.dateBoxSatrt.SetDate("1397/01/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year97Dey:
				this.dateBoxSatrt.SetDate("1397/10/01");
				this.cbNirooMosalah.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year98:
				this.dateBoxSatrt.SetDate("1398/01/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year99:
				this.dateBoxSatrt.SetDate("1399/01/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year99Tir:
				this.dateBoxSatrt.SetDate("1399/04/01");
				this.cbNirooMosalah.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year99Dey:
				this.dateBoxSatrt.SetDate("1399/10/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year1400:
				this.dateBoxSatrt.SetDate("1400/01/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			case UpdatePrice.CalculateYear.Year1401:
				this.dateBoxSatrt.SetDate("1401/01/01");
				this.cbNirooMosalah.Checked = this.cbSalamat.Checked = this.cbTamin.Checked = true;
				break;
			}
		}

		/// <summary>
		/// A failed or declined step stops the chain, so no price is changed unless the rows were
		/// found, the user confirmed and the backup call returned true.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e) {
			DataTable dt;
			if (!this.CheckValidation(out dt))
				return;
			if (!this.CreateBackup())
				return;
			this.UpdateSelectedPrice(dt);
		}

		/// <summary>
		/// Returns at once, so the click handler does not wait; the thread is a foreground thread
		/// by default and keeps the process running until it finishes.
		/// </summary>
		private void UpdateSelectedPrice(DataTable dt) {
			new Thread(new ParameterizedThreadStart(this.UpdateSelectedPriceThread)).Start((object)dt);
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// While the worker runs the button is in Abort mode and only raises the flag. The flag
			// is checked before each prescription.
			if (this.btnCancel.ButtonMode == ParizButton.Mode.Close)
				this.Close();
			else
				this.operationCanceled = true;
		}

		/// <summary>
		/// Returns true only when the dates are readable and pass the Equal check, at least one
		/// insurer is ticked, the Niroo index check passes where it applies, the query returns rows
		/// and the user answers Yes; every other path shows a message first.
		/// </summary>
		private bool CheckValidation(out DataTable dt) {
			dt = null;
			DateTime startDate = default(DateTime);
			DateTime endDate = default(DateTime);
			try {
				if (!this.dateBoxSatrt.IsPersianDate(out startDate) || !this.dateBoxEnd.IsPersianDate(out endDate) || this.dateBoxSatrt.Equal(this.dateBoxEnd) == 1) {
					ParizMessage.ShowOkMessage("بازه زمانی را به درستی انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
					this.dateBoxSatrt.Focus();
					return false;
				}else if (!this.cbNirooMosalah.Checked && !this.cbSalamat.Checked && !this.cbTamin.Checked) {
					ParizMessage.ShowOkMessage("حداقل یکی از انواع بیمه را انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
					this.cbNirooMosalah.Focus();
					return false;
				}else {
					PersianCalendar persianCalendar = new PersianCalendar();
					// Each part is zero-padded so the text compares against nd as a string; year
					// 97, month 1, day 5 gives "970105".
					string startDateText = DateAdv.GetYear(persianCalendar.GetYear(startDate), DateAdv.YearFormat.Digit2).ToString("D2") + persianCalendar.GetMonth(startDate).ToString("D2") + persianCalendar.GetDayOfMonth(startDate).ToString("D2");
					string endDateText = DateAdv.GetYear(persianCalendar.GetYear(endDate), DateAdv.YearFormat.Digit2).ToString("D2") + persianCalendar.GetMonth(endDate).ToString("D2") + persianCalendar.GetDayOfMonth(endDate).ToString("D2");
					// Unpadded year form, compared as an integer against 13960401. The index check
					// applies only when cbNirooMosalah is ticked.
					string endDateFull = DateAdv.GetYear(persianCalendar.GetYear(endDate), DateAdv.YearFormat.Digit4).ToString() + persianCalendar.GetMonth(endDate).ToString("D2") + persianCalendar.GetDayOfMonth(endDate).ToString("D2");
					if (this.cbNirooMosalah.Checked && Convert.ToInt32(endDateFull) >= 13960401 && !UpdatePrice96.CheckNirooIndex())
						return false;
					// "1=0" lets every ticked insurer append " or ..." the same way; with none
					// ticked the clause matches no rows.
					string insuranceFilter = "";
					// The codes match GlobalVars.InsuranceType: 104 Niroo and 103 Tamin.
					if (this.cbNirooMosalah.Checked)
						insuranceFilter += " or pt=104 ";
					// A strict greater-than on 1050, so a pt of 105 itself is not selected while
					// 1051 is.
					if (this.cbSalamat.Checked)
						insuranceFilter += " or pt>1050 ";
					if (this.cbTamin.Checked)
						insuranceFilter += " or pt=103 ";
					// With only Tamin ticked, the tail reads "(1=0  or pt=103 )". nd is compared
					// as text against the six-character date strings.
					string Command = string.Format("select id,pt,pc,janbaz,soldier,ck,RD from prescription where nd>='{0}' and nd<='{1}' and (1=0 {2})", startDateText, endDateText, insuranceFilter);
					if (!Database.Query(MedicalVars.dataConnectionString, Command, out dt)) {
						ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
						return false;
					}else if (dt.Rows.Count == 0) {
						ParizMessage.ShowOkMessage("در این بازه زمانی نسخه ای ثبت نشده است!", ParizMessageIcon.Warning, "خطا");
						return false;
					}else
						return ParizMessage.ShowYesNoMessage(string.Format("در این بازه زمانی، تعداد {0} نسخه ثبت شده است، آیا ادامه می دهید؟", dt.Rows.Count), ParizMessageIcon.Question, "اصلاح قیمت ها") == System.Windows.Forms.DialogResult.Yes;
				}
			}catch (Exception ex) {
				Error.SaveToFile(ex, "Error 581");
				ParizMessage.ShowOkMessage("خطای شماره 581", ParizMessageIcon.Error, "Error 581");
				return false;
			}
		}

		/// <summary>
		/// The backup result gates the update; if Backup.CreateBackup returns false, btnSave_Click
		/// stops before the thread starts.
		/// </summary>
		private bool CreateBackup() {
			ParizMessage.ShowOkMessage("قبل از شروع عملیات اصلاح قیمت ها بایستی از بانک اطلاعاتی پشتیبان تهیه نمایید!", ParizMessageIcon.Information, "اصلاح قیمت ها");
			return Backup.CreateBackup(true, false, false);
		}

		/// <summary>
		/// obj is the DataTable from CheckValidation. There is no transaction, so rows written
		/// before a cancel, failed lookup or error stay changed.
		/// </summary>
		private void UpdateSelectedPriceThread(object obj) {
			// Starts as null so the finally block can try Close even when the constructor or Open
			// failed.
			OleDbConnection oleDbConnection = null;
			try {
				// Clearing the flag here stops a cancel from an earlier run from ending this one
				// at once.
				this.operationCanceled = false;
				// A disabled btnSave also blocks closing the form until the finally block
				// re-enables it.
				this.pnlMain.Enabled = false;
				this.btnSave.Enabled = false;
				// Abort mode makes btnCancel_Click set the flag instead of closing the form.
				this.btnCancel.ButtonMode = ParizButton.Mode.Abort;
				DataTable prescriptions = (DataTable)obj;
				this.progressBar1.Value = 0;
				this.progressBar1.Minimum = 0;
				// One step per prescription, so Value reaches Maximum on a full run.
				this.progressBar1.Maximum = prescriptions.Rows.Count;
				int updatedCount = 0;
				oleDbConnection = new OleDbConnection(MedicalVars.dataConnectionString);
				oleDbConnection.Open();
				foreach (DataRow presRow in prescriptions.Rows) {
					// A cancel returns without the summary message; the finally block still
					// restores the controls.
					if (this.operationCanceled)
						return;
					// The bar moves before the prescription is processed, so after a cancel or
					// error it also counts the prescription that was not finished.
					this.progressBar1.Value += 1;
					Application.DoEvents();
					// A null id becomes 0, and the detail query then looks up id=0.
					int presId = presRow.IsNull("id") ? 0 : Convert.ToInt32(presRow["id"]);
					int pc = presRow.IsNull("pc") ? 0 : Convert.ToInt32(presRow["pc"]);
					int pt = presRow.IsNull("pt") ? 0 : Convert.ToInt32(presRow["pt"]);
					bool jb = !presRow.IsNull("janbaz") && Convert.ToBoolean(presRow["janbaz"]);
					bool sd = !presRow.IsNull("soldier") && Convert.ToBoolean(presRow["soldier"]);
					// RD is passed as the index argument of the price lookup; a non-string value
					// makes the cast throw, which ends in the Error 586 handler.
					string index = presRow.IsNull("RD") ? "" : (string)presRow["RD"];
					string Command1 = string.Format("select * from presdetail where id={0}", presId);
					DataTable details = new DataTable();
					// All lookups and updates in the run share one open connection.
					if (!AccessDatabase.Query(oleDbConnection, Command1, out details)) {
						ParizMessage.ShowOkMessage("خطای شماره 582", ParizMessageIcon.Error, "Error 582");
						return;
					}
					foreach (DataRow detailRow in details.Rows) {
						int serviceId = detailRow.IsNull("sid") ? 0 : Convert.ToInt32(detailRow["sid"]);
						// A missing mr counts as 1, while the other missing fields count as 0.
						int mr = detailRow.IsNull("mr") ? 1 : Convert.ToInt32(detailRow["mr"]);
						int oldPrice = detailRow.IsNull("mp") ? 0 : Convert.ToInt32(detailRow["mp"]);
						int oldShare = detailRow.IsNull("ms") ? 0 : Convert.ToInt32(detailRow["ms"]);
						int ps;
						int ss;
						// A failed lookup ends the whole run with no message from this method.
						if (!Price.GetServicePriceForUpdate(oleDbConnection, pt, pc, jb, sd, serviceId, mr, index, out ps, out ss))
							return;
						// Writes only changed price or share. updatedCount counts service rows,
						// not prescriptions. Rows match on id and sid, so repeated sid rows in one
						// prescription get the same values.
						if (oldPrice != ps || oldShare != ss) {
							// Only integers are formatted into the command, taken from the row and
							// the price lookup.
							string Command2 = string.Format("update presDetail set mp={0}, ms={1} where id={2} and sid={3}", new object[4] {
								ps,
								ss,
								presId,
								serviceId
							});
							if (!AccessDatabase.NonQuery(oleDbConnection, Command2)) {
								ParizMessage.ShowOkMessage("خطای شماره 582", ParizMessageIcon.Error, "Error 582");
								return;
							}
							++updatedCount;
						}
					}
				}
				// The finally block enables the button again right after this.
				this.btnCancel.Enabled = false;
				ParizMessage.ShowOkMessage(string.Format("قیمت های تعداد {0} خدمت به روز گردید!", updatedCount), ParizMessageIcon.Information, "اصلاح قیمتها");
			}catch (Exception ex) {
				// Prescriptions already updated before the exception keep their new prices.
				this.btnCancel.Enabled = false;
				Error.SaveToFile(ex, "Error 586");
				ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
			}finally {
				// Close throws if the connection was never created. The empty catch lets the
				// controls below be restored on every exit path.
				try {
					oleDbConnection.Close();
				}catch {
				}
				// These lines run on success, cancel, early return and error alike, putting the
				// form back into its idle state.
				this.pnlMain.Enabled = true;
				this.btnSave.Enabled = true;
				this.btnCancel.Enabled = true;
				this.btnCancel.ButtonMode = ParizButton.Mode.Close;
			}
		}

		/// <summary>
		/// Closing is refused while the worker runs, which is when btnSave is disabled.
		/// </summary>
		private void frmUpdatePresPrice_FormClosing(object sender, FormClosingEventArgs e) {
			// btnSave is disabled only between the start of the worker and its finally block.
			if (this.btnSave.Enabled)
				return;
			e.Cancel = true;
		}

		/// <summary>
		/// Disposes the designer components container when disposing, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a fixed 321x385 form: the equal minimum and maximum sizes prevent resizing.
		/// pnlMain holds the date boxes, the three insurer boxes and a read-only warning text, with
		/// the progress bar under it. btnCancel starts in Close mode, and the designer wires the
		/// Save, Cancel and FormClosing handlers here.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dentist.OtherForms.frmUpdatePresPrice));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.dateBoxEnd = new BralaTix.DateBox();
			this.dateBoxSatrt = new BralaTix.DateBox();
			this.cbTamin = new System.Windows.Forms.CheckBox();
			this.cbSalamat = new System.Windows.Forms.CheckBox();
			this.cbNirooMosalah = new System.Windows.Forms.CheckBox();
			this.txtDoctorName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new BralaTix.ParizButton();
			this.btnSave = new BralaTix.ParizButton();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMain.Controls.Add(this.dateBoxEnd);
			this.pnlMain.Controls.Add(this.dateBoxSatrt);
			this.pnlMain.Controls.Add(this.cbTamin);
			this.pnlMain.Controls.Add(this.cbSalamat);
			this.pnlMain.Controls.Add(this.cbNirooMosalah);
			this.pnlMain.Controls.Add(this.txtDoctorName);
			this.pnlMain.Controls.Add(this.label4);
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMain.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.pnlMain.Size = new System.Drawing.Size(305, 271);
			this.pnlMain.TabIndex = 0;
			this.dateBoxEnd.Day = (short)0;
			this.dateBoxEnd.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.dateBoxEnd.Location = new System.Drawing.Point(110, 142);
			this.dateBoxEnd.Margin = new System.Windows.Forms.Padding(0);
			this.dateBoxEnd.Month = (short)0;
			this.dateBoxEnd.Name = "dateBoxEnd";
			this.dateBoxEnd.Size = new System.Drawing.Size(121, 23);
			this.dateBoxEnd.TabIndex = 1;
			this.dateBoxEnd.Year = (short)0;
			this.dateBoxSatrt.Day = (short)0;
			this.dateBoxSatrt.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.dateBoxSatrt.Location = new System.Drawing.Point(110, 114);
			this.dateBoxSatrt.Margin = new System.Windows.Forms.Padding(0);
			this.dateBoxSatrt.Month = (short)0;
			this.dateBoxSatrt.Name = "dateBoxSatrt";
			this.dateBoxSatrt.Size = new System.Drawing.Size(121, 23);
			this.dateBoxSatrt.TabIndex = 0;
			this.dateBoxSatrt.Year = (short)0;
			this.cbTamin.AutoSize = true;
			this.cbTamin.Location = new System.Drawing.Point(126, 209);
			this.cbTamin.Name = "cbTamin";
			this.cbTamin.Size = new System.Drawing.Size(126, 18);
			this.cbTamin.TabIndex = 3;
			this.cbTamin.Text = "بیمه تامین اجتماعی";
			this.cbTamin.UseVisualStyleBackColor = true;
			this.cbSalamat.AutoSize = true;
			this.cbSalamat.Location = new System.Drawing.Point(163, 233);
			this.cbSalamat.Name = "cbSalamat";
			this.cbSalamat.Size = new System.Drawing.Size(89, 18);
			this.cbSalamat.TabIndex = 4;
			this.cbSalamat.Text = "بیمه سلامت";
			this.cbSalamat.UseVisualStyleBackColor = true;
			this.cbNirooMosalah.AutoSize = true;
			this.cbNirooMosalah.Location = new System.Drawing.Point(127, 185);
			this.cbNirooMosalah.Name = "cbNirooMosalah";
			this.cbNirooMosalah.Size = new System.Drawing.Size(125, 18);
			this.cbNirooMosalah.TabIndex = 2;
			this.cbNirooMosalah.Text = "بیمه نیروهای مسلح";
			this.cbNirooMosalah.UseVisualStyleBackColor = true;
			this.txtDoctorName.BackColor = System.Drawing.Color.White;
			this.txtDoctorName.Location = new System.Drawing.Point(11, 11);
			this.txtDoctorName.MaxLength = 40;
			this.txtDoctorName.Multiline = true;
			this.txtDoctorName.Name = "txtDoctorName";
			this.txtDoctorName.ReadOnly = true;
			this.txtDoctorName.Size = new System.Drawing.Size(281, 83);
			this.txtDoctorName.TabIndex = 0;
			this.txtDoctorName.TabStop = false;
			this.txtDoctorName.Text = "لطفا در انتخاب بازه زمانی دقت نمایید. عملیات تغییر قیمتها برگشت پذیر نیست. با انجام این عمل، قیمت تمامی نسخ ثبت شده در بازه زمانی انتخابی، به قیمت ثبت شده در قسمت تغییر تعرفه اصلاح می شود.";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(234, 146);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "تا:";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(234, 118);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 14);
			this.label1.TabIndex = 6;
			this.label1.Text = "از تاریخ:";
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Close;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.Location = new System.Drawing.Point(73, 305);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(66, 29);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "بستن";
			this.btnCancel.TextAdv = "";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
			this.btnSave.Image = global::Dentist.Properties.Resources.blank;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Location = new System.Drawing.Point(145, 305);
			this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 29);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "تغییر قیمت";
			this.btnSave.TextAdv = "تغییر قیمت";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressBar1.Location = new System.Drawing.Point(0, 271);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(305, 18);
			this.progressBar1.TabIndex = 3;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(305, 346);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(321, 385);
			this.MinimumSize = new System.Drawing.Size(321, 385);
			this.Name = "frmUpdatePresPrice";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تغییر قیمت نسخ ثبت شده";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdatePresPrice_FormClosing);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
