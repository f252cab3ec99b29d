using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PluginWord.Classes
{
    internal static class ProcessHelpers
    {
        /// <summary>
        /// Ouvre une adresse ou un document avec le programme associé.
        /// </summary>
        internal static void ExecuterProcessus(string commande)
        {
            try
            {
                Process.Start(commande);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + commande, "CALVOTO");
            }
        }
    }
}
