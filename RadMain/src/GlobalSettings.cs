/*
 * Persists output settings (three sort values, an output id, an output path and a selection-mode
 * flag) through the application's Properties.Settings store, and keeps a few in-memory flags that
 * are not persisted. Each persisted getter returns a hard-coded default if reading the store
 * throws. Each setter saves the store at once and ignores any failure. The per-output
 * group-separation properties all read the one groupSeparation field, so changing that field
 * changes all three answers together.
 */
namespace RadMain
{
    internal static class GlobalSettings
    {
        //-------------------------
        internal static int output_sort1
        {
            get
            {
                // A failed read returns the default below instead of throwing, so callers never
                // need their own try around a settings lookup.
                try
                {
                    return Properties.Settings.Default.output_sort1;
                }
                catch
                {
                    // The three sort getters fall back to different values (1, 2 and 0), so a
                    // broken store still yields a distinct default for each level.
                    return 1;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_sort1 = value;
                    // Save runs on every assignment, so setting several values in a row persists
                    // the store once per value; a failed save is silently dropped, and the new
                    // value may or may not remain in memory.
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static int output_sort2
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_sort2;
                }
                catch
                {
                    return 2;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_sort2 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static int output_sort3
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_sort3;
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_sort3 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static int output_bid
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_bid;
                }
                catch
                {
                    // The fallback 104 is the same number as GlobalVars.NIROO_CODE.
                    return 104;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_bid = value;
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static string output_path
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_path;
                }
                catch
                {
                    // An unreadable path comes back as an empty string rather than null, so
                    // callers can use string methods on the result directly.
                    return "";
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_path = value;
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static bool output_sort_selection_mode
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_sort_selection_mode;
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_sort_selection_mode = value;
                    Properties.Settings.Default.Save();
                }
                catch
                { }
            }
        }
        //-------------------------
        internal static bool groupSeparation = true;
        internal static bool janbazSeparation = true;

        /// <summary>
        /// Read-only mirrors of groupSeparation; there is no per-output setting behind them.
        /// </summary>
        internal static bool groupSeparationForSalamatOutput
        {
            get { return groupSeparation; }
        }
        internal static bool groupSeparationForKomitehOutput
        {
            get { return groupSeparation; }
        }
        internal static bool groupSeparationForTaminOutput
        {
            get { return groupSeparation; }
        }

        //-------------------------
        internal static int? specialtySelection = null;

        /// <summary>
        /// Read-only view of specialtySelection; it stays null until specialtySelection is
        /// assigned.
        /// </summary>
        internal static int? specialtySelectionForSalamatOutput
        {
            get { return specialtySelection; }
        }
    }
}
