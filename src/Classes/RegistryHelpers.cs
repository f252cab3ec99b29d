using Microsoft.Win32;

namespace PluginWord.Classes
{
    /// <summary>
    /// Lecture et écriture des préférences de l'usager dans la base de registre, sous une seule clé
    /// CALVOTO de l'usager courant.
    /// </summary>
    internal static class RegistryHelpers
    {
        private const string CleCalvoto = @"Software\CALVOTO";

        /// <summary>
        /// Retourne la valeur enregistrée, ou une chaîne vide si la clé ou la valeur est absente.
        /// </summary>
        internal static string GetValue(string nom)
        {
            using (RegistryKey cle = Registry.CurrentUser.OpenSubKey(CleCalvoto))
            {
                object valeur = cle == null ? null : cle.GetValue(nom);
                return valeur == null ? string.Empty : valeur.ToString();
            }
        }

        internal static void SetValue(string nom, string valeur)
        {
            using (RegistryKey cle = Registry.CurrentUser.CreateSubKey(CleCalvoto))
            {
                cle.SetValue(nom, valeur ?? string.Empty);
            }
        }

        internal static bool ExistsCalvotoTree()
        {
            using (RegistryKey cle = Registry.CurrentUser.OpenSubKey(CleCalvoto))
            {
                return cle != null;
            }
        }

        internal static void DeleteCalvotoTree()
        {
            Registry.CurrentUser.DeleteSubKeyTree(CleCalvoto, false);
        }
    }
}
