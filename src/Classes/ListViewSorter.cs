using System;
using System.Collections;
using System.Windows.Forms;

namespace PluginWord.Classes
{
    /// <summary>
    /// Trie les éléments d'une liste selon le texte de la colonne ByColumn, dans l'ordre (Sorting)
    /// de la liste.
    /// </summary>
    internal class ListViewSorter : IComparer
    {
        public int ByColumn { get; set; }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            int resultat = string.Compare(Texte(itemX), Texte(itemY), StringComparison.CurrentCultureIgnoreCase);
            return itemX.ListView != null && itemX.ListView.Sorting == SortOrder.Descending ? -resultat : resultat;
        }

        private string Texte(ListViewItem item)
        {
            return ByColumn < item.SubItems.Count ? item.SubItems[ByColumn].Text : string.Empty;
        }
    }
}
