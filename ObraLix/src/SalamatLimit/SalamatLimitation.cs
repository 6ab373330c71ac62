/*
 * Keeps one active limitation setting in static fields and stores it in the TbSalamatLimitation
 * table. SaveLimitationData marks every active row inactive, inserts the new values as the sole
 * active row, then calls LoadLimitationDataFromDb so the static fields match what was stored. The
 * load resets every field to its default and fills them only when exactly one active row exists.
 * Box costs are kept only when the limitation is active and the stored method selects them;
 * otherwise they stay zero. A failed database call shows error 577, and an exception is logged to
 * file and shown as error 578.
 */
using System;
using System.Data;
using System.Linq;
using BralaTix;
using DordeRa;

namespace ObraLix.SalamatLimit
{
    internal class SalamatLimitation
    {
        /// <summary>
        /// Shared static state. Within this class it is assigned only by LoadLimitationDataFromDb,
        /// so callers of SaveLimitationData see new values only after that reload.
        /// </summary>
        internal static bool IsActiveLimitation;
        internal static SalamatLimitMethod LimitMethod;
        internal static long LimitSalamtAllBoxCost;
        internal static long LimitSalamtBox1Cost;
        internal static long LimitSalamtBox2Cost;
        internal static long LimitSalamtBox3Cost;
        internal static long LimitSalamtBox4Cost;
        internal static long LimitSalamtBox5Cost;
        internal static long LimitSalamtBox7Cost;

        internal static bool SaveLimitationData(bool isActiveLimitation, SalamatLimitMethod limitMethod,
            long limitSalamtAllBoxCost,
            long limitSalamtBox1Cost, long limitSalamtBox2Cost, long limitSalamtBox3Cost, long limitSalamtBox4Cost,
            long limitSalamtBox5Cost,
            long limitSalamtBox7Cost)
        {
            try
            {
                string[] a = new string[2];
                // Runs before the insert. If the order were reversed, this update would also clear
                // the new row, and the next load would find no active row.
                a[0] = "update TbSalamatLimitation set IsActive=0 where IsActive<>0";
                // Values go in as plain numbers: the bool becomes 1 or 0, the enum becomes its int
                // value, and IsActive is always 1.
                a[1] = string.Format(@"insert into TbSalamatLimitation(IsActiveLimitation,LimitMethod,LimitSalamtAllBoxCost,
                    LimitSalamtBox1Cost,LimitSalamtBox2Cost,LimitSalamtBox3Cost,LimitSalamtBox4Cost,LimitSalamtBox5Cost,LimitSalamtBox7Cost,IsActive)
                    values({0},{1},{2},{3},{4},{5},{6},{7},{8},1)",
                    (isActiveLimitation) ? 1 : 0, (int) limitMethod, limitSalamtAllBoxCost, limitSalamtBox1Cost,
                    limitSalamtBox2Cost, limitSalamtBox3Cost,
                    limitSalamtBox4Cost, limitSalamtBox5Cost, limitSalamtBox7Cost);
                // Both statements are passed to ExecuteNonQuery together as one array. A false
                // result shows error 577 and skips the reload.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(a))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // The reload also zeroes any box costs that the chosen method does not use, even
                // though the insert stored them.
                LoadLimitationDataFromDb();
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        internal static bool LoadLimitationDataFromDb()
        {
            try
            {
                // Defaults are set before the query, so a failed query or a result other than one
                // row leaves the defaults rather than older values.
                IsActiveLimitation = false;
                LimitMethod = SalamatLimitMethod.AllInsurerBox;
                LimitSalamtBox7Cost = LimitSalamtBox5Cost = LimitSalamtBox4Cost = LimitSalamtBox3Cost =
                    LimitSalamtBox2Cost =
                        LimitSalamtBox1Cost = LimitSalamtAllBoxCost = 0;

                string sqlCommand = "select * from TbSalamatLimitation where IsActive<>0";
                DataTable dataTable;
                if (!MedicalVars.DataConnection.ExecuteQuery(sqlCommand, out dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // A result with zero rows or with more than one active row returns false and keeps
                // the defaults set above.
                if (dataTable.Rows.Count == 1)
                {
                    var row = dataTable.Rows[0];

                    IsActiveLimitation = !row.IsNull("IsActiveLimitation") && Convert.ToBoolean(row["IsActiveLimitation"]);

                    // When the limitation is active and LimitMethod is null, the method becomes 0.
                    LimitMethod = (SalamatLimitMethod)
                        ((IsActiveLimitation && row.IsNull("LimitMethod")) ? 0 : Convert.ToInt32(row["LimitMethod"]));

                    // Example: if the row is active with AllInsurerBox and LimitSalamtAllBoxCost
                    // is 5000, this field becomes 5000. Each per-box field below requires
                    // SelectionInsurerBox, so all of them become 0.
                    LimitSalamtAllBoxCost = (IsActiveLimitation && (int) LimitMethod == (int) SalamatLimitMethod.AllInsurerBox && !row.IsNull("LimitSalamtAllBoxCost"))
                        ? Convert.ToInt64(row["LimitSalamtAllBoxCost"])
                        : 0;
                    LimitSalamtBox1Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox1Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox1Cost"])
                        : 0;
                    LimitSalamtBox2Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox2Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox2Cost"])
                        : 0;
                    LimitSalamtBox3Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox3Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox3Cost"])
                        : 0;
                    LimitSalamtBox4Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox4Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox4Cost"])
                        : 0;
                    LimitSalamtBox5Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox5Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox5Cost"])
                        : 0;
                    LimitSalamtBox7Cost = (IsActiveLimitation && LimitMethod == SalamatLimitMethod.SelectionInsurerBox && !row.IsNull("LimitSalamtBox7Cost"))
                        ? Convert.ToInt64(row["LimitSalamtBox7Cost"])
                        : 0;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Exceptions, including failed conversions of column values, end here; fields
                // assigned before the throw keep their new values.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        internal static void ControlLimitation(int insurerBoxID, string presDate)
        {
            
        }
    }
}
