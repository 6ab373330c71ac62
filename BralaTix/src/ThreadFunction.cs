/*
 * Marshals single property changes and calls on WinForms forms, controls, progress bars and grids
 * onto the UI thread, so worker threads can update the interface. Each public static method checks
 * InvokeRequired. When the caller is on another thread, it wraps a private ...Proc method of the
 * same shape in a matching private delegate and runs it through frm.Invoke. Otherwise it applies
 * the change directly. Because Control.Invoke is synchronous, the worker blocks until the UI
 * thread has applied the change, and exceptions thrown inside a Proc come back to the caller. The
 * class holds no state, so the methods can be called in any order.
 */
#region " Required Imports "
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;
#endregion

namespace BralaTix
{
    /// <summary>
    /// Only static members are declared, so callers use the class without creating an instance.
    /// </summary>
    public class ThreadFunction
    {
        #region " Delegates "
        /// <summary>
        /// Each delegate mirrors the parameter list of one ...Proc method, so Invoke can call it
        /// with an object array in that same order. A wrong count or type in that array fails when
        /// Invoke runs, not at compile time.
        /// </summary>
        private delegate void AddRowToDataGridViewDelegate(DataGridView dgv, object[] param);
        private delegate void ChangeControlForeColorDelegate(Control control, Color clr);
        private delegate void ChangeCursorDelegate(Control control, Cursor cursor);
        private delegate void ChangeDataGridViewCellDelegate(DataGridView dgv, int rno, string cellName, object param);
        private delegate void FormClosedDelegate(Form frm);
        private delegate void SetControlEnabledDelegate(Control control, bool b);
        private delegate void SetControlFocusDelegate(Form frm, Control control);
        private delegate void SetControlFontDelegate(Control control, Font font);
        private delegate void SetControlTextDelegate(Control control, string str);
        private delegate void SetControlVisibleDelegate(Control control, bool b);
        private delegate void SetDataGridViewDataSourceDelegate(DataGridView grid, DataTable dt);
        private delegate void SetFormDialogResultDelegate(Form frm, DialogResult dr);
        private delegate void SetFormTopMostDelegate(Form frm, bool b);
        private delegate void SetFormWindowStateDelegate(Form frm, FormWindowState state);
        private delegate void SetFromActivateDelegate(Form frm);
        private delegate void SetProgressBarMaximumDelegate(ProgressBar pb, int v);
        private delegate void SetProgressBarStyleDelegate(ProgressBar pb, ProgressBarStyle ps);
        private delegate void SetProgressBarValueDelegate(ProgressBar pb, int v);
        #endregion


        #region " Methods "


