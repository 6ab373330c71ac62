/*
 * Builds insurer output files and report lists from prescription data held in the class-wide
 * tables dtPrescription and dtPresDetail. SaveNaftPrescToFile writes a single tagged-text file: a
 * header from SaveHeaderToFile, then one <X> block per prescription, made of a <PH> summary
 * followed by a <BY> body of detail lines matched by pid, and a closing </Y>.
 * ProcessNirooPrescription first adds clgroup, clservice and visit columns to dtPrescription,
 * filling them from each prescription's detail rows. It then splits the rows with DataTable.Select
 * filters on Type, visit, janbaz and clConfirm, writing each split through SaveNirooPrescription
 * and AddDataTableToReportList, followed by cover files. Both methods move waitForm's progress
 * bar, log any exception as Error 419, set reportResult, errorTitle and errorMessage, and return
 * false on failure.
 */
namespace ObraLix
{
	using System;
	using System.Linq;

	using System.IO;
	using System.Data;
	
	using System.Windows.Forms;
	using BralaTix;
	using System.Runtime.CompilerServices;
	
	using MedicalResource;
	using DordeRa;


	internal partial class OutputReports
	{
		/// <summary>
		/// Returns true without creating any file when preslist is empty. Otherwise it overwrites
		/// outputPath and writes the header, then one block per row in preslist order, numbering
		/// the blocks from 1 in &lt;SQ&gt;.
		/// </summary>
		private bool SaveNaftPrescToFile(DatabaseConnection con, DataRow[] preslist, string outputPath)
		{
			bool result;
			try
			{
				if (preslist.Length == 0)
				{
					result = true;
				}
				else
				{
					// FileMode.Create truncates any existing file at outputPath, so a rerun
					// replaces the previous output instead of appending to it.
					StreamWriter streamWriter = new StreamWriter(new FileStream(outputPath, FileMode.Create, FileAccess.ReadWrite));
					string text = "";
					// The header is built for preslist.Length prescriptions under
					// InsurerContractCode.VisitOrGeneral. It comes back as one string with '\n'
					// separators.
					if (!SaveHeaderToFile(preslist.Length, out text, InsurerContractCode.VisitOrGeneral, null))
					{
						result = false;
					}
					else
					{
						// Splitting on '\n' and writing each piece with WriteLine turns every
						// separator into the writer's NewLine. The header, blocks and closing tag
						// therefore share one line ending.
						string[] array = text.Split(new char[]
						{
							'\n'
						});
						foreach (string value in array)
						{
							streamWriter.WriteLine(value);
						}
						// One progress step is taken per prescription row, so the maximum equals
						// the row count.
						ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
						ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);
						// num2 is incremented just before each block is built, so the first block
						// gets <SQ>1</SQ>.
						int num2 = 0;



						string filter;
						foreach(DataRow row in preslist)
						{
							ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);


							// The direct (int) cast requires PID to be a non-null Int32. Any other
							// value throws and lands in the catch.
							int num3 = (int)row["PID"];
							filter = String.Format("pid={0}", num3);
							string text2 = "";
							int pPC = 0;
							int pNC = 0;
							// Select with only a filter returns this prescription's detail rows in
							// table order, because no sort is given.
							DataRow[] array2 = dtPresDetail.Select(filter);
							for (int j = 0; j < array2.Length; j++)
							{
								DataRow dataRow = array2[j];
								string text3 = (string)dataRow["MG"];
								
								int num4 = Convert.ToInt32(dataRow["gid"]);
								// For detail rows with gid 14, a positive NaftVisitCode on the
								// prescription replaces MG. A null or zero NaftVisitCode keeps MG
								// unchanged; for example, NaftVisitCode 0 with MG "X" still writes
								// <MG>X</MG>.
								if (num4 == 14)
								{
									int num5 = row.IsNull("NaftVisitCode") ? 0 : Convert.ToInt32(row["NaftVisitCode"]);
									if (num5 > 0)
									{
										text3 = num5.ToString();
									}
								}
								
								int mD = (int)dataRow["MR"];
								int mP = (int)dataRow["MP"];
								int mS = (int)dataRow["MS"];
								int mI = (int)dataRow["MI"];

								// Format argument {1} is the MR column, and it fills both <MD> and
								// <MR>. The argument order is MG, MR, MP, MI, MS, which lines up
								// with placeholders {0} to {4}.
								string text4 = String.Format("<MH><MG>{0}</MG><MD>{1}</MD><MR>{1}</MR><MP>{2}</MP><MI>{3}</MI><MS>{4}</MS></MH>\n", new object[]
								{
									text3,
									mD,
									mP,
									mI,
									mS
								});
								// Each detail line is appended to the body, while PP and PS totals
								// build up from MP and MS. For example, details with MP 5000 and
								// MS 1000, then MP 3000 and MS 0, give PP 8000, PS 1000 and IS
								// 7000.
								text2 += text4;
								 pPC += mP;
								 pNC += mS;
							}
							// These casts need ND, RD, SN and VD to be non-null strings and PT and
							// PC to be non-null ints, or the whole file fails.
							string nD = (string)row["ND"];
							string rD = (string)row["RD"];
							int pT = (int)row["PT"];
							string sN = (string)row["SN"];
							string vD = (string)row["VD"];
							int pC = (int)row["PC"];
							string text8 = "";
							// A null NN writes neither tag. NN 0 writes "<RN></RN><NN>0</NN>", and
							// NN 12 writes "<RN>12</RN><NN>12</NN>".
							if (!row.IsNull("NN"))
							{
								text8 = "<RN>" + ((Convert.ToInt32(row["NN"]) == 0) ? "" : Convert.ToInt32(row["NN"]).ToString()) + "</RN><NN>" + Convert.ToInt32(row["NN"]).ToString() + "</NN>";
							}
							// PG defaults to 1 when it is null, zero or negative.
							int num6 = 1;
							if (!row.IsNull("PG") && (int)row["PG"] > 0)
							{
								num6 = (int)row["PG"];
							}
							// The GR tag is left out entirely when GR is null or an empty string.
							string text9 = "";
							if (!row.IsNull("GR"))
							{
								text9 = (string)row["GR"];
							}
							if (text9 != "")
							{
								text9 = "<GR>" + text9 + "</GR>";
							}
							// CK follows the same rule as PG: it falls back to 1 unless it is a
							// positive value.
							int num7 = 1;
							if (!row.IsNull("CK") && (int)row["CK"] > 0)
							{
								num7 = (int)row["CK"];
							}
							string text10 = "<SG>01</SG>";
							// All three dates go through DateAdv.Convert_YYMMDD_YYYYMMDD before
							// they are written.
							nD = DateAdv.Convert_YYMMDD_YYYYMMDD(nD);
							rD = DateAdv.Convert_YYMMDD_YYYYMMDD(rD);
							vD = DateAdv.Convert_YYMMDD_YYYYMMDD(vD);
							// A null RP or an RP equal to "0" leaves out the <MC> tag. Any other
							// value is wrapped as <MC>value</MC>.
							string text11 = row.IsNull("RP") ? "" : ((string)row["RP"]);
							if (text11 == "0")
							{
								text11 = "";
							}
							if (text11 != "")
							{
								text11 = string.Format("<MC>{0}</MC>", text11);
							}
							num2++;
							// The summary tags come in a fixed order: SQ, ND, RD, PT (literal
							// 103), SN, optional GR, CK, VD, PC, PG, optional MC, SG, optional
							// RN/NN, PP, PS and IS. IS is computed as PP minus PS.
							string value2 = string.Concat(new object[]
							{
								"<X>\n<PH>\n<SQ>",
								num2,
								"</SQ><ND>",
								nD,
								"</ND><RD>",
								rD,
								"</RD><PT>",
								"103",
								"</PT><SN>",
								sN,
								"</SN>",
								text9,
								"<CK>",
								num7,
								"</CK><VD>",
								vD,
								"</VD><PC>",
								pC,
								"</PC><PG>",
								num6,
								"</PG>",
								text11,
								text10,
								text8,
								"<PP>",
								pPC,
								"</PP>","<PS>",
								pNC,
								"</PS>",
									"<IS>",
								pPC - pNC,
								"</IS>",
								"\n</PH>\n"
							});
							// The summary goes in front of the accumulated detail lines, and the
							// body is wrapped in <BY> inside the <X> block. The embedded '\n'
							// characters are split again below.
							text2 = value2 + "<BY>\n" + text2 + "</BY>\n</X>";
							string[] array3 = text2.Split(new char[]
							{
								'\n'
							});
							foreach (string value3 in array3)
							{
								streamWriter.WriteLine(value3);
							}
						}
						// </Y> is written once, after every block.
						streamWriter.WriteLine("</Y>");
						streamWriter.Close();
						result = true;
					}
				}
			}
			catch (Exception e)
			{
				// Every exception, from file access through a bad cast, is reported as Error 419
				// and makes the method return false.
				BralaTix.Error.SaveToFile(e, "Error 419");
				this.reportResult = false;
				this.errorTitle = "Error 419";
				this.errorMessage = "خطای شماره 419";
				result = false;
			}
			return result;
		}



		/// <summary>
		/// Runs in two phases: it classifies every prescription row, then writes the output files
		/// and report lists chosen by the plan, clinic and optometry flags. The first failing step
		/// returns false, and any files already written are left in place.
		/// </summary>
		private bool ProcessNirooPrescription(DatabaseConnection con, string outputPath)
		{
			bool result;
			try
			{

				string text = "";
				string sort = "ND,PID";
				ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
				ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);
				// Columns.Add throws if these columns already exist, and the catch then reports
				// that as Error 419. This method therefore expects a dtPrescription that does not
				// yet have them.
				dtPrescription.Columns.Add("clgroup", typeof(int));
				dtPrescription.Columns.Add("clservice", typeof(int));
				dtPrescription.Columns.Add("visit", typeof(int));
				int num2;
				// Each row is handled on its own, so walking backwards gives the same values as
				// walking forwards. The progress bar advances once per row.
				for (num2 = dtPrescription.Rows.Count - 1; num2 >= 0; num2--)
				{
					ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);
					int num3 = Convert.ToInt32(dtPrescription.Rows[num2]["pid"]);
					text = String.Format("pid={0}", num3);
					sort = "gid,sid";
					// Sorting the details by gid, then sid, decides which detail row's values
					// survive the loop below.
					DataRow[] array = dtPresDetail.Select(text, sort);
					// visit (num5) starts at 0, as do clgroup (num6) and clservice (num7). After
					// the loop, clgroup and clservice hold the last non-null gid and sid seen, and
					// visit becomes 1 once any gid 14 row appears.
					int num4 = 0;
					int num5 = num4;
					int num6 = 0;
					int num7 = 0;
					DataRow[] array2 = array;
					for (int i = 0; i < array2.Length; i++)
					{
						DataRow dataRow = array2[i];
						if (!dataRow.IsNull("gid"))
						{
							num6 = Convert.ToInt32(dataRow["gid"]);
						}
						// A gid 14 row sets clgroup to -1, clservice to 0 and visit to 1. A later
						// row can still overwrite clgroup and clservice. For example, gid 14
						// followed by gid 20 sid 5 ends as clgroup 20, clservice 5, visit 1.
						if (num6 == 14)
						{
							num6 = -1;
							num7 = 0;
							num5 = 1;
						}
						else
						{
							if (!dataRow.IsNull("sid"))
							{
								num7 = Convert.ToInt32(dataRow["sid"]);
							}
						}
					}
					// Only clinic mode with multiVis refines a visit of 1 into 1, 2 or 3. In every
					// other case, visit stays 0 or 1.
					if (MedicalVars.isClinic && num5 == 1 && this.multiVis)
					{
						// In advanceMode, the level comes from text in DegreeTitle. The first
						// keyword gives 2, either of the other two gives 3, and a title matching
						// none of them, or a null title, stays at 1.
						if (this.advanceMode)
						{
							string text2 = "";
							if (!dtPrescription.Rows[num2].IsNull("DegreeTitle"))
							{
								text2 = dtPrescription.Rows[num2]["DegreeTitle"].ToString();
							}
							if (text2.Contains("متخصص"))
							{
								num5 = 2;
							}
							else if (text2.Contains("فوق") || text2.Contains("فلوشیپ"))
							{
								num5 = 3;
							}
						}
						else
						{
							// Otherwise DoctorSpecialty supplies the level. VisitGroupSpecialty
							// replaces it when DoctorVisitGroup is non-zero and
							// VisitGroupSpecialty is present. Values of 4 and up fold to 2, so
							// VisitGroupSpecialty 5 gives visit 2. A value of 0 puts the row into
							// the visit=0 service outputs.
							if (!dtPrescription.Rows[num2].IsNull("DoctorSpecialty"))
							{
								num5 = Convert.ToInt32(dtPrescription.Rows[num2]["DoctorSpecialty"]);
							}
							if (!dtPrescription.Rows[num2].IsNull("DoctorVisitGroup") && Convert.ToInt32(dtPrescription.Rows[num2]["DoctorVisitGroup"]) != 0 && !dtPrescription.Rows[num2].IsNull("VisitGroupSpecialty"))
							{
								num5 = Convert.ToInt32(dtPrescription.Rows[num2]["VisitGroupSpecialty"]);
							}
							if (num5 >= 4)
							{
								num5 = 2;
							}
						}
					}
					// The derived values are stored on the row itself, because the Select filters
					// below query the visit column.
					dtPrescription.Rows[num2]["clgroup"] = num6;
					dtPrescription.Rows[num2]["clservice"] = num7;
					dtPrescription.Rows[num2]["visit"] = num5;
				}
				// All the Select calls below share this sort order, so files and report lists list
				// their rows in the same order.
				sort = OutputSort.GetSortFields(GlobalVars.InsuranceType.Niroo);
				// When the report lists are not split by janbaz, the suffix is appended to lname
				// in dtPrescription itself, so both files and reports show it. The (bool) cast
				// requires a non-null janbaz.
				if (!Parameters.NirooReportJanbazSeparation)
				{
					foreach (DataRow janbazRow in dtPrescription.Rows)
					{
						if ((bool)janbazRow["janbaz"])
						{
							janbazRow["lname"] = janbazRow["lname"] + " (جانباز)";
						}
					}
				}
				// num8 is passed by ref through every SaveNirooPrescription call in turn, so
				// whatever it accumulates carries over from one file to the next.
				int num8 = 0;
				// This path splits by Type, writing Type=6 to vis5.txt and Type=5 into four files
				// by MG. It then adds matching report lists and SaveStaffMedicalPlanCover parts 1
				// to 6. It returns true directly, so it skips the shared clConfirm=true ser3.txt
				// file and SaveNirooCoverNew.
				if (this.staffMedicalPlan)
				{
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=1", sort), outputPath + "\\vis1.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=2", sort), outputPath + "\\vis2.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=3", sort), outputPath + "\\vis3.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=4", sort), outputPath + "\\vis4.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=6", sort), outputPath + "\\vis5.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=5 AND MG='900100'", sort), outputPath + "\\ser1.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=5 AND MG='900470'", sort), outputPath + "\\ser2.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=5 AND MG='900235'", sort), outputPath + "\\ser3.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveNirooPrescription(con, dtPrescription.Select("Type=5 AND MG='900710'", sort), outputPath + "\\ser4.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}

					// Each report list uses the same filter as the file written above for the same
					// group, and passes its own code string as the second-to-last argument.
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت عمومی", "print_vis1", "نیروهای مسلح", dtPrescription.Select("Type=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "90000", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت دندانپزشک", "print_vis2", "نیروهای مسلح", dtPrescription.Select("Type=2", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "90001", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ماموگرافی دوطرفه", "print_vis3", "نیروهای مسلح", dtPrescription.Select("Type=3", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "700195", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - بررسی کامل پرونده سلامت و اظهار نظر نهایی پزشک عمومی دوره دیده", "print_vis4", "نیروهای مسلح", dtPrescription.Select("Type=4", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "24", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت کارشناس بهداشت حرفه ای", "print_vis5", "نیروهای مسلح", dtPrescription.Select("Type=6", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "90002", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - روانشناسی", "print_ser1", "نیروهای مسلح", dtPrescription.Select("Type=5 AND MG='900100'", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "900100", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - شنوایی سنجی", "print_ser2", "نیروهای مسلح", dtPrescription.Select("Type=5 AND MG='900470'", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "900470", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - بینایی سنجی", "print_ser3", "نیروهای مسلح", dtPrescription.Select("Type=5 AND MG='900235'", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "900235", null))
					{
						bool result2 = false;
						return result2;
					}
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - نوار قلب", "print_ser4", "نیروهای مسلح", dtPrescription.Select("Type=5 AND MG='900710'", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit, "", "900710", null))
					{
						bool result2 = false;
						return result2;
					}
					// Cover parts are written in order from 1 to 6, and the first one that fails
					// stops the rest.
					if (!SaveStaffMedicalPlanCover(con, outputPath, 1))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveStaffMedicalPlanCover(con, outputPath, 2))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveStaffMedicalPlanCover(con, outputPath, 3))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveStaffMedicalPlanCover(con, outputPath, 4))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveStaffMedicalPlanCover(con, outputPath, 5))
					{
						bool result2 = false;
						return result2;
					}
					if (!SaveStaffMedicalPlanCover(con, outputPath, 6))
					{
						bool result2 = false;
						return result2;
					}
					return true;
				}
				else if (MedicalVars.isClinic)
				{
					// Without multiVis the visit level is never refined, so visit=1 covers every
					// visit row.
					if (!this.multiVis)
					{
						// NirooOutputJanbazSeparation controls whether the files are split by
						// janbaz. NirooReportJanbazSeparation separately controls whether the
						// report lists are split.
						if (Parameters.NirooOutputJanbazSeparation)
						{
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1 and janbaz=0", sort), outputPath + "\\vis1.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1 and janbaz=1", sort), outputPath + "\\vis2.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
						}
						else if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1", sort), outputPath + "\\vis.txt", ref num8))
						{
							bool result2 = false;
							return result2;
						}
						if (Parameters.NirooReportJanbazSeparation)
						{
							// Report lists have no clConfirm condition, so confirmed rows appear
							// in the lists even though the files above exclude them.
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت", "print_vis1", "نیروهای مسلح", dtPrescription.Select("visit=1 and janbaz=0", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت جانباز", "print_vis2", "نیروهای مسلح", dtPrescription.Select("visit=1 and janbaz=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
						}
						else if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت", "print_vis", "نیروهای مسلح", dtPrescription.Select("visit=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
					}
					else
					{
						// With multiVis, each level from 1 to 3 gets its own file, with the suffix
						// _1, _2 or _3 taken from the visit value.
						if (Parameters.NirooOutputJanbazSeparation)
						{
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1 and janbaz=0", sort), outputPath + "\\vis1_1.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=2 and janbaz=0", sort), outputPath + "\\vis1_2.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=3 and janbaz=0", sort), outputPath + "\\vis1_3.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1 and janbaz=1", sort), outputPath + "\\vis2_1.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=2 and janbaz=1", sort), outputPath + "\\vis2_2.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=3 and janbaz=1", sort), outputPath + "\\vis2_3.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
						}
						else
						{
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=1", sort), outputPath + "\\vis_1.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=2", sort), outputPath + "\\vis_2.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
							if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=3", sort), outputPath + "\\vis_3.txt", ref num8))
							{
								bool result2 = false;
								return result2;
							}
						}
						if (Parameters.NirooReportJanbazSeparation)
						{
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت عمومی", "print_vis1_1", "نیروهای مسلح", dtPrescription.Select("visit=1 and janbaz=0", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت متخصص", "print_vis1_2", "نیروهای مسلح", dtPrescription.Select("visit=2 and janbaz=0", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت فوق تخصص", "print_vis1_3", "نیروهای مسلح", dtPrescription.Select("visit=3 and janbaz=0", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت عمومی - جانباز", "print_vis2_1", "نیروهای مسلح", dtPrescription.Select("visit=1 and janbaz=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت متخصص - جانباز", "print_vis2_2", "نیروهای مسلح", dtPrescription.Select("visit=2 and janbaz=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت فوق تخصص - جانباز", "print_vis2_3", "نیروهای مسلح", dtPrescription.Select("visit=3 and janbaz=1", sort), outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
						}
						else
						{
							// Every visit level is added as its own report list, even when its
							// selection is empty.
							DataRow[] array2 = dtPrescription.Select("visit=1", sort);
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت عمومی", "print_vis_1", "نیروهای مسلح", array2, outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							DataRow[] array3 = dtPrescription.Select("visit=2", sort);
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت متخصص", "print_vis_2", "نیروهای مسلح", array3, outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
							DataRow[] array4 = dtPrescription.Select("visit=3", sort);
							if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت فوق تخصص", "print_vis_3", "نیروهای مسلح", array4, outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
							{
								bool result2 = false;
								return result2;
							}
						}
					}
					// Service rows (visit 0) are written after the visit outputs in both multiVis
					// branches.
					if (Parameters.NirooOutputJanbazSeparation)
					{
						if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=0 and janbaz=0", sort), outputPath + "\\ser1.txt", ref num8))
						{
							bool result2 = false;
							return result2;
						}
						if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=0 and janbaz=1", sort), outputPath + "\\ser2.txt", ref num8))
						{
							bool result2 = false;
							return result2;
						}
					}
					else if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and visit=0", sort), outputPath + "\\ser.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (Parameters.NirooReportJanbazSeparation)
					{
						// Service lists pass false for the first boolean argument, whereas the
						// clinic visit lists pass true.
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - خدمات", "print_ser1", "نیروهای مسلح", dtPrescription.Select("visit=0 and janbaz=0", sort), outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - خدمات - جانباز", "print_ser2", "نیروهای مسلح", dtPrescription.Select("visit=0 and janbaz=1", sort), outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
					}
					else
					{
						DataRow[] array5 = dtPrescription.Select("visit=0", sort);
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - خدمات", "print_ser", "نیروهای مسلح", array5, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
					}
				}
				else if (MedicalVars.optometry)
				{
					// An empty filter selects every row, including clConfirm rows, which also go
					// to ser3.txt further down.
					if (!SaveNirooPrescription(con, dtPrescription.Select("", sort), outputPath + "\\taj.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					DataRow[] array6 = dtPrescription.Select("", sort);
					if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ اپتومتریست", "pres_list", "نیروهای مسلح", array6, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
					{
						bool result2 = false;
						return result2;
					}
				}
				else 
				{
					// Outside clinic and optometry modes, the visit level is ignored, and only
					// clConfirm and janbaz decide which file a row goes to.
					if (Parameters.NirooOutputJanbazSeparation)
					{
						if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and janbaz=0", sort), outputPath + "\\vis1.txt", ref num8))
						{
							bool result2 = false;
							return result2;
						}
						if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null and janbaz=1", sort), outputPath + "\\vis2.txt", ref num8))
						{
							bool result2 = false;
							return result2;
						}
					}
					else if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm is null", sort), outputPath + "\\vis.txt", ref num8))
					{
						bool result2 = false;
						return result2;
					}
					if (Parameters.NirooReportJanbazSeparation)
					{
						DataRow[] array7 = dtPrescription.Select("janbaz=0", sort);
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ پزشک", "print_vis1", "نیروهای مسلح", array7, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
						DataRow[] array8 = dtPrescription.Select("janbaz=1", sort);
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ پزشک - جانباز", "print_vis2", "نیروهای مسلح", array8, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
					}
					else
					{
						DataRow[] array9 = dtPrescription.Select("", sort);
						if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ پزشک", "print_vis", "نیروهای مسلح", array9, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType.Visit))
						{
							bool result2 = false;
							return result2;
						}
					}
				}
				// Every non-staff path ends by writing the clConfirm=true rows to ser3.txt and
				// then writing the cover through SaveNirooCoverNew.
				if (!SaveNirooPrescription(con, dtPrescription.Select("clConfirm=true", sort), outputPath + "\\ser3.txt", ref num8))
				{
					bool result2 = false;
					return result2;
				}
				if (!SaveNirooCoverNew(con, outputPath))
				{
					bool result2 = false;
					return result2;
				}
				result = true;
			}
			catch (Exception e)
			{
				// Any exception, including a failed Columns.Add or a null janbaz cast, is reported
				// as Error 419 and returns false.
				BralaTix.Error.SaveToFile(e, "Error 419");
				this.reportResult = false;
				this.errorTitle = "Error 419";
				this.errorMessage = "خطای شماره 419";
				result = false;
			}
			return result;
		}
	}
}
