/*
 * Writes the activated customer's code and name into the installed program's local database.
 * UpdateDatabase reads ActivationModule.LastResult to find the data file and to pick one of four
 * command builders by program type. Each builder reads the same LastResult and returns an ordered
 * list of SQL statements. The list runs through Database.NonQuery on a connection string from
 * Config.AccessConfig, and a failure shows an error box and returns false. On a first run the
 * Doctor table is emptied and one row inserted; otherwise existing Doctor rows are updated in
 * place.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BralaTix;
using DordeRa.Activation;

// ReSharper disable CheckNamespace
namespace DordeRa.Activation
{
    class DatabaseActivation
    {
        /// <summary>
        /// Returns true only when Database.NonQuery reports success for the built commands. The
        /// firstRun flag is passed unchanged to whichever builder the program type selects.
        /// </summary>
        internal static bool UpdateDatabase(bool firstRun)
        {
            // The data file path is taken relative to the executable's folder and joined with a
            // backslash.
            var dataFile = Application.StartupPath + "\\" + MedicalTasks.GetDataFilePath(ActivationModule.LastResult.ProgramType);
            List<string> commands = null;
            switch (ActivationModule.LastResult.ProgramType)
            {
                case MedicalVars.ProgramType.Kiana:
                    commands = GetKianaCommands(firstRun);
                    break;
                case MedicalVars.ProgramType.Optometry:
                    commands = GetOptCommands(firstRun);
                    break;
                case MedicalVars.ProgramType.Teltazo:
                    commands = GetTeltazoCommands(firstRun);
                    break;
                case MedicalVars.ProgramType.KianaRad:
                case MedicalVars.ProgramType.KianaLab:
                case MedicalVars.ProgramType.Physiotherapy:
                    commands = GetKianaParaClinicCommands(firstRun);
                    break;
            }

            // ReSharper disable once PossibleNullReferenceException
            var conStr = Config.AccessConfig(dataFile, "<database-password>");
            const string TITLE = "خطا در فعالسازی بانک اطلاعاتی";
            // The commands are passed in the order the builder added them, so a DELETE always
            // comes before its INSERT.
            if (!Database.NonQuery(conStr, commands.ToArray()))
            {
                MessageBox.Show(TITLE, "خطا-1", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: "O'Brien"
        /// becomes "O''Brien". Null stays null, and interpolating null yields an empty literal ''.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Clinics set PC to 0 and write the code minus its first character as ContractCodeVisit on
        /// the Insurance2 row whose ID is the insurer enum value, so InsurerCode must have a value.
        /// Doctors write that same trimmed code as PC. Example: code "51234" gives DC='51234', then
        /// PC=1234 for a doctor or PC=0 for a clinic.
        /// </summary>
        static List<string> GetKianaCommands(bool firstRun)
        {
            var commands = new List<string>();

            // کلینیک هم سازگاری داشته باشد
            // ReSharper disable PossibleInvalidOperationException
            commands.Add($"UPDATE Center SET DC='{EscapeSql(ActivationModule.LastResult.CustomerCode)}', PC={(ActivationModule.LastResult.IsClinic ? "0" : ActivationModule.LastResult.CustomerCode.Substring(1))}");

            if (ActivationModule.LastResult.IsClinic)
            {
                commands.Add($"UPDATE Insurance2 SET ContractCodeVisit='{EscapeSql(ActivationModule.LastResult.CustomerCode.Substring(1))}' WHERE ID={(int) ActivationModule.LastResult.InsurerCode.Value}");
            }
            else
            {
                // update doctor
                if (firstRun)
                {
                    // Deleting first leaves the inserted row as the only doctor; reversing the
                    // order would remove the new row. On later runs the UPDATE has no WHERE
                    // clause, so every Doctor row gets the name.
                    commands.Add("DELETE FROM DOCTOR");
                    // PC is written without quotes, so the trimmed code must be numeric text. The
                    // visit-fee columns start at zero and specialty at 1.
                    commands.Add($@"INSERT INTO Doctor(PC,PF,PG,flag,
                            TaminVisitTotal, TaminVisitFranshiz, KhadamatVisitTotal, KhadamatVisitFranshiz, 
                            NirooVisitTotal, NirooVisitFranshiz, TaminVisitCode,visitgroup,specialty,
                            komitehVisitTotal, komitehVisitFranshiz,KomitehReferVisitTotal,KomitehReferVisitFranshiz,
                            NirooSoldierVisitTotal,NirooSoldierVisitFranshiz,NirooJanbazVisitTotal,NirooJanbazVisitFranshiz,FullTime)
                            VALUES({ActivationModule.LastResult.CustomerCode.Substring(1)},'{EscapeSql(ActivationModule.LastResult.CustomerName)}',1,1,
                            0,0,0,0,
                            0,0,0,0,1,
                            0,0,0,0,
                            0,0,0,0,0)");
                }
                else
                    commands.Add($"UPDATE Doctor SET PF='{EscapeSql(ActivationModule.LastResult.CustomerName)}', PG=1");
            }

            return commands;
        }

        /// <summary>
        /// Follows the Kiana doctor path with no clinic branch, and writes PG as 5 instead of 1 on
        /// both insert and update.
        /// </summary>
        static List<string> GetOptCommands(bool firstRun)
        {
            var commands = new List<string>();

            // PC always takes the trimmed code here because this type has no clinic case.
            commands.Add($"UPDATE Center SET DC='{EscapeSql(ActivationModule.LastResult.CustomerCode)}', PC={ActivationModule.LastResult.CustomerCode.Substring(1)}");

            // update doctor
            if (firstRun)
            {
                commands.Add("DELETE FROM DOCTOR");
                commands.Add($@"INSERT INTO Doctor(PC,PF,PG,flag,
                            TaminVisitTotal, TaminVisitFranshiz, KhadamatVisitTotal, KhadamatVisitFranshiz, 
                            NirooVisitTotal, NirooVisitFranshiz, TaminVisitCode,visitgroup,specialty,
                            komitehVisitTotal, komitehVisitFranshiz,KomitehReferVisitTotal,KomitehReferVisitFranshiz,
                            NirooSoldierVisitTotal,NirooSoldierVisitFranshiz,NirooJanbazVisitTotal,NirooJanbazVisitFranshiz,FullTime)
                            VALUES({ActivationModule.LastResult.CustomerCode.Substring(1)},'{EscapeSql(ActivationModule.LastResult.CustomerName)}',5,1,
                            0,0,0,0,
                            0,0,0,0,1,
                            0,0,0,0,
                            0,0,0,0,0)");
            }
            else
                commands.Add($"UPDATE Doctor SET PF='{EscapeSql(ActivationModule.LastResult.CustomerName)}', PG=5");

            return commands;
        }

        /// <summary>
        /// Writes to DCenter and Insurance rather than Center and Insurance2. For clinics the
        /// contract code keeps its first character when the insurer is Niroo and drops it
        /// otherwise: code "51234" gives '51234' for Niroo and '1234' for any other insurer.
        /// </summary>
        static List<string> GetTeltazoCommands(bool firstRun)
        {
            var commands = new List<string>();

            // Unlike the Kiana and optometry builders, this center update sets no PC.
            commands.Add($"UPDATE DCenter SET DC='{EscapeSql(ActivationModule.LastResult.CustomerCode)}'");

            if (ActivationModule.LastResult.IsClinic)
            {
                commands.Add(
                    $"UPDATE Insurance SET ContractCode='{EscapeSql(ActivationModule.LastResult.CustomerCode.Substring(ActivationModule.LastResult.InsurerCode == ActivationInsurer.Niroo ? 0 : 1))}' WHERE ID={(int) ActivationModule.LastResult.InsurerCode.Value}");
            }
            else
            {
                // update doctor
                if (firstRun)
                {
                    commands.Add("DELETE FROM DOCTOR");
                    // Teltazo stores the whole customer code as PC, not the code minus its first
                    // character as the other product types do.
                    commands.Add($"INSERT INTO Doctor(PC,PF,Exist) VALUES({ActivationModule.LastResult.CustomerCode},'{EscapeSql(ActivationModule.LastResult.CustomerName)}',1)");
                }
                else
                    commands.Add($"UPDATE Doctor SET PF='{EscapeSql(ActivationModule.LastResult.CustomerName)}'");
            }

            return commands;
        }

        /// <summary>
        /// Shared by the radiology, lab and physiotherapy types. Clinics set ContractCode from the
        /// trimmed code on the matching Insurance2 row, and the center row gets only DC. The doctor
        /// row also gets physType=1. The flag column receives the literal True, and [2k] is
        /// bracketed because the column name starts with a digit.
        /// </summary>
        static List<string> GetKianaParaClinicCommands(bool firstRun)
        {
            var commands = new List<string>();

            commands.Add($"UPDATE Center SET DC='{EscapeSql(ActivationModule.LastResult.CustomerCode)}'");

            if (ActivationModule.LastResult.IsClinic)
            {
                commands.Add($"UPDATE Insurance2 SET ContractCode='{EscapeSql(ActivationModule.LastResult.CustomerCode.Substring(1))}' WHERE ID={(int) ActivationModule.LastResult.InsurerCode.Value}");
            }
            else
            {
                // update doctor
                if (firstRun)
                {
                    // Uses the same delete-then-insert order as the other builders, so a single
                    // doctor row remains after a first run.
                    commands.Add("DELETE FROM DOCTOR");
                    commands.Add($@"INSERT INTO Doctor(PC,PF,PG,flag,[2k],physType)
                            VALUES({ActivationModule.LastResult.CustomerCode.Substring(1)},'{EscapeSql(ActivationModule.LastResult.CustomerName)}',{1},True,1,{1})");
                }
                else
                    commands.Add($"UPDATE Doctor SET PF='{EscapeSql(ActivationModule.LastResult.CustomerName)}', PG=1, physType=1");
            }

            return commands;
        }
    }
}
