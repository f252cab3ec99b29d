using System;
using System.Security.Cryptography;
using System.Text;

namespace PluginWord.Classes
{
    /// <summary>
    /// Chiffrement du code d'usager et du mot de passe mémorisés (valeur "sourceOAC" du registre),
    /// avec la protection de données de l'usager courant : le mot de passe n'est jamais en clair.
    /// </summary>
    internal static class EncryptionUserHelpers
    {
        private const string NomValeur = "sourceOAC";
        private const char Separateur = '\n';
        private static readonly byte[] Entropie = Encoding.UTF8.GetBytes("CALVOTO.PluginWord");

        internal static string EncryperInformation(string codeUsager, string motDePasse)
        {
            byte[] donnees = Encoding.UTF8.GetBytes(codeUsager + Separateur + motDePasse);
            return Convert.ToBase64String(ProtectedData.Protect(donnees, Entropie, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Donne le code et le mot de passe mémorisés, ou deux chaînes vides quand rien n'est
        /// mémorisé ou que la valeur ne peut être déchiffrée.
        /// </summary>
        internal static void DecrypterInformation(out string codeUsager, out string motDePasse)
        {
            codeUsager = string.Empty;
            motDePasse = string.Empty;
            string valeur = RegistryHelpers.GetValue(NomValeur);
            if (valeur.Length == 0)
            {
                return;
            }
            try
            {
                string texte = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(valeur), Entropie, DataProtectionScope.CurrentUser));
                int position = texte.IndexOf(Separateur);
                if (position >= 0)
                {
                    codeUsager = texte.Substring(0, position);
                    motDePasse = texte.Substring(position + 1);
                }
            }
            catch (Exception)
            {
                // Valeur illisible : rien n'est prérempli.
            }
        }
    }
}
