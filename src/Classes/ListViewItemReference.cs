using PluginWord.WSAideCitation;

namespace PluginWord.Classes
{
    /// <summary>
    /// Étiquette d'un résultat de recherche : la suggestion et l'état de survol de son icône de
    /// texte intégral.
    /// </summary>
    internal class ListViewItemReference
    {
        public ListViewItemReference(Suggestion suggestion)
        {
            Suggestion = suggestion;
        }

        public Suggestion Suggestion { get; private set; }

        public bool TIHover { get; set; }
    }
}
