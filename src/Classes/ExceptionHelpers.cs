using System;
using System.Windows.Forms;

namespace PluginWord.Classes
{
    internal static class ExceptionHelpers
    {
        /// <summary>
        /// Affiche l'entête et l'erreur et offre de recommencer.
        /// </summary>
        /// <returns>True si l'usager demande de recommencer</returns>
        internal static bool TraiteException(Exception exception, string entete, Form formulaire)
        {
            string message = string.IsNullOrEmpty(entete) ? exception.Message : entete + Environment.NewLine + Environment.NewLine + exception.Message;
            IWin32Window proprietaire = formulaire != null && !formulaire.IsDisposed && formulaire.Visible ? formulaire : null;
            return MessageBox.Show(proprietaire, message, "CALVOTO", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry;
        }
    }
}
