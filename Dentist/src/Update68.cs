/*
 * Upgrades the database from version 67 to 68 by building one ordered list of SQL statements and
 * passing it to Database.NonQuery in a single call. ChangeDatabase reads the first DCenter row,
 * queues five new ServiceDetail2 columns and a reset of flag97, and lets UpdatePrice97 append one
 * UPDATE per service price band. It then queues a copy of one pair of the new columns into
 * pricePublic and priceSpecial, and the version stamp. GetUpdateCommandText formats each per-band
 * UPDATE from four prices, a ServiceSpecial value and a WHERE fragment. Order matters: the ALTERs
 * precede the UPDATEs that name the new columns, and the flag97 reset precedes the statements that
 * set it to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Data;

namespace Dentist
{
    /// <summary>
    /// Has only static members. ChangeDatabase is the entry point; it calls UpdatePrice97, which
    /// calls GetUpdateCommandText for every statement it adds.
    /// </summary>
    static class Update68
    {
        /// <summary>
        /// Change Database from version 67 to 68
        /// </summary>
        /// <returns>TRUE on Success</returns>
        public static bool ChangeDatabase()
        {
            string cmdText;
            // Filled by Database.Query; its only use is the CenterTypeForNiroo read further down.
            DataRow dataRow = null;

            // Any exception from the probe query, the list building or the execution reaches the
            // catch below, which logs it as Error 840 and returns false.
            try
            {

                // Reads a single DCenter row. There is no ORDER BY, so this SQL does not fix which
                // row is returned. Its CenterTypeForNiroo column decides which price columns
                // become active.
                cmdText = "select top 1 * from DCenter";
                // A failed probe stops the upgrade before anything is queued. No ALTER or version
                // update runs.
                if (!Database.Query(MedicalVars.dataConnectionString, cmdText, out dataRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 116", ParizMessageIcon.Error, "Error 116");
                    return false;
                }

                // Collects every statement in execution order. Nothing touches the database until
                // the single NonQuery call at the end.
                List<string> cmdArray = new List<string>();
                // The four INT price columns and flag97 are queued first because every later
                // UPDATE in the list names them.
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD pricePublic97 INT");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD priceSpecial97 INT");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD pricePrivate97 INT");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD pricePrivateSpecial97 INT");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD flag97 bit");
                // Starts every row at flag97=0. Each statement from GetUpdateCommandText sets
                // flag97=1 on the rows it matches, so afterwards flag97 marks the rows that
                // received a new price.
                cmdArray.Add("UPDATE ServiceDetail2 SET flag97=0");

                // UpdatePrice97 appends to this same list. It only returns false from its own
                // catch, which has already shown the error, so no second message is shown here.
                if (!UpdatePrice97(ref cmdArray))
                {
                    return false;
                }

                // p true selects the public pair of new columns and false selects the private
                // pair. A NULL CenterTypeForNiroo leaves the default true.
                bool p = true;
                // Example: CenterTypeForNiroo 2 or 3 makes p false; 1, 4 or NULL leaves p true.
                if (!dataRow.IsNull("CenterTypeForNiroo"))
                {
                    // Convert.ToInt32 throws on a value it cannot convert. That exception lands in
                    // the catch and is reported as error 840.
                    int CenterTypeForNiroo = Convert.ToInt32(dataRow["CenterTypeForNiroo"]);
                    p = (CenterTypeForNiroo != 2 && CenterTypeForNiroo != 3);
                }

                // Has no WHERE, so it applies to every row of ServiceDetail2. With p true it reads
                // "SET pricePublic=pricePublic97, priceSpecial=priceSpecial97". With p false it
                // reads "SET pricePublic=pricePrivate97, priceSpecial=pricePrivateSpecial97". It
                // is queued after the UpdatePrice97 statements so it copies the values they wrote.
                cmdArray.Add(String.Format("UPDATE ServiceDetail2 SET pricePublic={0}, priceSpecial={1}", (p ? "pricePublic97" : "pricePrivate97"), (p ? "priceSpecial97" : "pricePrivateSpecial97")));

                // Queued last, after every schema and price statement in the list.
                cmdArray.Add("UPDATE tblVersion SET Version=68 WHERE ID=1");

                // Sends the whole list in one call. A false return is reported as error 839.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }

                // Reached only after NonQuery reports success.
                return true;
            }
            catch (Exception err)
            {
                // The exception is written to the error file under the tag before the user sees
                // the message.
                Error.SaveToFile(err, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends one UPDATE per price band to cmdArray without removing or reordering what is
        /// already there. Nothing is executed here. Each call passes a gid, the four values for
        /// pricePublic97, priceSpecial97, pricePrivate97 and pricePrivateSpecial97 in that order, a
        /// ServiceSpecial value and an scode condition. ServiceSpecial and gid carry over between
        /// blocks until reassigned. Returns true unless an exception is thrown.
        /// </summary>
        public static bool UpdatePrice97(ref List<string> cmdArray)
        {
            try
            {
                //Table 19
                int gid = 19;
                // Stays in effect for later calls until reassigned. Table 23 below reuses this "6"
                // without setting it again.
                string ServiceSpecial = "6";
                // Mid takes characters from a 1-based position. Example: scode '40231' has prefix
                // '40', fifth character '1' and length 5, so with gid 19 it gets
                // pricePublic97=414100 and pricePrivateSpecial97=788800. '40232' falls to the next
                // line.
                cmdArray.Add(GetUpdateCommandText(gid, 414100, 557600, 585800, 788800, ServiceSpecial, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 565800, 774900, 800400, 1096200, ServiceSpecial, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 631400, 869200, 893200, 1229600, ServiceSpecial, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 713400, 967600, 1009200, 1368800, ServiceSpecial, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 23
                gid = 23;
                // Same fifth-digit banding as table 19, with prefix '44' and gid 23.
                // ServiceSpecial is still "6".
                cmdArray.Add(GetUpdateCommandText(gid, 459200, 619100, 649600, 875800, ServiceSpecial, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 610900, 832300, 864200, 1177400, ServiceSpecial, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 738000, 988100, 1044000, 1397800, ServiceSpecial, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 844600, 1131600, 1194800, 1600800, ServiceSpecial, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 20
                gid = 20;
                ServiceSpecial = "2";
                cmdArray.Add(GetUpdateCommandText(gid, 471500, 557600, 667000, 788800, ServiceSpecial, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 647800, 774900, 916400, 1096200, ServiceSpecial, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 725700, 869200, 1026600, 1229600, ServiceSpecial, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 815900, 967600, 1154200, 1368800, ServiceSpecial, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 24
                gid = 24;
                cmdArray.Add(GetUpdateCommandText(gid, 524800, 623200, 742400, 881600, ServiceSpecial, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 701100, 836400, 991800, 1183200, ServiceSpecial, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 836400, 988100, 1183200, 1397800, ServiceSpecial, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 959400, 1131600, 1357200, 1600800, ServiceSpecial, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 26
                ServiceSpecial = "";
                // ServiceSpecial is empty here, so GetUpdateCommandText writes
                // ServiceSpecial=null. The public and special prices are equal (69700), and so are
                // the two private prices (98600).
                gid = 26;
                cmdArray.Add(GetUpdateCommandText(gid, 69700, 69700, 98600, 98600, ServiceSpecial, "Mid(scode, 1, 2)='47' and Len(scode)=5"));
                //Table 25
                ServiceSpecial = "";
                gid = 25;
                cmdArray.Add(GetUpdateCommandText(gid, 151700, 151700, 214600, 214600, ServiceSpecial, "Mid(scode, 1, 2)='46' and Len(scode)=5"));
                //Table 27
                ServiceSpecial = "";
                gid = 27;
                cmdArray.Add(GetUpdateCommandText(gid, 172200, 172200, 243600, 243600, ServiceSpecial, "Mid(scode, 1, 2)='48' and Len(scode)=5"));
                //Table 57
                ServiceSpecial = "";
                gid = 57;
                // Mid(scode, 4, 2)='00' needs the fourth and fifth characters to be zero. Example:
                // '69100' matches and '69110' does not.
                cmdArray.Add(GetUpdateCommandText(gid, 943000, 943000, 1334000, 1334000, ServiceSpecial, "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));
                //Table 16
                ServiceSpecial = "";
                gid = 16;
                cmdArray.Add(GetUpdateCommandText(gid, 205000, 205000, 290000, 290000, ServiceSpecial, "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));
                //Table 15
                ServiceSpecial = "";
                gid = 15;
                // Here the fifth character must be '0', unlike the '00' test for tables 57 and 16.
                cmdArray.Add(GetUpdateCommandText(gid, 369000, 369000, 522000, 522000, ServiceSpecial, "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 29
                ServiceSpecial = "";
                gid = 29;
                cmdArray.Add(GetUpdateCommandText(gid, 381300, 545300, 539400, 771400, ServiceSpecial, "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 30
                ServiceSpecial = "2";
                gid = 30;
                // Uses the same four prices as table 29, but a different gid, prefix and
                // ServiceSpecial.
                cmdArray.Add(GetUpdateCommandText(gid, 381300, 545300, 539400, 771400, ServiceSpecial, "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 54
                ServiceSpecial = "2-3";
                gid = 54;
                cmdArray.Add(GetUpdateCommandText(gid, 574000, 779000, 812000, 1102000, ServiceSpecial, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                ServiceSpecial = "2-3";
                gid = 54;
                // Second gid 54 band, for fourth character '4' or '5'. The ServiceSpecial and gid
                // assignments just above repeat the values already in effect.
                cmdArray.Add(GetUpdateCommandText(gid, 1127500, 1537500, 1595000, 2175000, ServiceSpecial, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));
                //Table 28
                ServiceSpecial = "3";
                gid = 28;
                // Table 28 has three groups by fourth character: not 7 or 8, exactly 7, and
                // exactly 8. Each group has five bands by fifth character 1 to 5. The <> tests
                // keep rows whose fourth character is 7 or 8 out of this first group.
                cmdArray.Add(GetUpdateCommandText(gid, 742100, 1012700, 1049800, 1432600, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1217700, 1656400, 1722600, 2343200, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1738400, 2361600, 2459200, 3340800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2255000, 3062700, 3190000, 4332600, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2636300, 3562900, 3729400, 5040200, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 795400, 1094700, 1125200, 1548600, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                // Example: scode '50372' has fourth character '7' and fifth '2', so it matches
                // only this line and gets pricePublic97=1303800 and pricePrivate97=1844400.
                cmdArray.Add(GetUpdateCommandText(gid, 1303800, 1783500, 1844400, 2523000, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1861400, 2546100, 2633200, 3601800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2414900, 3304600, 3416200, 4674800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2820800, 3837600, 3990400, 5428800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                // The group for fourth character '8'. These are the only table 28 statements such
                // rows match.
                cmdArray.Add(GetUpdateCommandText(gid, 848700, 1172600, 1200600, 1658800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1394000, 1918800, 1972000, 2714400, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1988500, 2738800, 2813000, 3874400, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2578900, 3550600, 3648200, 5022800, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3005300, 4116400, 4251400, 5823200, ServiceSpecial, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                //Table 33
                ServiceSpecial = "3";
                gid = 33;
                // Table 33 repeats the table 28 layout of three groups and five bands with prefix
                // '55'. ServiceSpecial is "3" for all fifteen statements.
                cmdArray.Add(GetUpdateCommandText(gid, 955300, 1275100, 1351400, 1803800, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1603100, 2148400, 2267800, 3039200, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2246800, 3025800, 3178400, 4280400, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2890500, 3907300, 4089000, 5527400, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3493200, 4723200, 4941600, 6681600, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1020900, 1373500, 1444200, 1943000, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1713800, 2312400, 2424400, 3271200, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2402600, 3259500, 3398800, 4611000, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3095500, 4214800, 4379000, 5962400, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3739200, 5092200, 5289600, 7203600, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1082400, 1463700, 1531200, 2070600, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1820400, 2472300, 2575200, 3497400, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2558400, 3493200, 3619200, 4941600, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3296400, 4514100, 4663200, 6385800, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3985200, 5461200, 5637600, 7725600, ServiceSpecial, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                //Table 31
                ServiceSpecial = "3-7";
                gid = 31;
                // Prefix '53' is also used by gid 54 above. Because gid is in every WHERE, these
                // fifth-digit 1 to 4 bands and the gid 54 fifth-digit '0' bands apply to different
                // rows.
                cmdArray.Add(GetUpdateCommandText(gid, 1685100, 2369800, 2383800, 3352400, ServiceSpecial, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2136100, 2972500, 3021800, 4205000, ServiceSpecial, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2587100, 3575200, 3659800, 5057600, ServiceSpecial, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3038100, 4177900, 4297800, 5910200, ServiceSpecial, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 32
                ServiceSpecial = "3-7";
                gid = 32;
                // Same four-band layout as table 31 with prefix '54'.
                cmdArray.Add(GetUpdateCommandText(gid, 2045900, 2861800, 2894200, 4048400, ServiceSpecial, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2857700, 3956500, 4042600, 5597000, ServiceSpecial, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3669500, 5051200, 5191000, 7145600, ServiceSpecial, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 4481300, 6145900, 6339400, 8694200, ServiceSpecial, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 55
                ServiceSpecial = "2-3";
                gid = 55;
                // A single band for prefix '59' with fifth character '0'.
                cmdArray.Add(GetUpdateCommandText(gid, 738000, 984000, 1044000, 1392000, ServiceSpecial, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 56
                ServiceSpecial = "2-3";
                gid = 56;
                // Public and private are set to 0 in all four table 56 bands. Only the two special
                // price columns get nonzero values.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1250500, 0, 1769000, ServiceSpecial, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2173000, 0, 3074000, ServiceSpecial, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3095500, 0, 4379000, ServiceSpecial, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 4018000, 0, 5684000, ServiceSpecial, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 34
                ServiceSpecial = "4";
                gid = 34;
                // Matches one exact code instead of a pattern.
                cmdArray.Add(GetUpdateCommandText(gid, 8659200, 11529200, 12249600, 16309600, ServiceSpecial, "scode='60000'"));
                // The parentheses matter because the fragment is appended after "and" and SQL
                // binds AND tighter than OR. Without them, "...gid=34 and scode='60100' or
                // scode='60200'" would match every row with scode '60200', whatever its
                // insurancetype or gid.
                cmdArray.Add(GetUpdateCommandText(gid, 5231600, 6974100, 7400800, 9865800, ServiceSpecial, "(scode='60100' or scode='60200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 6277100, 8019600, 8879800, 11344800, ServiceSpecial, "(scode='60300' or scode='60400')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2263200, 2980700, 3201600, 4216600, ServiceSpecial, "(scode='60105' or scode='60205')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2488700, 3259500, 3520600, 4611000, ServiceSpecial, "(scode='60106' or scode='60206')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2714200, 3538300, 3839600, 5005400, ServiceSpecial, "(scode='60107' or scode='60207')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2939700, 3817100, 4158600, 5399800, ServiceSpecial, "(scode='60108' or scode='60208')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3165200, 4095900, 4477600, 5794200, ServiceSpecial, "(scode='60109' or scode='60209')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3390700, 4374700, 4796600, 6188600, ServiceSpecial, "(scode='60110' or scode='60210')"));
                //Table 35
                ServiceSpecial = "4-6";
                gid = 35;
                // Two bands for prefix '61': fifth character '0' and fifth character '1'.
                cmdArray.Add(GetUpdateCommandText(gid, 2021300, 2636300, 2859400, 3729400, ServiceSpecial, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1775300, 2267300, 2511400, 3207400, ServiceSpecial, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                //Table 36
                gid = 36;
                // ServiceSpecial is not reassigned, so table 36 keeps "4-6" from table 35.
                cmdArray.Add(GetUpdateCommandText(gid, 3423500, 4440300, 4843000, 6281400, ServiceSpecial, "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 38
                ServiceSpecial = "4";
                gid = 38;
                // gid 38 has two statements that differ only in their scode pair and prices.
                cmdArray.Add(GetUpdateCommandText(gid, 1549800, 1804000, 2192400, 2552000, ServiceSpecial, "(scode='64100' or scode='64200')"));
                //Table 38
                ServiceSpecial = "4";
                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 2279600, 2824900, 3224800, 3996200, ServiceSpecial, "(scode='64300' or scode='64400')"));
                //Table 39
                ServiceSpecial = "4";
                gid = 39;
                // Prefix '65' with fifth character '0', under gid 39.
                cmdArray.Add(GetUpdateCommandText(gid, 1156200, 1463700, 1635600, 2070600, ServiceSpecial, "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 53
                ServiceSpecial = "4-6";
                gid = 53;
                cmdArray.Add(GetUpdateCommandText(gid, 1107000, 1480100, 1566000, 2093800, ServiceSpecial, "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 18
                ServiceSpecial = "4";
                gid = 18;
                // gid 18 gets one statement per exact code, 38100 here and 38200 below.
                cmdArray.Add(GetUpdateCommandText(gid, 1348900, 1676900, 1908200, 2372200, ServiceSpecial, "scode='38100'"));
                //Table 18
                ServiceSpecial = "4";
                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1496500, 1824500, 2117000, 2581000, ServiceSpecial, "scode='38200'"));
                //Table 50
                ServiceSpecial = "2";
                gid = 50;
                // Prefix '90' with fifth character '0', under gid 50.
                cmdArray.Add(GetUpdateCommandText(gid, 803600, 1008600, 1136800, 1426800, ServiceSpecial, "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                //Table 7
                ServiceSpecial = "7";
                gid = 7;
                // Table 7 bands by fourth character: 1 to 2, 3 to 7, and 8. A prefix '22' row
                // whose fourth character is 0 or 9 matches none of the three and keeps flag97=0.
                cmdArray.Add(GetUpdateCommandText(gid, 278800, 381300, 394400, 539400, ServiceSpecial, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                cmdArray.Add(GetUpdateCommandText(gid, 299300, 414100, 423400, 585800, ServiceSpecial, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                cmdArray.Add(GetUpdateCommandText(gid, 319800, 442800, 452400, 626400, ServiceSpecial, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));
                //Table 8
                ServiceSpecial = "";
                gid = 8;
                // Table 8 has an empty ServiceSpecial, so it gets null and equal public and
                // special prices. The bands are fourth character 1 to 3 and 4 to 5.
                cmdArray.Add(GetUpdateCommandText(gid, 278800, 278800, 394400, 394400, ServiceSpecial, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetUpdateCommandText(gid, 299300, 299300, 423400, 423400, ServiceSpecial, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));
                //Table 5
                ServiceSpecial = "7";
                gid = 5;
                // The fifth-digit bands are queued in the order 1, 3, 2, 4. Their WHERE sets do
                // not overlap, so the order does not change the result.
                cmdArray.Add(GetUpdateCommandText(gid, 451000, 615000, 638000, 870000, ServiceSpecial, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 385400, 516600, 545200, 730800, ServiceSpecial, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid, 1320200, 1832700, 1867600, 2592600, ServiceSpecial, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1115200, 1525200, 1577600, 2157600, ServiceSpecial, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                //Table 45
                ServiceSpecial = "7";
                gid = 45;
                // gid 45 statements appear in several places below with distinct scodes (80142,
                // 80131 to 80134, 80143, 80141, 80121 to 80124 and '86' codes). No row is matched
                // twice.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2234500, 0, 3161000, ServiceSpecial, "scode='80142'"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1767100, 0, 2499800, ServiceSpecial, "(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));
                //Table 49
                ServiceSpecial = "7";
                gid = 49;
                // Public and private are 0 here as well. The four scodes share one set of prices.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1053700, 0, 1490600, ServiceSpecial, "(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));
                //Table 45
                ServiceSpecial = "7";
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 2829000, 3874500, 4002000, 5481000, ServiceSpecial, "scode='80143'"));
                //Table 46
                ServiceSpecial = "7";
                gid = 46;
                cmdArray.Add(GetUpdateCommandText(gid, 246000, 307500, 348000, 435000, ServiceSpecial, "(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));
                //Table 47
                ServiceSpecial = "7";
                gid = 47;
                // A single exact code under gid 47.
                cmdArray.Add(GetUpdateCommandText(gid, 254200, 356700, 359600, 504600, ServiceSpecial, "scode='82100'"));
                //Table 45
                ServiceSpecial = "8-7";
                gid = 45;
                // "8-7" applies only to scode 80141. The next gid 45 block sets "7" again.
                cmdArray.Add(GetUpdateCommandText(gid, 656000, 861000, 928000, 1218000, ServiceSpecial, "scode='80141'"));
                //Table 45
                ServiceSpecial = "7";
                gid = 45;
                // This where fragment wraps its "or" terms in enclosing parentheses. It is
                // inserted as is after "insurancetype=104 and gid=45 and".
                cmdArray.Add(GetUpdateCommandText(gid, 1057800, 1439100, 1496400, 2035800, ServiceSpecial, @"(scode='80121' or scode='80122' or scode='80123' or scode='80124' 
                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));
                //Table 48
                ServiceSpecial = "";
                gid = 48;
                // Empty ServiceSpecial, so ServiceSpecial=null with equal public and special
                // prices, for prefix '83' with fifth character '0'.
                cmdArray.Add(GetUpdateCommandText(gid, 155800, 155800, 220400, 220400, ServiceSpecial, "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                //Table 11
                ServiceSpecial = "9";
                gid = 11;
                // In table 11 each special price is half the matching public price. Example:
                // 127100 / 2 = 63550 and 179800 / 2 = 89900.
                cmdArray.Add(GetUpdateCommandText(gid, 127100, 63550, 179800, 89900, ServiceSpecial, "(scode='30111' or scode='30112')"));
                cmdArray.Add(GetUpdateCommandText(gid, 188600, 94300, 266800, 133400, ServiceSpecial, "(scode='30121' or scode='30122')"));
                cmdArray.Add(GetUpdateCommandText(gid, 131200, 65600, 185600, 92800, ServiceSpecial, "(scode='30211' or scode='30212')"));
                // The halving holds here too: 446900 / 2 = 223450 and 632200 / 2 = 316100.
                cmdArray.Add(GetUpdateCommandText(gid, 446900, 223450, 632200, 316100, ServiceSpecial, "(scode='30100' or scode='30200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 631400, 315700, 893200, 446600, ServiceSpecial, "scode='30300'"));
                cmdArray.Add(GetUpdateCommandText(gid, 893800, 446900, 1264400, 632200, ServiceSpecial, "scode='30400'"));

                ServiceSpecial = "";
                // scode 30500 is priced under gid 58, not 11, and gets ServiceSpecial=null.
                gid = 58;
                cmdArray.Add(GetUpdateCommandText(gid, 82000, 82000, 116000, 116000, ServiceSpecial, "scode='30500'"));

                //Table 12
                ServiceSpecial = "8";
                gid = 12;
                // Two gid 12 statements with disjoint scode lists (xx00 and xx01 endings).
                cmdArray.Add(GetUpdateCommandText(gid, 1418600, 1992600, 2006800, 2818800, ServiceSpecial, "(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));
                ServiceSpecial = "8";
                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 992200, 1402200, 1403600, 1983600, ServiceSpecial, "(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));
                //Table 13
                ServiceSpecial = "8";
                gid = 13;
                // Public and private are 0 for scode 32100.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2115600, 0, 2992800, ServiceSpecial, "scode='32100'"));
                //Table 14
                ServiceSpecial = "8";
                gid = 14;
                cmdArray.Add(GetUpdateCommandText(gid, 1029100, 1410400, 1455800, 1995200, ServiceSpecial, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                // The second table 14 band, for fifth character '1'.
                cmdArray.Add(GetUpdateCommandText(gid, 877400, 1180800, 1241200, 1670400, ServiceSpecial, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                //Table 40
                ServiceSpecial = "1-2";
                gid = 40;
                // ServiceSpecial "1-2" is written as the quoted string '1-2'.
                cmdArray.Add(GetUpdateCommandText(gid, 3435800, 4850300, 4860400, 6861400, ServiceSpecial, "(scode='70100' or scode='70200')"));
                //Table 41
                ServiceSpecial = "1";
                gid = 41;
                cmdArray.Add(GetUpdateCommandText(gid, 8118000, 10947000, 11484000, 15486000, ServiceSpecial, "(scode='71100' or scode='71200')"));
                //Table 44
                ServiceSpecial = "1-2";
                gid = 44;
                cmdArray.Add(GetUpdateCommandText(gid, 1713800, 2226300, 2424400, 3149400, ServiceSpecial, "scode='74100'"));
                //Table 43
                ServiceSpecial = "1-2";
                gid = 43;
                // gid 43 has two statements with disjoint scode pairs.
                cmdArray.Add(GetUpdateCommandText(gid, 2107400, 2824900, 2981200, 3996200, ServiceSpecial, "(scode='73100' or scode='73200')"));
                ServiceSpecial = "1-2";
                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2402600, 3222600, 3398800, 4558800, ServiceSpecial, "(scode='73300' or scode='73400')"));
                //Table 42
                ServiceSpecial = "2";
                gid = 42;
                // The last statement appended. ChangeDatabase adds its own statements after it.
                cmdArray.Add(GetUpdateCommandText(gid, 1599000, 2111500, 2262000, 2987000, ServiceSpecial, "(scode='72100' or scode='72200')"));
                // Signals success to ChangeDatabase. The statements have only been added to the
                // list.
                return true;
            }
            catch (Exception err)
            {
                // Uses the same tag and message as ChangeDatabase's catch, so the log does not
                // show which method threw.
                Error.SaveToFile(err, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE as text. The prices and gid are formatted straight into it, and where
        /// is appended as is after "and", so a fragment with OR needs its own parentheses. The
        /// statement also sets flag=True and flag97=1. Example: (58, 82000, 82000, 116000, 116000,
        /// "", "scode='30500'") gives "...pricePublic97=82000, ..., ServiceSpecial=null, flag97=1
        /// WHERE insurancetype=104 and gid=58 and scode='30500' ".
        /// </summary>
        private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, int pricePrivate, int pricePrivateSpecial, string ServiceSpecial, string where)
        {
            // An empty ServiceSpecial becomes the SQL keyword null. Any other value is wrapped in
            // single quotes, so "2-3" becomes '2-3'. The verbatim string carries a line break into
            // the SQL text.
            return String.Format(@"UPDATE ServiceDetail2 SET flag=True, pricePublic97={0}, priceSpecial97={1}, pricePrivate97={2}, pricePrivateSpecial97={3}, ServiceSpecial={4}, flag97=1
                    WHERE insurancetype=104 and gid={5} and {6} ",
                                   pricePublic, priceSpecial, pricePrivate, pricePrivateSpecial, (ServiceSpecial == "" ? "null" : "'" + ServiceSpecial + "'"), gid, where);
        }
    }
}
