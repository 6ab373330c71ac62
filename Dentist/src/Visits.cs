/*
 * Each read of SalamatVisits builds a new two-column table of five fixed visit codes with their
 * descriptions, so changes a caller makes to it are not seen by later reads.
 */
using System.Data;

namespace Dentist
{
    class Visits
    {
        internal static DataTable SalamatVisits
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Code", typeof(string));
                dt.Columns.Add("Description", typeof(string));


                dt.Rows.Add("000999", "ویزیت عادی");
                dt.Rows.Add("000995", "ویزیت خدمت");
                dt.Rows.Add("000996", "ویزیت تصویربرداری");
                dt.Rows.Add("000997", "ویزیت آزمایش");
                dt.Rows.Add("000998", "ویزیت دارو");

                return dt;
            }
        }
    }
}
