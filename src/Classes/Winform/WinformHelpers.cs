using System.Windows.Forms;

namespace PluginWord.Classes.Winform
{
    internal static class WinformHelpers
    {
        /// <summary>
        /// Active ou désactive tous les contrôles du formulaire, sauf ceux nommés, qui gardent leur
        /// état, ainsi que leurs conteneurs (un conteneur désactivé désactiverait ce qu'il contient).
        /// </summary>
        internal static void ChangeEnabled(Control parent, bool actif, params string[] nomsConserves)
        {
            ChangerEnabled(parent, actif, nomsConserves);
        }

        /// <returns>True si un contrôle conservé se trouve parmi les descendants</returns>
        private static bool ChangerEnabled(Control parent, bool actif, string[] nomsConserves)
        {
            bool contientConserve = false;
            foreach (Control controle in parent.Controls)
            {
                bool conserve = System.Array.IndexOf(nomsConserves, controle.Name) >= 0;
                bool descendantConserve = ChangerEnabled(controle, actif, nomsConserves);
                if (!conserve && !descendantConserve)
                {
                    controle.Enabled = actif;
                }
                contientConserve |= conserve || descendantConserve;
            }
            return contientConserve;
        }
    }
}
