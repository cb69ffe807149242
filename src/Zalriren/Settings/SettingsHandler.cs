using System.IO;
using System;
using System.Drawing;

namespace Zalriren.Settings
{
    /// <summary>
    /// For handling access to settings that this program will use
    /// </summary>
    public class SettingsHandler
    {
         #region constructor

        public SettingsHandler()
        {
            //Ensure settings file exists
          Star.SettingsXpress.SettingsFile.Create(string.Format("{0}\\{1}", StringsFile.settingsFolder, StringsFile.settingsFileName));
         
        }
        #endregion

        internal static string CombineSetting(Enumerators.settingGroups node,
                                             Enumerators.SettingNames name)
        {
            // Enum ToString returns the member name, or the number for an undefined value.
            if (string.IsNullOrEmpty(node.ToString()) || string.IsNullOrEmpty(name.ToString()))
            {
                return string.Empty;
            }

            // Builds the key path "group/name". Both the read and the generic save methods use
            // this path, so its shape must stay the same or stored values will no longer be found.
            return string.Format("{0}/{1}", node, name) ;
        }

        #region Write and save
        internal  void SaveSetting<TypeOfValue>(Enumerators.settingGroups node,
                                             Enumerators.SettingNames name,
                                             TypeOfValue settingValue)
        {


           Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(node, name)];
           // Picks the storage overload by the runtime type's name, so a null settingValue throws
           // here before anything is stored. Types not listed, such as Int64 or Double, fall to
           // the default branch and are stored as strings.
           string valueType = settingValue.GetType().Name;

           switch (valueType)
           {
               case "String":
                   try
                   {
                       key.StoreSetting(name.ToString(), Utils.ObjectToString(settingValue));
                   }
                   catch (Exception)
                   {
                   }
                   break;
               case "Boolean":
                   key.StoreSetting(name.ToString(), Utils.ObjectToBool(settingValue));
                   break;
               case "Int":
               case "Int16":
               case "Int32":
                   key.StoreSetting(name.ToString(), Utils.ObjectToInt(settingValue));
                   break;
               case "DateTime":
                   // DateTime values go through ObjectToDateTime_Min before storing, so what is
                   // saved may differ from the value passed in.
                   key.StoreSetting(name.ToString(), Utils.ObjectToDateTime_Min(settingValue));
                   break;
               default:
                   key.StoreSetting(name.ToString(), Utils.ObjectToString(settingValue));
                   break;
           }

           // Every save calls Update straight after storing its one value, so each call stands
           // alone and needs no separate save step.
           Star.SettingsXpress.SettingsFile.Update();
        }

