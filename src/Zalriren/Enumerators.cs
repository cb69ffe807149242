/*
 * Shared enumerations, nested in one class so they are referred to as Enumerators.X. Several carry
 * explicit values that other code relies on. For example, MonthText runs 1 to 12 to match month
 * numbers, which Utils.GetMonthName casts an int onto.
 */
namespace Zalriren
{
    using System;

    public class Enumerators
    {
        public enum FileType
        {
            PDF = 0,
            Excel = 1,
            Text = 2,
            XML = 3,
            HTML = 4
        }

        public enum SettingNames
        {
            LastBackupRegime = 0,
            LastBackupFolder = 1,
            LastSourceFolder = 2,
            LastSavedListFolder = 3,
            LastPassword = 4,
            RememberPassword = 5
        }

        public enum settingGroups
        {
            Setup = 0,
        }

        public enum FormStates
        {
            Normal = 0,
            /// <summary>
            /// The values skip 1, so a stored 1 matches no named member.
            /// </summary>
            Minimized = 2,
            Maxamized = 3
        }

        public enum MonthText
        {
            Jan = 1,
            Feb = 2,
            Mar = 3,
            Apr = 4,
            May = 5,
            Jun = 6,
            Jul = 7,
            Aug = 8,
            Sep = 9,
            Oct = 10,
            Nov = 11,
            Dec = 12
        }

        public enum BackupRegime
        {
            DayOfMonth = 0,
            DayOfWeek = 1,
            Infinite = 2
        }
    }
}
