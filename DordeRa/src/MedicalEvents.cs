using System;

namespace DordeRa
{
    /// <summary>
    /// The handlers each app sets at startup; frmMain's menus and tiles and MedicalTasks call them.
    /// </summary>
    public static class MedicalEvents
    {
        public static Func<object> NewPrescription, ViewPrescription, SearchPrescription, OutputFile, AdvReport, ReportCover,
            ReportCoverSetting, PriceList, UpdatePriceForSavedPres, ServiceSelection, DoctorsList, BasicInf, CreateXmlBackup,
            RestoreXmlBackup, MainFormLoad, LoadSystemParameters, ShowReportAdv, ShowActivationWizardForFirstRun, ActiveProgram,
            ShowOutputTest, EditSalamatContractCode, ShowSalamatLimitSetting, ShowSalamatLimitControl, ShowSpecialReport,
            ShowLocationDefinition, Insurer, InsurerBox, RestorePriceStatus, ShowPricePdf;
        public static Func<bool> LoadCenterData;
        public static Func<string> GetPriceState;
    }
}
