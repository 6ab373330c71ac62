/*
 * Declares shared enumerations and plain data structs for insurance kinds, pricing, calculation
 * years, report kinds, output options and service rows. None of them holds behaviour, and the
 * structs are copied by value on assignment.
 */
using System.Collections;
using System.Data;

namespace RadMain
{
	public enum ActivationForm_EnterType
	{
		FIRST_RUN = 0,
		SET_PASSWORD = 1,
		EDIT_MODE = 2
	}

	internal enum CalcPriceType
	{
		Government,
		Public,
		Private,
		Charitable
	}
    /// <summary>
    /// Only Year97 is given a number; each later member counts up by one, so Year99Dey is 3 and
    /// Year1402 is 6, and inserting a member shifts every later value.
    /// </summary>
    public enum CalculateYear
    {
        Year97 = 0,
        Year98,
        Year99,
        Year99Dey,
        Year1400,
        Year1401,
        Year1402,
    }
    internal struct CoverData
	{
		public string outputPath;
		public int groupID;
	}
	/// <summary>
	/// Output Types
	/// </summary>
	/// TAMIN = 103 ,SALAMAT = 105 , NIROO=104, Komiteh =109, NAFT = 201
	public enum InsuranceType
	{
		/// <summary>
		/// The values are explicit rather than positional, so (int)InsuranceType.Niroo is 104
		/// although Niroo is declared third.
		/// </summary>
		Tamin = 103, //1
		Salamat = 105, //2
		Niroo = 104, //3
		Komiteh = 109, //4
        Naft = 201 //5
	}
	/// <summary>
	/// A copy of this struct shares its DataSet and SortedList with the original, since those
	/// fields are references.
	/// </summary>
	internal struct GalviLorStruct
	{
		internal GalviLorType Report_Type;
		internal string Report_Name;
		internal DataSet Report_Dataset;
		internal SortedList Report_ParameterList;
        internal BralaTix.JalbeLor stiReport;
        internal int groupID;
		internal string cntKey;
	}
	internal enum GalviLorType
	{
		GENERAL_LIST,
		COVER_NIROO_MOSALAH,
		COVER_KHADAMAT_DARMANI,
		COVER_KOMITEH,
		TOTAL_LIST,
		TAMIN_DOCTOR_LIST,
		TAMIN_CLINIC_LIST,
		KHADAMAT_VISIT,
		KHADAMAT_SERVICE,
		KOMITEH,
		COVER_TAMIN,
        SALAMAT_PHY_LIST
	}
	internal enum OutputFieldSort
	{
		RD=0,
		LD=1,
		PID=2
	}// OutputFieldSort

	internal enum OutputFileEncoding
	{
		ANSI=0,
		UTF8=1,
		Unicode=2
	}//OutputFileEncoding  

	internal enum ParamSelectionReason
	{
		Report,
		MontlyPreview,
		PrintCover
	}//ParamSelectionReason

	public enum SalamatCover
	{
		CODE_09FM00402,
        CODE_09FM11303,
        CODE_09FM11304,
        CODE_09FM11305
    }
	/// <summary>
	/// The values skip 3 and 4, so casting either integer gives a value with no named member.
	/// </summary>
	internal enum PriceKampCode
	{
		Professional = 1,
		Technical = 2,
		NursingProfessional = 5
	}
	internal struct Service_Struct
	{
		/// <summary>
		/// sid in row -tbl
		/// </summary>
		public int		sid;
		/// <summary>
		/// exam_id to be saved in tbl_exam
		/// </summary>
		public string		code; 
		public string	name;
		public int		price;
		public int		sick_price;
		public int		mr;
		public int insuranceShare;
		public int organID;
		public int organCount;
		public string	testResult;
	}
	internal enum priceStatuses
	{
		priceD,
		priceND,
		priceKH
	}
}
