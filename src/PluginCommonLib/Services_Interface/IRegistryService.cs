namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// MO registry service which holds those registry accessories
    /// </summary>
    public interface IRegistryService
    {
        /// <summary>
        /// To use our own private key, never use default cyrofen registry entry to operate MO section
        /// _keySettings in RestApp = "HKEY_CURRENT_USER\\Software\\Cyrofen\\MediaOrg_4\\Settings";
        /// </summary>
        /// <param name="subKey">the MO section path e.g. @"Cyrofen\\Mediaorg_4\\Settings"</param>
        /// <param name="valueName">the value name/key e.g. "FirstTime"</param>
        /// <param name="defaultValue">default return value in case no entry found. e.g So won't be null future reference.</param>
        /// <param name="domain">the registry domain</param>
        object GetPrivateRegistryValue( string subKey, string valueName, object defaultValue, GGRDomain domain );



        void SetPrivateRegistryValue( string subKey, string valueName, object value, Microsoft.Win32.RegistryValueKind valueType, GGRDomain domain );
        object GetLocalMachineRegistryValue(string subKey, string valueName, object defaultValue, GGRDomain domain);

        /// <summary>
        /// To use our private ini file, by specify profile string in that ini file.
        /// </summary>
        /// <param name="strSection">ini file's section</param>
        /// <param name="valueName">ini file's section's value</param>
        /// <param name="value">value's string</param>
        /// <param name="strIniFileName">ini file, default can be MO's ini file "MO_User.ini"</param>
        void SetPrivateValue(string strSection, string valueName, string value, string strIniFileName, GGRDomain domain);

        /// <summary>
        /// To use our private ini file, by specify profile integer in that ini file.
        /// </summary>
        /// <param name="strSection">ini file's section</param>
        /// <param name="valueName">ini file's section's value</param>
        /// <param name="strIniFileName">ini file, default can be MO's ini file "MO_User.ini"</param>
        int GetPrivateIntValue(string strSection, string valueName, int defaultValue, string strIniFileName, GGRDomain domain);

        string GetPrivateStringValue(string strSection, string valueName, string defaultValue, string strIniFileName, GGRDomain domain);

        int GetProfileIntValue(string strSection, string valueName, int defaultValue, string strIniFileName, GGRDomain domain);

        string GetProfileStringValue(string strSection, string valueName, string defaultValue, string strIniFileName, GGRDomain domain);
    }
}
