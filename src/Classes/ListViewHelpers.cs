using System.Reflection;
using System.Windows.Forms;

namespace PluginWord.Classes
{
    internal static class ListViewHelpers
    {
        /// <summary>
        /// Active le double tampon (propriété protégée) pour éviter le scintillement.
        /// </summary>
        internal static void SetDoubleBuffered(ListView liste, bool actif)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste, actif, null);
        }

        /// <summary>
        /// Élément de liste : la description dans la première colonne, les textes ensuite.
        /// </summary>
        internal static ListViewItem BuildListViewItem(object tag, string description, string[] textes)
        {
            ListViewItem item = new ListViewItem(description);
            item.SubItems.AddRange(textes);
            item.Tag = tag;
            return item;
        }
    }
}
