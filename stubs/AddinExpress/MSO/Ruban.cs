// Remplaçant (stand-in) des composants de ruban d'Add-in Express (onglet, groupe, bouton, menu,
// menu contextuel) : ils décrivent les commandes que le programme hôte affiche.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public enum ADXRibbons
    {
        msrWordDocument
    }

    public enum ADXRibbonXControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }

    /// <summary>Le contrôle de ruban sur lequel l'utilisateur a agi.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }

    internal class ControleRuban : IRibbonControl
    {
        public ControleRuban(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public class ADXRibbonTab : Component
    {
        public ADXRibbonTab(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }

        public List<Component> Controls { get; } = new List<Component>();

        public string Id { get; set; }

        public ADXRibbons Ribbons { get; set; }
    }

    /// <summary>Ce que le groupe, le bouton et le menu du ruban ont en commun.</summary>
    public abstract class ADXRibbonControleImage : Component
    {
        protected ADXRibbonControleImage(IContainer container)
        {
            container.Add(this);
        }

        public string Id { get; set; }

        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXRibbons Ribbons { get; set; }
    }

    public class ADXRibbonGroup : ADXRibbonControleImage
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }

        public List<Component> Controls { get; } = new List<Component>();
    }

    public class ADXRibbonButton : ADXRibbonControleImage
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public ADXRibbonXControlSize Size { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>Appelé par le programme hôte quand l'utilisateur clique sur le bouton.</summary>
        public void Cliquer()
        {
            OnClick?.Invoke(this, new ControleRuban(Id), false);
        }
    }

    public class ADXRibbonMenu : ADXRibbonControleImage
    {
        public ADXRibbonMenu(IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public List<Component> Controls { get; } = new List<Component>();
    }

    public class ADXRibbonContextMenu : Component
    {
        public ADXRibbonContextMenu(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Les menus contextuels de Word où paraissent les contrôles.</summary>
        public List<string> ContextMenuNames { get; } = new List<string>();

        public List<Component> Controls { get; } = new List<Component>();

        public ADXRibbons Ribbons { get; set; }
    }
}
