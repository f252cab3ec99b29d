// Remplaçant (stand-in) de AddinExpress.WD.ADXWordTaskPane : le volet affiché à côté du document Word.
// Ici une fenêtre possédée par la fenêtre de Word ; la fermer la masque sans la détruire.
using System;
using System.Windows.Forms;

namespace AddinExpress.WD
{
    public delegate void ADXBeforeTaskPaneShow_EventHandler(object sender, ADXBeforeTaskPaneShowEventArgs e);

    public delegate void ADXAfterTaskPaneShow_EventHandler(object sender, ADXAfterTaskPaneShowEventArgs e);

    public delegate void ADXCloseButtonClick_EventHandler(object sender, ADXCloseButtonClickEventArgs e);

    public class ADXBeforeTaskPaneShowEventArgs : EventArgs
    {
    }

    public class ADXAfterTaskPaneShowEventArgs : EventArgs
    {
    }

    public class ADXCloseButtonClickEventArgs : EventArgs
    {
    }

    public enum ADXRegionState
    {
        Opened
    }

    public class ADXWordTaskPane : Form
    {
        private ADXRegionState etatRegion;

        public ADXWordTaskPane()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>L'application Word (objet de l'hôte), donnée par le gestionnaire de volets.</summary>
        public object WordAppObj { get; set; }

        public ADXRegionState RegionState
        {
            get
            {
                return etatRegion;
            }
            set
            {
                etatRegion = value;
                if (value == ADXRegionState.Opened)
                {
                    WindowState = FormWindowState.Normal;
                    Show();
                }
            }
        }

        public event ADXBeforeTaskPaneShow_EventHandler ADXBeforeTaskPaneShow;

        public event ADXAfterTaskPaneShow_EventHandler ADXAfterTaskPaneShow;

        public event ADXCloseButtonClick_EventHandler ADXCloseButtonClick;

        internal void SignalerAvantAffichage()
        {
            ADXBeforeTaskPaneShow?.Invoke(this, new ADXBeforeTaskPaneShowEventArgs());
        }

        internal void SignalerApresAffichage()
        {
            ADXAfterTaskPaneShow?.Invoke(this, new ADXAfterTaskPaneShowEventArgs());
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Le volet est créé une seule fois : fermé par l'utilisateur, il est seulement masqué.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ADXCloseButtonClick?.Invoke(this, new ADXCloseButtonClickEventArgs());
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
