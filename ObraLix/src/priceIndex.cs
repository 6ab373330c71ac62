/*
 * Reads the baseOnK column of the center table and turns it into two static flags, baseOnK and
 * isSetK, which are meant to be read after LoadPriceIndex returns true.
 */
using BralaTix;
using DordeRa;
using System;
using System.Data.SqlClient;

namespace ObraLix
{
    class priceIndex
    {
        /// <summary>
        /// Both flags keep their previous values whenever the query returns null or the load fails.
        /// </summary>
        internal static bool baseOnK, isSetK;
        internal static bool LoadPriceIndex()
        {
            try
            {
                String q = "select baseOnK from center";

                object o = null;
                if (!MedicalVars.DataConnection.ExecuteScalar(q, out o))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 2100", ParizMessageIcon.Error,"Error 2100");
                    return false;
                }

                if (o != null)
                {
                    Int32 bBase = Convert.ToInt32(o);
                    // A positive value sets both flags and -1 clears both; zero or any other
                    // negative sets only isSetK. For example, 2 gives true/true, -1 gives
                    // false/false and -3 gives false/true.
                    if (bBase <= 0)
                    {
                        baseOnK = false;
                        if (bBase == -1)
                        {
                            isSetK = false;
                        }
                        else
                        {
                            isSetK = true;
                        }
                    }
                    else
                    {
                        baseOnK = true;
                        isSetK = true;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Conversion failures also land here and are logged before the message is shown.
                Error.SaveToFile(ex, "Error 2101");
                ParizMessage.ShowOkMessage("خطای شماره 2101", ParizMessageIcon.Error,"Error 2101");
                return false;
            }
        }
    }
}
