/*
 * Persists the application-wide DevExpress look and feel to an XML file and restores it. Save
 * copies three values from UserLookAndFeel.Default into an instance of the class below and
 * serializes it. Load deserializes one and writes those values back onto UserLookAndFeel.Default.
 * Both methods swallow every exception, so a missing, locked or malformed file leaves the current
 * look unchanged.
 */
namespace FolderBackup
{
    using DevExpress.XtraEditors;
    using DevExpress.LookAndFeel;

    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml.Serialization;

    [Serializable]
    public class LookAndFeelSettings {
        /// <summary>
        /// Public fields let XmlSerializer write each value as an element. It needs the implicit
        /// parameterless constructor to read them back.
        /// </summary>
        public string SkinName;
        public LookAndFeelStyle Style;
        public bool UseWindowsXPTheme;  

        public static void Save(string fileName) {
            LookAndFeelSettings info = new LookAndFeelSettings();
            info.SkinName = UserLookAndFeel.Default.SkinName;
            info.Style = UserLookAndFeel.Default.Style;
            info.UseWindowsXPTheme = UserLookAndFeel.Default.UseWindowsXPTheme;
            try {
                // FileMode.Create truncates an existing file, so each save replaces the previous
                // settings.
                using(FileStream fs = new FileStream(fileName, FileMode.Create)) {
                    XmlSerializer serializer = new XmlSerializer(typeof(LookAndFeelSettings));
                    serializer.Serialize(fs, info);
                }
            }
            catch(Exception) { }
        }

        public static void Load(string fileName) {
            if(!File.Exists(fileName))
                return;
            try {
                using(FileStream fs = new FileStream(fileName, FileMode.Open)) {
                    XmlSerializer serializer = new XmlSerializer(typeof(LookAndFeelSettings));
                    // The as cast gives null instead of throwing when the root is not this type.
                    // In that case nothing is applied.
                    LookAndFeelSettings info = serializer.Deserialize(fs) as LookAndFeelSettings;
                    if (info != null) {
                        UserLookAndFeel.Default.UseWindowsXPTheme = info.UseWindowsXPTheme;
                        UserLookAndFeel.Default.Style = info.Style;
                        UserLookAndFeel.Default.SkinName = info.SkinName;
                    }
                }
            }
            catch(Exception) { }
        }
    }
}
