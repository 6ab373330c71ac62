using System.Drawing;
using System.Windows.Forms;

namespace Dentist
{
    /// <summary>
    /// Small layout helpers for the forms whose designers are written by hand.
    /// </summary>
    static class FormParts
    {
        /// <summary>
        /// Sets name, position and size, then adds the control to parent. Height defaults to 24,
        /// and the same control is returned for further setup.
        /// </summary>
        internal static T Put<T>(Control parent, T control, string name, int x, int y, int width, int height = 24) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
            return control;
        }

        internal static Label Caption(Control parent, string text, int x, int y)
        {
            // The name comes from the parent's current child count, so it is unique only while no
            // controls are removed. The +3 lines the text up with 24-high inputs, and AutoSize
            // lets the text decide the final width.
            return Put(parent, new Label { Text = text, AutoSize = true }, "lbl" + parent.Controls.Count, x, y + 3, 90);
        }

        internal static DataGridView Grid(Control parent, string name, int x, int y, int width, int height)
        {
            var grid = Put(parent, new DataGridView(), name, x, y, width, height);
            // A display-only grid: no row editing, and exactly one whole row selected at a time.
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = Color.White;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            return grid;
        }

        internal static DataGridViewTextBoxColumn Column(DataGridView grid, string name, string header, string property = null, bool visible = true)
        {
            var column = new DataGridViewTextBoxColumn { Name = name, HeaderText = header, DataPropertyName = property, Visible = visible };
            grid.Columns.Add(column);
            return column;
        }

        internal static DataGridViewImageColumn ImageColumn(DataGridView grid, string name, string header, Image image)
        {
            // A fixed 40-pixel width, taken out of the grid's Fill sizing so it stays narrow.
            var column = new DataGridViewImageColumn { Name = name, HeaderText = header, Image = image, Width = 40, AutoSizeMode = DataGridViewAutoSizeColumnMode.None };
            grid.Columns.Add(column);
            return column;
        }

        /// <summary>Sets the shared look of those forms: Persian right-to-left, Tahoma.</summary>
        internal static void Setup(Form form, string name, string text, int width, int height)
        {
            form.Name = name;
            form.Text = text;
            form.ClientSize = new Size(width, height);
            form.RightToLeft = RightToLeft.Yes;
            form.Font = new Font("Tahoma", 8.25f);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}

namespace Dentist
{
    /// <summary>Runs the SQL of the hand-written forms with its values as ? parameters, in order.</summary>
    static class Sql
    {
        /// <summary>
        /// Values bind by position to the ? marks, and null becomes DBNull. On failure it shows
        /// error 380 and returns false.
        /// </summary>
        internal static bool Run(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql);
            foreach (object value in values)
                cmd.Parameters.Add(new OleDbParameter("?", value ?? System.DBNull.Value));
            if (BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmd))
                return true;
            BralaTix.ParizMessage.ShowOkMessage("خطای شماره 380", BralaTix.ParizMessageIcon.Error, "Error 380");
            return false;
        }

        internal static System.Data.DataTable Table(string sql, string error)
        {
            System.Data.DataTable dt;
            // A null table counts as a failure. The caller gets null after the message naming the
            // error number.
            if (!BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, sql, out dt) || dt == null)
            {
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره " + error, BralaTix.ParizMessageIcon.Error, "Error " + error);
                return null;
            }
            return dt;
        }
    }
}
