/*
 * Supplies visit codes and titles as a DataTable, filling a static SortedList on first use and
 * putting a placeholder row before the codes.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    class TaminVisit
    {
        static bool Initialized = false;
        static SortedList<int, string> VisitList;

        /// <summary>
        /// Builds a fresh table per call; Title joins code and name, so key 4618 gives "4618 - "
        /// followed by its title.
        /// </summary>
        internal static DataTable ToDataTable()
        {
            if (!Initialized)
                Initialize();

            DataTable retTable = new DataTable();
            retTable.Columns.Add("Code", typeof(int));
            retTable.Columns.Add("Title", typeof(string));

            // Code 0 marks the placeholder; the listed visit codes run from 4618 to 4627, so 0
            // never clashes with one of them.
            retTable.Rows.Add(0, "انتخاب کنید...");

            // SortedList yields keys in ascending order, so rows follow code order.
            foreach (int curKey in VisitList.Keys) 
            { 
                retTable.Rows.Add(curKey, curKey + " - " + VisitList[curKey]);
            }

            return retTable;
        }

        static void Initialize()
        {
            VisitList = new SortedList<int, string>();
            VisitList.Add(4618, "ویزیت پزشک عمومی");
            VisitList.Add(4619, "ویزیت پزشک متخصص");
            VisitList.Add(4620, "ویزیت پزشک متخصص استاد تمام وقت جغرافیایی");
            VisitList.Add(4621, "ویزیت پزشک متخصص دانشیار تمام وقت جغرافیایی");
            VisitList.Add(4622, "ویزیت پزشک متخصص استادیار تمام وقت جغرافیایی");
            VisitList.Add(4623, "ویزیت پزشک فلوشیپ");
            VisitList.Add(4624, "ویزیت پزشک فوق تخصص");
            VisitList.Add(4625, "ویزیت پزشک فوق تخصص استاد تمام وقت جغرافیایی");
            VisitList.Add(4626, "ویزیت پزشک فوق تخصص دانشیار تمام وقت جغرافیایی");
            VisitList.Add(4627, "ویزیت پزشک فوق تخصص استادیار تمام وقت جغرافیایی");
            Initialized = true;
        }
    }
}
