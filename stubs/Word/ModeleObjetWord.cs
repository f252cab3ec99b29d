// Remplaçant (stand-in) du modèle objet de Word (Application, Selection, Font) : la partie que le
// complément appelle, servie par la zone de document du programme hôte.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Word
{
    public interface _Application
    {
        Selection Selection { get; }

        string Version { get; }
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        internal ApplicationClass(RichTextBox document)
        {
            Selection = new Selection(document);
        }

        public Selection Selection { get; }

        public string Version
        {
            get
            {
                return "16.0";
            }
        }
    }

    public class Selection
    {
        private readonly RichTextBox document;

        internal Selection(RichTextBox document)
        {
            this.document = document;
            Font = new Font();
        }

        /// <summary>Mise en forme du texte tapé ensuite par TypeText.</summary>
        public Font Font { get; }

        /// <summary>
        /// Le texte sélectionné ; sans sélection, comme Word, le caractère qui suit le curseur
        /// (vide à la toute fin du document).
        /// </summary>
        public string Text
        {
            get
            {
                return Executer(() =>
                {
                    if (document.SelectionLength > 0)
                    {
                        return document.SelectedText;
                    }
                    int position = document.SelectionStart;
                    return position < document.TextLength ? document.Text.Substring(position, 1) : "";
                });
            }
        }

        /// <summary>Remplace la sélection par le texte, dans la mise en forme de Font, et place le curseur après.</summary>
        public void TypeText(string texte)
        {
            Executer(() =>
            {
                FontStyle style = (Font.Bold != 0 ? FontStyle.Bold : FontStyle.Regular) | (Font.Italic != 0 ? FontStyle.Italic : FontStyle.Regular);
                int debut = document.SelectionStart;
                document.SelectedText = texte;
                document.Select(debut, texte.Length);
                document.SelectionFont = new System.Drawing.Font(document.Font, style);
                document.Select(debut + texte.Length, 0);
                return true;
            });
        }

        // Comme Word (COM), l'objet peut être appelé d'un autre fil : l'appel passe par celui du document.
        private T Executer<T>(Func<T> action)
        {
            return document.InvokeRequired ? (T)document.Invoke(action) : action();
        }
    }

    public class Font
    {
        internal Font()
        {
        }

        /// <summary>1 : gras, 0 : normal.</summary>
        public int Bold { get; set; }

        /// <summary>1 : italique, 0 : normal.</summary>
        public int Italic { get; set; }
    }
}
