/*
 * A dialog that adds or edits one row of AdvancedPrice: a percentage tied to one service, doctor
 * and insurance. The constructor fills the doctor and insurance lists. Binding the insurance list
 * fires its SelectedValueChanged handler, which refills the service list with only the services
 * enabled for that insurance. On Load, the form either shows an existing row's values or
 * preselects values passed in by the caller. Save rejects a combination already stored, then
 * inserts or updates and asks GlobalTasks to refresh its cached data. OldAdvID decides insert or
 * update.
 */
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System;
using BralaTix;
using DordeRa;

namespace Dentist
{
	public partial class frmNewAdvPrice : ParizForm
	{
		//-----------------------------------------

		internal int OldAdvID;
		/// <summary>
		/// Values to preselect when creating a new row. bid goes to the insurance box, pc to the
		/// doctor box and gid to the service box. Zero means leave the box unselected. They are
		/// read only in Load, when OldAdvID is zero.
		/// </summary>
		private int bid;
		private int pc;
		private int gid;

		//-----------------------------------------

		public frmNewAdvPrice(int id)
		{
			// Must run first, because it wires cbAdvInsurance_SelectedValueChanged; the fill calls
			// below then trigger that handler.
			InitializeComponent();
			this.BackColor = MedicalVars.formBackColor;
			OldAdvID = id;
			//-------------------
			FillAdvDoctorBox();
			// Setting this DataSource, and clearing the selection when there is more than one row,
			// fires SelectedValueChanged, so cbAdvGroup is filled here as a side effect.
			FillInsuranceTypeBox();
		}

		/// <summary>
		/// Chains to this(0), so the boxes are already filled before these fields are set. Load
		/// runs only when the form is shown, which is after they are set.
		/// </summary>
		public frmNewAdvPrice(int bid, int pc, int gid) : this(0)
		{
			this.bid = bid;
			this.pc = pc;
			this.gid = gid;
		}

		//------------------------------------------------------

		private bool FillServiceBox()
		{
			string sql = null;
			DataTable Tbl = default(DataTable);

			try {
				sql = String.Format(@"select id,[name] from service where flag = True order by [name]");
				if (Database.Query(MedicalVars.dataConnectionString, sql, out Tbl) == false) {
					ParizMessage.ShowOkMessage("خطای شماره 258", default(ParizMessageIcon), "Error 258");
					return false;
				}

				cbAdvGroup.DataSource = Tbl;
				cbAdvGroup.DisplayMember = "name";
				cbAdvGroup.ValueMember = "id";

				if ((Tbl.Rows.Count > 1)) {
					cbAdvGroup.SelectedItem = null;
				}

				return true;

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 259");
				ParizMessage.ShowOkMessage("خطای شماره 259", default(ParizMessageIcon), "Error 259");
				return false;

			}

		}

		private bool FillInsuranceTypeBox()
		{
			string sql = null;
			DataTable Tbl = default(DataTable);

			try {
				sql = String.Format(@"select id,[name] from insurance where flag = True order by id");
				if (Database.Query(MedicalVars.dataConnectionString, sql, out Tbl) == false) {
					ParizMessage.ShowOkMessage("خطای شماره 260", default(ParizMessageIcon), "Error 260");
					return false;
				}

				cbAdvInsurance.DataSource = Tbl;
				cbAdvInsurance.DisplayMember = "name";
				cbAdvInsurance.ValueMember = "id";

				// With several insurances nothing is preselected, so the user must choose. With
				// exactly one row, that row stays selected.
				if ((Tbl.Rows.Count > 1) == true) {
					cbAdvInsurance.SelectedItem = null;
				}

				return true;

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 261");
				ParizMessage.ShowOkMessage("خطای شماره 261", default(ParizMessageIcon), "Error 261");
				return false;

			}

		}