        #region " >> Modify Control Text "
        /// <summary>
        /// Runs on the UI thread when reached through Invoke, so the property can be set without
        /// another check.
        /// </summary>
        private static void SetControlTextProc(Control control, string str)
        {
            control.Text = str;
        }
        /// <summary>
        /// This method tests the control for InvokeRequired but invokes through frm, so both must
        /// belong to the same UI thread for the text to be set on the thread that owns the control.
        /// </summary>
        public static void SetControlText(Form frm, Control control, string str)
        {
            if (control.InvokeRequired)
            {
                SetControlTextDelegate d = new SetControlTextDelegate(SetControlTextProc);
                // The array order (control, str) must match the delegate's parameters. Invoke does
                // not return until the text has been set.
                frm.Invoke(d, new object[] {
                            control,
                            str
                        });
            }
            else
            {
                // The caller is already on the owning thread, so the property is set inline
                // without building a delegate.
                control.Text = str;
            }
        }
        #endregion
        #region " >> Modify Control Enabled "
        private static void SetControlEnabledProc(Control control, bool b)
        {
            control.Enabled = b;
        }
        /// <summary>
        /// Example: a worker thread calling SetControlEnabled(form, button, false) sees
        /// InvokeRequired true, so the UI thread disables the button before this method returns.
        /// </summary>
        public static void SetControlEnabled(Form frm, Control control, bool b)
        {
            if (control.InvokeRequired)
            {
                SetControlEnabledDelegate d = new SetControlEnabledDelegate(SetControlEnabledProc);
                frm.Invoke(d, new object[] {
                            control,
                            b
                        });
            }
            else
            {
                control.Enabled = b;
            }
        }
        #endregion
        #region " >> Modify Control Visible "
        private static void SetControlVisibleProc(Control control, bool b)
        {
            control.Visible = b;
        }
        /// <summary>
        /// Like the other Control setters, this tests the control itself and marshals through frm.
        /// </summary>
        public static void SetControlVisible(Form frm, Control control, bool b)
        {
            if (control.InvokeRequired)
            {
                SetControlVisibleDelegate d = new SetControlVisibleDelegate(SetControlVisibleProc);
                frm.Invoke(d, new object[] {
                            control,
                            b
                        });
            }
            else
            {
                control.Visible = b;
            }
        }
        #endregion
        #region " >> Close Form "
        private static void FormClosedProc(Form frm)
        {
            frm.Close();
        }
        /// <summary>
        /// The form is both the thread test and the Invoke target, so Close and its closing events
        /// run on the form's own thread.
        /// </summary>
        public static void CloseForm(Form frm)
        {
            if (frm.InvokeRequired)
            {
                FormClosedDelegate d = new FormClosedDelegate(FormClosedProc);
                frm.Invoke(d, new object[] {frm});
            }
            else
            {
                frm.Close();
            }
        }
        #endregion
        #region " >> Form DialogResult "
        private static void SetFormDialogResultProc(Form frm, DialogResult dr)
        {
            frm.DialogResult =dr; 
        }
        /// <summary>
        /// For a form shown with ShowDialog, setting any value other than None also ends the modal
        /// loop, so this call alone can close the dialog.
        /// </summary>
        public static void SetFormDialogResult(Form frm, DialogResult dr)
        {
            if (frm.InvokeRequired)
            {
                SetFormDialogResultDelegate d = new SetFormDialogResultDelegate(SetFormDialogResultProc);
                frm.Invoke(d, new object[] {frm,dr});
            }
            else
            {
                frm.DialogResult=dr; 
            }
        }
        #endregion
        #region " >> TopMost Form "
        private static void SetFormTopMostProc(Form frm, bool b)
        {
            frm.TopMost = b;
        }
        /// <summary>
        /// The form is both tested and invoked, so only one object needs to be passed.
        /// </summary>
        public static void SetFormTopMost(Form frm, bool b)
        {
            if (frm.InvokeRequired)
            {
                SetFormTopMostDelegate d = new SetFormTopMostDelegate(SetFormTopMostProc);
                frm.Invoke(d, new object[] { frm, b });
            }
            else
            {
                frm.TopMost = b; 
            }
        }
        #endregion
        #region " >> Set Progress Bar Style "
        private static void SetProgressBarStyleProc(ProgressBar pb, ProgressBarStyle ps)
        {
            pb.Style = ps; 
        }
        /// <summary>
        /// The test uses pb while the call goes through frm, so pb is expected to sit on that
        /// form's thread.
        /// </summary>
        public static void SetProgressBarStyle(Form frm, ProgressBar pb, ProgressBarStyle ps)
        {
            if (pb.InvokeRequired)
            {
                SetProgressBarStyleDelegate d = new SetProgressBarStyleDelegate(SetProgressBarStyleProc);
                frm.Invoke(d, new object[] { pb, ps });
            }
            else
            {
                pb.Style = ps; 
            }
        }
        #endregion
        #region " >> Set Progress Bar Value "
        private static void SetProgressBarValueProc(ProgressBar pb, int v)
        {
            pb.Value = v; 
        }
        /// <summary>
        /// Here the test uses frm rather than pb. The value must lie between the bar's Minimum and
        /// Maximum, otherwise the ProgressBar setter throws ArgumentOutOfRangeException, which
        /// reaches the caller through Invoke.
        /// </summary>
        public static void SetProgressBarValue(Form frm, ProgressBar pb, int v)
        {
            if (frm.InvokeRequired)
            {
                SetProgressBarValueDelegate d = new SetProgressBarValueDelegate(SetProgressBarValueProc);
                frm.Invoke(d, new object[] { pb, v });
            }
            else
            {
                pb.Value = v; 
            }
        }
        #endregion
        #region " >> Set Progress Bar Maximum "
        private static void SetProgressBarMaximumProc(ProgressBar pb, int v)
        {
            pb.Maximum= v; 
        }
        /// <summary>
        /// If the new Maximum is below the bar's current Value, the ProgressBar lowers Value to the
        /// new Maximum.
        /// </summary>
        public static void SetProgressBarMaximum(Form frm, ProgressBar pb, int v)
        {
            if (frm.InvokeRequired)
            {
                // SetProgressBarValueDelegate is reused here because its (ProgressBar, int) shape
                // fits SetProgressBarMaximumProc. The call still sets Maximum, not Value.
                SetProgressBarValueDelegate d = new SetProgressBarValueDelegate(SetProgressBarMaximumProc);
                frm.Invoke(d, new object[] { pb, v });
            }
            else
            {
                pb.Maximum = v; 
            }
        }
        #endregion
        #region " >> Add Row To DataGridView "
        private static void AddRowToDataGridViewProc(DataGridView dgv, object[] param)
        {
            dgv.Rows.Add(param);
        }
        /// <summary>
        /// Rows.Add treats each element of param as one cell value in column order, so {1, "a"}
        /// fills the first two columns of a new row.
        /// </summary>
        public static void AddRowToDataGridView(Form frm, DataGridView dgv, object[] param)
        {
            if (frm.InvokeRequired)
            {
                AddRowToDataGridViewDelegate d = new AddRowToDataGridViewDelegate(AddRowToDataGridViewProc);
                // param is placed as a single element of the outer array so Invoke passes it as
                // one object[] argument rather than spreading its items as separate arguments.
                frm.Invoke(d, new object[] { dgv, param });
            }
            else
            {
                dgv.Rows.Add(param);
            }
        }
        #endregion
        #region " >> Change DataGridView Columns "
        private static void ChangeDataGridViewCellProc(DataGridView dgv, int rno, string cellName, object param)
        {
            dgv.Rows[rno].Cells[cellName].Value = param;
        }
        /// <summary>
        /// rno is a row index and cellName a column name. An out-of-range index or an unknown name
        /// throws, and the exception reaches the caller through Invoke.
        /// </summary>
        public static void ChangeDataGridViewCell(Form frm, DataGridView dgv, int rno, string cellName, object param)
        {
            if (frm.InvokeRequired)
            {
                ChangeDataGridViewCellDelegate d = new ChangeDataGridViewCellDelegate(ChangeDataGridViewCellProc);
                frm.Invoke(d, new object[] { dgv, rno, cellName, param });
            }
            else
            {
                dgv.Rows[rno].Cells[cellName].Value = param;
            }
        }
        #endregion
        #region " >> Change Font "
        private static void SetControlFontProc(Control control, Font font)
        {
            control.Font = font;
        }
        public static void SetControlFont(Form frm, Control control, Font font)
        {
            if (control.InvokeRequired)
            {
                SetControlFontDelegate d = new SetControlFontDelegate(SetControlFontProc);
                frm.Invoke(d, new object[] {
                            control,
                            font
                        });
            }
            else
            {
                control.Font = font;
            }
        }
        #endregion
        #region " >> Change Font Color "
        private static void ChangeControlForeColorProc(Control control, Color clr)
        {
            control.ForeColor = clr;
        }
        /// <summary>
        /// Like the other Control setters, this tests the control itself and marshals through frm.
        /// </summary>
        public static void ChangeControlForeColor(Form frm, Control control , Color clr)
        {
            if (control.InvokeRequired)
            {
                ChangeControlForeColorDelegate d = new ChangeControlForeColorDelegate(ChangeControlForeColorProc);
                frm.Invoke(d, new object[] { control , clr});
            }
            else
            {
                control.ForeColor = clr;
            }
        }
        #endregion
        #region " >> Change Cursor "
        private static void ChangeCursorProc(Control control, Cursor cursor)
        {
            control.Cursor=cursor;
        }
        public static void ChangeCursor(Form frm, Control control, Cursor cursor)
        {
            if (control.InvokeRequired)
            {
                ChangeCursorDelegate d = new ChangeCursorDelegate(ChangeCursorProc);
                frm.Invoke(d, new object[] { control, cursor });
            }
            else
            {
                control.Cursor = cursor;
            }
        }
        #endregion
        #region " >> Set DataGridView DataSource "
        private static void SetDataGridViewDataSourceProc(DataGridView grid , DataTable dt)
        {
            grid.DataSource = dt; 
        }
        /// <summary>
        /// Binding a DataTable replaces what the grid shows. A grid bound this way rejects
        /// Rows.Add, so AddRowToDataGridView cannot be used on it afterwards.
        /// </summary>
        public static void SetDataGridViewDataSource(Form frm, DataGridView grid, DataTable dt)
        {
            if (grid.InvokeRequired)
            {
                SetDataGridViewDataSourceDelegate d = new SetDataGridViewDataSourceDelegate(SetDataGridViewDataSourceProc);
                frm.Invoke(d, new object[] { grid,dt});
            }
            else
            {
                grid.DataSource = dt; 
            }
        }
        #endregion
        #region " >> Set Form Active "
        private static void SetFromActivateProc(Form frm)
        {
            frm.Activate();
        }
        /// <summary>
        /// Activate brings the form to the front and gives it input focus on the form's own thread.
        /// </summary>
        public static void SetFromActivate(Form frm)
        {
            if (frm.InvokeRequired)
            {
                SetFromActivateDelegate d = new SetFromActivateDelegate(SetFromActivateProc);
                frm.Invoke(d, new object[] {frm});
            }
            else
            {
                frm.Activate();
            }
        }
        #endregion
        #region " >> Set Form WindowState "
        private static void SetFormWindowStateProc(Form frm, FormWindowState state)
        {
            frm.WindowState = state;
        }
        public static void SetFormWindowState(Form frm, FormWindowState state)
        {
            if (frm.InvokeRequired)
            {
                SetFormWindowStateDelegate d = new SetFormWindowStateDelegate(SetFormWindowStateProc);
                frm.Invoke(d, new object[] {frm , state });
            }
            else
            {
                frm.WindowState = state ;
            }
        }
        #endregion
        #region " >> Set Control Focus "
        /// <summary>
        /// frm is carried only so the delegate signature matches. The body uses control alone.
        /// </summary>
        private static void SetControlFocusProc(Form frm ,Control control)
        {
            control.Focus();
        }
        /// <summary>
        /// Focus returns whether it succeeded, but that result is dropped on both paths.
        /// </summary>
        public static void SetControlFocus(Form frm, Control control)
        {
            if (frm.InvokeRequired)
            {
                SetControlFocusDelegate d = new SetControlFocusDelegate(SetControlFocusProc);
                frm.Invoke(d, new object[] { frm,control});
            }
            else
            {
                control.Focus();
            }
        }
        #endregion
        #endregion
    }

}
