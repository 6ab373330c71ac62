/*
 * Exposes application settings as static properties that read from and write to
 * Properties.Settings.Default. Every getter returns the stored value, or a fixed fallback if
 * reading throws. Every setter assigns the value and saves at once, and discards any exception, so
 * callers get no signal that a write failed. The settings form two parallel groups, output and
 * report, each with three sort values, a bid value, a path and a selection-mode flag. A multivis
 * flag for the output group and a CheckPrice flag stand on their own.
 */
namespace ObraLix
{
    static class SolmeroSettings
    {
        /// <summary>
        /// The fallback is false only when the stored setting cannot be read; a readable value is
        /// returned unchanged, whatever it is.
        /// </summary>
        internal static bool CheckPrice
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.CheckPrice;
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
                    // The value is assigned before Save, so if Save throws, the new value can stay
                    // in memory for the rest of the session while the saved copy keeps the old
                    // one.
                    Properties.Settings.Default.CheckPrice = value;
                    // Save runs after each single assignment, so setting several properties in a
                    // row saves the settings once per property.
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The fallbacks for the three output sort values are 1, 2 and 0, in that order. They apply
        /// only when reading throws; a stored value is returned without any range check.
        /// </summary>
        internal static int output_sort1
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_sort1;
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.output_sort1 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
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
                {
                }
            }
        }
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
                {
                }
            }
        }
        /// <summary>
        /// The bid fallback is 104 for both the output and the report group, and the number is used
        /// as it stands.
        /// </summary>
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
                {
                }
            }
        }
        /// <summary>
        /// An empty string is returned when reading throws, and a stored empty path also comes back
        /// unchanged, so callers cannot tell a failed read from a path that was never set.
        /// </summary>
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
                {
                }
            }
        }
        /// <summary>
        /// Only the output group has this flag; the report group has no counterpart, and a read
        /// failure yields false.
        /// </summary>
        internal static bool output_multivis
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.output_multivis;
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
                    Properties.Settings.Default.output_multivis = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// A read failure yields false here, the same fallback as report_sort_selection_mode,
        /// though the two are stored separately.
        /// </summary>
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
                {
                }
            }
        }
        /// <summary>
        /// The report sort values mirror the output ones with the same fallbacks of 1, 2 and 0.
        /// They are stored under separate keys, so changing one group leaves the other as it was.
        /// </summary>
        internal static int report_sort1
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_sort1;
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.report_sort1 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        internal static int report_sort2
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_sort2;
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
                    Properties.Settings.Default.report_sort2 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        internal static int report_sort3
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_sort3;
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
                    Properties.Settings.Default.report_sort3 = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Uses the same 104 fallback as output_bid but is stored independently of it.
        /// </summary>
        internal static int report_bid
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_bid;
                }
                catch
                {
                    return 104;
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.report_bid = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// This path is kept apart from output_path, so exports of the two groups can point at
        /// different places.
        /// </summary>
        internal static string report_path
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_path;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    Properties.Settings.Default.report_path = value;
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
        internal static bool report_sort_selection_mode
        {
            get
            {
                try
                {
                    return Properties.Settings.Default.report_sort_selection_mode;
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
                    Properties.Settings.Default.report_sort_selection_mode = value;
                    // As with every setter here, a failed assignment or save is dropped silently
                    // and the caller continues.
                    Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
        }
    }
}