        internal void SaveDateTimeSetting(Enumerators.settingGroups node,
                                             Enumerators.SettingNames name,
                                             DateTime settingValue)
        {

            Star.SettingsXpress.SettingsKey key =
                Star.SettingsXpress.SettingsFile.Settings[CombineSetting(node, name)];

            // Passes the DateTime unchanged, without the conversion SaveSetting applies to
            // DateTime values.
            key.StoreSetting(name.ToString(), settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }


        /// <summary>
        /// Save string info
        /// </summary>
        /// <param name="settingGroups">Subkey</param>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public  void SaveStringSetting(Enumerators.settingGroups settingGroups,
                                             Enumerators.SettingNames SettingNames, string settingValue)
        {
            //if empty don't do a thing
            if (string.IsNullOrEmpty(settingValue))

            {
                return;
            }
            string name = SettingNames.ToString();
            Star.SettingsXpress.SettingsKey key =
                Star.SettingsXpress.SettingsFile.Settings[CombineSetting(settingGroups, SettingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }

        /// <summary>
        /// Save string info to the defaut :Setup group
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveStringSetting(Enumerators.SettingNames settingNames, string settingValue)
        {
            //if empty don't do a thing
            if (string.IsNullOrEmpty(settingValue))
            {
                return;
            }
            string name = settingNames.ToString();
            Star.SettingsXpress.SettingsKey key =
                Star.SettingsXpress.SettingsFile.Settings[CombineSetting(Enumerators.settingGroups.Setup, settingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }

        /// <summary>
        /// Saves integer setting
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveIntSetting(Enumerators.SettingNames settingNames, int settingValue)
        {
            string name = settingNames.ToString();
            // The typed save methods write into the "group/name" key, where the Get methods read.
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(Enumerators.settingGroups.Setup, settingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }

        /// <summary>
        /// Saves integer setting
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveIntSetting(Enumerators.settingGroups settingGroups,Enumerators.SettingNames settingNames, int settingValue)
        {
            string name = settingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(settingGroups, settingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }       
        /// <summary>
        /// Saves Boolean setting
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveBoolSetting(Enumerators.settingGroups settingGroups,Enumerators.SettingNames SettingNames, bool settingValue)
        {
            string name = SettingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(settingGroups, SettingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }
        /// <summary>
        ///  Saves Boolean setting to defaut setup group
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveBoolSetting(Enumerators.SettingNames settingNames, bool settingValue)
        {
            string name = settingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(Enumerators.settingGroups.Setup, settingNames)];
            key.StoreSetting(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }       
        /// <summary>
        /// Saves Point
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SavePointSetting(Enumerators.SettingNames SettingNames, Point settingValue)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = SettingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings.CreateSubKey(group);
            key.StorePoint(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }
        /// <summary>
        /// Saves Size
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">value</param>
        public void SaveSizeSetting(Enumerators.SettingNames SettingNames, Size settingValue)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = SettingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings.CreateSubKey(group);
            key.StoreSize(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }
        /// <summary>
        /// Saves Color
        /// </summary>
        /// <param name="SettingNames">Name/key</param>
        /// <param name="settingValue">Color</param>
        public void SaveColorSetting(Enumerators.SettingNames SettingNames, System.Drawing.Color settingValue)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = SettingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings.CreateSubKey(group);
            key.StoreColor(name, settingValue);
            Star.SettingsXpress.SettingsFile.Update();
        }      
        #endregion

        #region Get/Read

       /// <summary>
       /// Reads string setting with default
       /// </summary>
       /// <param name="node">Subkey</param>
       /// <param name="settingName">setting to read</param>
       /// <param name="settingDefault">Default value if key and/or subkey doesn't exist</param>
       /// <returns>value of key</returns>
        public string GetStringSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName, string settingDefault)
        {
            // Reads from the key at path "group/name" (for example "Setup/" followed by the
            // setting name), with the setting name used again as the value name inside that key.
            // The save methods write to that same path, but for Size, Point and Color.
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(node,settingName)]; 
            return key.GetSetting(settingName.ToString(),settingDefault);
        }
       
        /// <summary>
        /// Reads string setting with empty default
        /// </summary>
        /// <param name="node">Subkey</param>
        /// <param name="settingName">setting to read</param>
        /// <returns>value of key</returns>
        public string GetStringSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName)
        {
            // A missing value reads as an empty string.
            return GetStringSetting(node, settingName, string.Empty);
        }
        /// <summary>
        /// Reads integer setting with provided default
        /// </summary>
        /// <param name="node">Subkey</param>
        /// <param name="settingName">setting to read</param>
        /// <param name="settingDefault">Default value if key and/or subkey doesn't exist</param>
        /// <returns>value of key</returns>
        public int GetIntSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName, int settingDefault)
        {
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(node, settingName)];  
            return key.GetSetting(settingName.ToString(), settingDefault);
        }
        public int GetIntSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName)
        {
            // A missing value returns -1, so callers cannot tell it apart from a stored -1.
            return GetIntSetting(node,settingName, -1);  
        }

        /// <summary>
        /// Reads boolean setting with provided default
        /// </summary>
        /// <param name="node">Subkey</param>
        /// <param name="settingName">setting to read</param>
        /// <param name="settingDefault">Default value if key and/or subkey doesn't exist</param>
        /// <returns>value of key</returns>
        public bool GetBoolSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName, bool settingDefault)
        {
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[CombineSetting(node, settingName)];  
            return key.GetSetting(settingName.ToString(), settingDefault);
        } 
        public bool GetBoolSetting(Enumerators.settingGroups node, Enumerators.SettingNames settingName)
        {
            // A missing flag reads as false.
            return GetBoolSetting(node,settingName, false);  
        }           
        /// <summary>
        /// Returns size
        /// </summary>
        /// <param name="settingNames">setting to read</param>
        /// <returns>Size</returns>
        public Size GetSizeSetting(Enumerators.SettingNames settingNames)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = settingNames.ToString();
            // Reads straight from the group key, the same place SaveSizeSetting writes. A missing
            // value gives an empty Size of 0 by 0.
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[group];
            return key.GetSize(name,new Size());
        }
        /// <summary>
        /// Returns Point
        /// </summary>
        /// <param name="settingNames">setting to read</param>
        /// <returns>Point</returns>
        public Point GetPointSetting(Enumerators.SettingNames settingNames)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = settingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[group];
            // A missing value gives Point 0,0, which is also a valid screen position.
            return key.GetPoint(name, new Point());
        }
        /// <summary>
        /// Returns Color
        /// </summary>
        /// <param name="settingNames">setting to read</param>
        /// <returns>Color</returns>
        public Color GetColorSetting(Enumerators.SettingNames settingNames)
        {
            string group = Enumerators.settingGroups.Setup.ToString();
            string name = settingNames.ToString();
            Star.SettingsXpress.SettingsKey key = Star.SettingsXpress.SettingsFile.Settings[group];
            // A missing colour comes back as Black, so a stored Black cannot be told apart from no
            // value.
            return key.GetColor(name, Color.Black);
        }


        
        #endregion
    }
}
