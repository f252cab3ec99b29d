using System;

namespace PluginWord.Classes
{
    /// <summary>
    /// Informations sur le système affichées dans la configuration.
    /// </summary>
    internal static class DiagnosticHelpers
    {
        internal static string GetOSName()
        {
            return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " (64 bits)" : " (32 bits)");
        }

        /// <summary>
        /// Nom de la version d'Office selon le numéro de version de Word (ex. "16.0").
        /// </summary>
        internal static string GetOfficeName(string version)
        {
            switch (version)
            {
                case "12.0":
                    return "Office 2007 (" + version + ")";
                case "14.0":
                    return "Office 2010 (" + version + ")";
                case "15.0":
                    return "Office 2013 (" + version + ")";
                case "16.0":
                    return "Office 2016 / 2019 / 365 (" + version + ")";
                default:
                    return "Office (" + version + ")";
            }
        }
    }
}