		private bool FillAdvDoctorBox()
		{
			string sql = null;
			DataTable Tbl = default(DataTable);

			try {
				// The display text joins the PF column and the PC number. The bound value is PC,
				// which doctorCode is matched against.
				sql = String.Format("select PC, PF + ' - ' + str(PC) AS doctor_name from doctor where Exist=1 order by PC");
				//--------
				if ((Database.Query(MedicalVars.dataConnectionString, sql, out Tbl) == false)) {
					ParizMessage.ShowOkMessage("خطای شماره 194", default(ParizMessageIcon), "Error 194");
					return false;
				}
				//-------
				cbAdvDoctor.DataSource = Tbl;
				cbAdvDoctor.DisplayMember = "doctor_name";
				cbAdvDoctor.ValueMember = "PC";

				if ((Tbl.Rows.Count > 1)) {
					cbAdvDoctor.SelectedItem = null;
				}

				return true;

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 261");
				ParizMessage.ShowOkMessage("خطای شماره 261", default(ParizMessageIcon), "Error 261");
				return false;

			}

		}


		//------------------------------------------------------

		private void btnSave_Click(object sender, EventArgs e)
		{
			int AdvGroupBox;
			int AdvInsuranceBox;
			int AdvtDoctorBox;
			string sql;
			object ins = null;

			try {
				AdvGroupBox = 0;
				AdvInsuranceBox = 0;
				AdvtDoctorBox = 0;

				try {
					AdvGroupBox = Convert.ToInt32(cbAdvGroup.SelectedValue);
					AdvInsuranceBox = Convert.ToInt32(cbAdvInsurance.SelectedValue);
					AdvtDoctorBox = Convert.ToInt32(cbAdvDoctor.SelectedValue);
				} catch (Exception ex) {
					return;
				}

				// Convert.ToInt32(null) returns 0 rather than throwing, so an empty selection gets
				// past the conversions above and is caught here.
				if (cbAdvGroup.SelectedValue == null || cbAdvInsurance.SelectedValue == null || cbAdvDoctor.SelectedValue == null) {
					ParizMessage.ShowOkMessage("لطفا دندانپزشک، گروه خدمتی و بیمه را انتخاب نمایید!", default(ParizMessageIcon), "ثبت");
					return;
				}

				// The designer's initial Value is negative, so a box the user never filled fails
				// this check too.
				if (ntxtIncrementPercent.Value <= 0) {
					ParizMessage.ShowOkMessage("درصد افزایش تعداد K را وارد نمایید!", default(ParizMessageIcon), "ثبت");
					ntxtIncrementPercent.Focus();
					return;
				}

				sql = string.Format(@"select count(*) from advancedPrice where
                    serviceCode={0} and doctorCode={1} and insuranceCode={2} ", AdvGroupBox, AdvtDoctorBox, AdvInsuranceBox);
				// When editing, the row's own ID is excluded, so saving it unchanged does not
				// count as a duplicate.
				if ((OldAdvID != 0)) {
					sql += string.Format(" and id<>{0} ", OldAdvID);
				}
				//----------------
				if (Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out ins) == false) {
					ParizMessage.ShowOkMessage("خطای شماره 175", default(ParizMessageIcon), "Error 175");
					return;
				}

				if ((Convert.ToInt32(ins) > 0)) {
					ParizMessage.ShowOkMessage("اطلاعات مربوط به این گروه خدمتی برای این دندانپزشک قبلا ثبت شده است!", default(ParizMessageIcon), "ثبت");
					return;
				}
				//------------------- در صورت درست بودن بقیه موارد
				if ((OldAdvID == 0)) {
					// The new ID comes from Database.MaxField over AdvancedPrice.id rather than
					// from the database.
					int newID = (int)Database.MaxField(MedicalVars.dataConnectionString, "AdvancedPrice", "id");

					sql = string.Format(@"INSERT INTO AdvancedPrice(ID,serviceCode,doctorCode,insuranceCode,incrementPercent) 
                        VALUES({0},{1},{2},{3},{4})", newID, AdvGroupBox, AdvtDoctorBox, AdvInsuranceBox, ntxtIncrementPercent.Value);
				} else {
					sql = string.Format(@"UPDATE AdvancedPrice SET serviceCode={0}, doctorCode={1}, insuranceCode={2}, incrementPercent={3}
                        WHERE ID={4}", AdvGroupBox, AdvtDoctorBox, AdvInsuranceBox, ntxtIncrementPercent.Value, OldAdvID);
				}
				//---------------
				if ((Database.NonQuery(MedicalVars.dataConnectionString, sql) == false)) {
					ParizMessage.ShowOkMessage("خطای شماره 175", default(ParizMessageIcon), "Error 175");
					return;
				}
				//---------------
				GlobalTasks.RefreshAdvPriceData();
				//---------------
				ParizMessage.ShowOkMessage("اطلاعات با موفقیت ثبت گردید!", ParizMessageIcon.Ok, "ثبت");
				//---------------
				this.Close();

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 176");
				ParizMessage.ShowOkMessage("خطای شماره 176", default(ParizMessageIcon), "Error 176");
			}

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void frmNewAdvPrice_Load(object sender, EventArgs e)
		{
			string sql;
			DataRow Row = default(DataRow);

			try {
				//---------

				if (OldAdvID != 0) {
					sql = string.Format(@"select serviceCode, doctorCode, insuranceCode, incrementPercent from advancedPrice 
                        where id={0}", OldAdvID);
					//----------------------
					if ((Database.Query(MedicalVars.dataConnectionString, sql, out Row) == false)) {
						ParizMessage.ShowOkMessage("خطای شماره 399", default(ParizMessageIcon), "Error 399");
						return;
					}
					//----------------------
					if ((Row != null)) {
						// Insurance must be set before service. Changing insurance replaces
						// cbAdvGroup's DataSource, which would discard a service chosen earlier.
						cbAdvDoctor.SelectedValue = Row["doctorCode"];
						cbAdvInsurance.SelectedValue = Row["insuranceCode"];
						cbAdvGroup.SelectedValue = Row["serviceCode"];

						// Even when Row is null, the ID stays nonzero, so Save still takes the
						// UPDATE branch.
						ntxtIncrementPercent.Value = Convert.ToInt32(Row["incrementPercent"]);
					}
				} else {
					// Same order as the edit branch: insurance first, so the service list is
					// already filtered when gid is selected.
					if (bid != 0) {
						cbAdvInsurance.SelectedValue = bid;
					}

					if (pc != 0) {
						cbAdvDoctor.SelectedValue = pc;
					}

					if (gid != 0) {
						cbAdvGroup.SelectedValue = gid;
					}
				}
				//---------

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 400");
				ParizMessage.ShowOkMessage("خطای شماره 400", default(ParizMessageIcon), "Error 400");
			}

		}

		private void cbAdvInsurance_SelectedValueChanged(object sender, EventArgs e)
		{
			Fill_SeriveGroup_Adv_ComboBox();
		}

		private bool Fill_SeriveGroup_Adv_ComboBox()
		{
			int insid;
			string addIn;
			string sql;
			DataTable Tbl = default(DataTable);

			try {
				insid = 0;

				try {
					// A cleared insurance selection converts to 0, and that case lists every
					// flagged service.
					insid = Convert.ToInt32(cbAdvInsurance.SelectedValue);
				} catch (Exception ex) {
					return false;
				}

				addIn = " flag=True ";

				// The filter names a per-insurance column. For example, insurance id 3 produces "
				// flag=True and b3=True ", so only services with column b3 set are listed.
				if (insid != 0) {
					addIn += string.Format(" and b{0}=True ", insid);
				}

				sql = String.Format(@"select id,[name] from service where {0} order by [name]", addIn);
				if (Database.Query(MedicalVars.dataConnectionString, sql, out Tbl) == false) {
					ParizMessage.ShowOkMessage("خطای شماره 258", default(ParizMessageIcon), "Error 258");
					return false;
				}

				// Unlike the insurance and doctor lists, the selection is not cleared here.
				// Binding a non-empty list normally selects its first row, so a service may appear
				// chosen without the user picking one.
				cbAdvGroup.DataSource = Tbl;
				cbAdvGroup.DisplayMember = "name";
				cbAdvGroup.ValueMember = "id";

				return true;

			} catch (Exception ex) {
				Error.SaveToFile(ex, "Error 259");
				ParizMessage.ShowOkMessage("خطای شماره 259", default(ParizMessageIcon), "Error 259");
				return false;

			}

		}

	}
}
