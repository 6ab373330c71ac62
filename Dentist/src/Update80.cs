/*
 * Moves the database to version 80. It adds two service groups, 77 and 78, then builds 96
 * servicedetail2 rows for each group (4 sets × 6 tooth numbers × 4 cavity counts), 192 rows in
 * all, with the version stamp last. All these commands are collected in one list and sent in a
 * single Database.NonQuery call. Within a group, the price set depends only on CavityCount.
 */
using System.Collections.Generic;
using BralaTix;
using DordeRa;
 using static DordeRa.MedicalVars;

namespace Dentist
{
    /// <summary>
    /// ایجاد نسخه 80
    /// </summary>
    static class Update80
    {
        /// <summary>
        /// تغییرات بانک اطلاعات برای رسیدن به نسخه 80
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
			try
			{
				List<string> cmdArray = new List<string>();
				//گروه های جدید
				AddToService(ref cmdArray, 77, "ترميم آمالگام دائمي زیر12سال");
				// The group rows are queued before the detail rows that refer to them through gid
				// 77 and 78.
				AddToService(ref cmdArray, 78, "ترميم اچ نوري دائمي زیر12سال");

				//خدمات جدید
				string sCode, sName;
				string[] toothName = { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
				// Row ids start from the value that Database.MaxField returns for sid. Each
				// AddToServiceDetail call passes the current value of sid and then adds one to it.
				int sid = (int)Database.MaxField(dataConnectionString, "servicedetail2", "sid");
				for (int i = 1; i <= 4; i++)
					for (int toothNumber = 1; toothNumber <= 6; toothNumber++)
						for (int CavityCount = 1; CavityCount <= 4; CavityCount++)
						{
							// The code digits are 45, then i+4 (5 to 8), then the tooth number,
							// then the cavity count. For example, i=2, toothNumber=3 and
							// CavityCount=4 give "45634".
							sCode = "45" + (i + 4).ToString() + toothNumber.ToString() + CavityCount.ToString();
							// The name is the tooth number, the toothName entry for this i, and
							// the cavity count followed by a fixed suffix.
							sName = toothNumber.ToString() + " " + toothName[i - 1] + " " + CavityCount.ToString() + " سطحی";
							#region Serve Price Insert
							switch (CavityCount)
							{
								case 1:
									// The ten prices map in order to pricePublic97,
									// priceSpecial97, pricePrivate97, pricePrivateSpecial97,
									// priceCharityPublic97, priceCharitySpecial97,
									// pricePrivate97Day, pricePrivateSpecial97Day,
									// pricePublic97Day and priceSpecial97Day.
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 77, "2", 471500, 557600, 667000, 788800,
                            540500, 639200, 684400, 806200, 483800, 569900);
									break;
								case 2:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 77, "2", 647800, 774900, 916400, 1096200,
                            742600, 888300, 939600, 1113600, 664200, 787200);
									break;
								case 3:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 77, "2", 725700, 869200, 1026600, 1229600,
                            831900, 996400, 1049800, 1252800, 742100, 885600);
									break;
								case 4:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 77, "2", 815900, 967600, 1154200, 1368800,
                             935300, 1109200, 1183200, 1397800, 836400, 988100);
									break;
							}
							#endregion
						}

				for (int i = 1; i <= 4; i++)
					for (int toothNumber = 1; toothNumber <= 6; toothNumber++)
						for (int CavityCount = 1; CavityCount <= 4; CavityCount++)
						{
							// This loop matches the first one but uses prefix 41 and group 78. For
							// example, i=2, toothNumber=3 and CavityCount=4 give "41634".
							sCode = "41" + (i + 4).ToString() + toothNumber.ToString() + CavityCount.ToString();
							sName = toothNumber.ToString() + " " + toothName[i - 1] + " " + CavityCount.ToString() + " سطحی";
							#region Serve Price Insert
							switch (CavityCount)
							{
								case 1:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 78, "2", 524800, 623200, 742400, 881600,
                            601600, 714400, 759800, 899000, 537100, 635500);
									break;
								case 2:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 78, "2", 701100, 836400, 991800, 1183200,
                            803700, 958800, 1015000, 1206400, 717500, 852800);
									break;
								case 3:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 78, "2", 836400, 988100, 1183200, 1397800,
                            958800, 1132700, 1218000, 1426800, 861000, 1008600);
									break;
								case 4:
									AddToServiceDetail(ref cmdArray, sid++, sCode, sName, 78, "2", 959400, 1131600, 1357200, 1600800,
                            1099800, 1297200, 1397800, 1635600, 988100, 1156200);
									break;
							}
							#endregion
						}
				// Appended after all the inserts, so it is the last command in the array.
				cmdArray.Add("UPDATE tblVersion SET Version=80 WHERE ID=1");

				if (!Database.NonQuery(dataConnectionString, cmdArray.ToArray()))
				{
					ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
					return false;
				}
				return true;
			}
			catch (System.Exception ex)
			{
				Error.SaveToFile(ex, "Error 840");
				ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
				return false;
			}
		}

        private static void AddToService(ref List<string> cmdArray, int groupCode, string groupName)
        {
            // Sets flag to '1', uflag to true and b104 and b106 to true, and leaves b103 and b105
            // false. The name is placed inside single quotes as written.
            cmdArray.Add(
$@"insert into Service(id,name,flag,uflag,b104,b105,b103,b106)
                    values({groupCode},'{groupName}','1',true,true,false,false,true)");
        }

        private static void AddToServiceDetail(ref List<string> cmdArray, int sid, string scode, string sname, int gid, string serviceSpecial,
            int pricePublic97, int priceSpecial97, int pricePrivate97, int pricePrivateSpecial97, int priceCharityPublic97, int priceCharitySpecial97,
            int pricePrivate97Day, int pricePrivateSpecial97Day, int pricePublic97Day, int priceSpecial97Day)
        {
            // Fixes insuranceType at 104, flag and flag97 at 1, and serviceSpecial to the given
            // text. It sets sprice, K, basedOnK, pricePublic, priceSpecial, janbazService and
            // Soldier to 0. scode and sname are quoted as written.
            cmdArray.Add(
$@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,K,basedOnK,
                flag,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier,flag97,
                pricePublic97, priceSpecial97, pricePrivate97, pricePrivateSpecial97, priceCharityPublic97, priceCharitySpecial97,
                pricePrivate97Day, pricePrivateSpecial97Day, pricePublic97Day, priceSpecial97Day) values(
                {sid},{gid},'{scode}','{sname}',104,
                0,0,0,
                1,0,
                0,'{serviceSpecial}',0,0,1,
                {pricePublic97}, {priceSpecial97}, {pricePrivate97}, {pricePrivateSpecial97}, {priceCharityPublic97}, {priceCharitySpecial97},
                {pricePrivate97Day},{pricePrivateSpecial97Day},{pricePublic97Day},{priceSpecial97Day})");
        }
    }
}
