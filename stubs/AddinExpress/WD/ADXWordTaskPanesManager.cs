// Remplaçant (stand-in) du gestionnaire de volets Word d'Add-in Express : chaque élément crée son
// volet une fois, au premier affichage, et le place à droite dans la fenêtre de Word.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace AddinExpress.WD
{
    public enum ADXWordTaskPanePosition
    {
        Right
    }

    public enum ADXWordSplitter
    {
        None
    }

    public class ADXWordTaskPanesManager : Component
    {
        public ADXWordTaskPanesManager(IContainer container)
        {
            container.Add(this);
        }

        public List<ADXWordTaskPanesCollectionItem> Items { get; } = new List<ADXWordTaskPanesCollectionItem>();

        public void SetOwner(ADXAddinModule module)
        {
            foreach (ADXWordTaskPanesCollectionItem element in Items)
            {
                element.Proprietaire = module;
            }
        }
    }

    public class ADXWordTaskPanesCollectionItem : Component
    {
        public ADXWordTaskPanesCollectionItem(IContainer container)
        {
            container.Add(this);
        }

        internal ADXAddinModule Proprietaire { get; set; }

        public bool AlwaysShowHeader { get; set; }

        public bool CloseButton { get; set; }

        public bool Enabled { get; set; } = true;

        public ADXWordTaskPanePosition Position { get; set; }

        public ADXWordSplitter Splitter { get; set; }

        /// <summary>Nom complet de la classe du volet, cherchée dans l'assemblage du module.</summary>
        public string TaskPaneClassName { get; set; }

        /// <summary>Le volet, null avant le premier affichage.</summary>
        public ADXWordTaskPane CurrentTaskPaneInstance { get; private set; }

        public void ShowTaskPane()
        {
            if (!Enabled)
            {
                return;
            }
            ADXWordTaskPane volet = CurrentTaskPaneInstance;
            if (volet == null)
            {
                Type type = Proprietaire.GetType().Assembly.GetType(TaskPaneClassName, true);
                volet = (ADXWordTaskPane)Activator.CreateInstance(type);
                volet.WordAppObj = Proprietaire.HostApplication;
                volet.Owner = Proprietaire.FenetreHote;
                CurrentTaskPaneInstance = volet;
            }
            volet.SignalerAvantAffichage();
            if (!volet.Visible)
            {
                // Le volet garde la taille qu'il s'est donnée : coin inférieur droit contre celui de Word.
                Rectangle word = Proprietaire.FenetreHote != null ? Proprietaire.FenetreHote.Bounds : Screen.PrimaryScreen.WorkingArea;
                volet.Location = new Point(Math.Max(0, word.Right - volet.Width), Math.Max(0, word.Bottom - volet.Height));
                volet.Show();
            }
            volet.Activate();
            volet.SignalerApresAffichage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && CurrentTaskPaneInstance != null)
            {
                CurrentTaskPaneInstance.Dispose();
                CurrentTaskPaneInstance = null;
            }
            base.Dispose(disposing);
        }
    }
}
