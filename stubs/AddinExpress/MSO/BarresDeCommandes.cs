// Remplaçant (stand-in) des barres de commandes d'Add-in Express (menu principal, menu déroulant,
// bouton) et des événements de l'application Word (Quit).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace AddinExpress.MSO
{
    public delegate void ADXClick_EventHandler(object sender);

    public class ADXMainMenu : Component
    {
        public ADXMainMenu(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get; set; }

        public string CommandBarTag { get; set; }

        public List<Component> Controls { get; } = new List<Component>();

        public ADXOfficeHostApp SupportedApp { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public int UpdateCounter { get; set; }
    }

    public class ADXCommandBarPopup : Component
    {
        public ADXCommandBarPopup(IContainer container)
        {
            container.Add(this);
        }

        public int BeforeID { get; set; }

        public string Caption { get; set; }

        public List<Component> Controls { get; } = new List<Component>();

        public string ControlTag { get; set; }

        public int UpdateCounter { get; set; }
    }

    public class ADXCommandBarButton : Component
    {
        public ADXCommandBarButton(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }

        public string ControlTag { get; set; }

        public Color ImageTransparentColor { get; set; }

        public int UpdateCounter { get; set; }

        public event ADXClick_EventHandler Click;

        /// <summary>Appelé par le programme hôte quand l'utilisateur choisit l'élément de menu.</summary>
        public void Cliquer()
        {
            // In this stub, Click fires only when the host program calls Cliquer; in Add-in
            // Express, the Office button raises it itself when the user clicks it.
            Click?.Invoke(this);
        }
    }

    public class ADXWordAppEvents : Component
    {
        public ADXWordAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Quit;

        /// <summary>Appelé par le programme hôte quand Word se ferme.</summary>
        public void SignalerFermeture()
        {
            // In this stub, Quit fires only through SignalerFermeture; in Add-in Express, it
            // follows Word's own Quit event.
            Quit?.Invoke(this, EventArgs.Empty);
        }
    }
}
