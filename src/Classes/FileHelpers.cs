using System;
using System.IO;

namespace PluginWord.Classes
{
    internal static class FileHelpers
    {
        /// <summary>
        /// Tente de supprimer le fichier; false s'il est encore utilisé ou protégé.
        /// </summary>
        internal static bool TentativeDeleteFichier(string nomFichier)
        {
            try
            {
                File.Delete(nomFichier);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
