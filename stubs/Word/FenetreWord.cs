// Remplaçant (stand-in) de la fenêtre de Word : un document, le ruban, le menu principal et le menu
// contextuel du document, où paraissent les commandes des compléments inscrits.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;

namespace HoteWord
{
    /// <summary>
    /// Builds a window with a menu bar, a tab strip and a rich text box, then on load turns each
    /// registered add-in's ribbon tabs, main menus and context menus into tab pages, buttons and
    /// menu items whose clicks call the add-in's handlers, each call wrapped so an error is shown
    /// and the window stays open; the first close is cancelled so Quit can reach the add-ins, and
    /// the real close happens on a timer tick.
    /// </summary>
    internal class FenetreWord : Form
    {
        // La liste des compléments que ADXAddinModule.ADXRegister tient à jour.
        private const string CleComplementsWord = @"Software\Microsoft\Office\Word\Addins";

        // Délai laissé aux appels asynchrones lancés sur Quit avant que Word ne se termine.
        private const int DelaiFermetureMs = 3000;

        private readonly MenuStrip menuPrincipal = new MenuStrip();
        private readonly TabControl ruban = new TabControl();
        private readonly RichTextBox document = new RichTextBox();
        private readonly ContextMenuStrip menuContextuel = new ContextMenuStrip();
        private readonly Word.ApplicationClass application;
        private readonly List<ADXAddinModule> modules = new List<ADXAddinModule>();
        private bool fermetureEnCours;

        public FenetreWord()
        {
            Text = "Document1 - Word";
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;

            document.Dock = DockStyle.Fill;
            // Police à chasse fixe : sous Mono, le RichTextBox place mal les passages gras ou
            // italiques d'une police proportionnelle (blancs et chevauchements).
            document.Font = new Font(FontFamily.GenericMonospace, 11f);
            document.AcceptsTab = true;
            ruban.Dock = DockStyle.Top;
            ruban.Height = 110;
            ruban.TabPages.Add(new TabPage("Accueil"));
            // Ordre d'ajout inverse de l'empilement : le menu en haut, puis le ruban, puis le document.
            Controls.Add(document);
            Controls.Add(ruban);
            Controls.Add(menuPrincipal);
            MainMenuStrip = menuPrincipal;

            application = new Word.ApplicationClass(document);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ChargerComplements();
            if (menuContextuel.Items.Count > 0)
            {
                document.ContextMenuStrip = menuContextuel;
            }
        }

        /// <summary>Charge chaque complément inscrit, le relie à Word et affiche ses commandes.</summary>
        private void ChargerComplements()
        {
            using (RegistryKey cle = Registry.CurrentUser.OpenSubKey(CleComplementsWord))
            {
                if (cle == null)
                {
                    return;
                }
                // Every subkey is loaded whatever its LoadBehavior value, and the add-in is
                // created by reflection from the file named by its Assembly value, unlike Word,
                // which loads only add-ins whose LoadBehavior asks for it and creates them through
                // their COM registration.
                foreach (string progId in cle.GetSubKeyNames())
                {
                    Executer(() =>
                    {
                        string chemin;
                        using (RegistryKey cleComplement = cle.OpenSubKey(progId))
                        {
                            chemin = (string)cleComplement.GetValue("Assembly");
                        }
                        Assembly assemblage = Programme.ChargerAssemblage(chemin);
                        // Comme le registre de Windows, la comparaison des noms ignore la casse.
                        Type type = assemblage.GetExportedTypes().First(t => string.Equals(((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute)))?.Value, progId, StringComparison.OrdinalIgnoreCase));
                        ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(type);
                        module.HostApplication = application;
                        module.FenetreHote = this;
                        modules.Add(module);
                        module.SignalerDemarrageTermine();
                        AfficherCommandes(module);
                    });
                }
            }
        }

        private void AfficherCommandes(ADXAddinModule module)
        {
            IContainer conteneur = module.GetContainer();
            if (conteneur == null)
            {
                return;
            }
            foreach (Component composant in conteneur.Components)
            {
                if (composant is ADXRibbonTab onglet)
                {
                    ruban.TabPages.Add(CreerOnglet(onglet));
                }
                else if (composant is ADXMainMenu menu)
                {
                    AjouterElements(menuPrincipal.Items, menu.Controls);
                }
                else if (composant is ADXRibbonContextMenu contextuel)
                {
                    AjouterElements(menuContextuel.Items, contextuel.Controls);
                }
            }
        }

        private TabPage CreerOnglet(ADXRibbonTab onglet)
        {
            TabPage page = new TabPage(onglet.Caption);
            int x = 4;
            foreach (ADXRibbonGroup groupe in onglet.Controls.OfType<ADXRibbonGroup>())
            {
                GroupBox boite = new GroupBox { Location = new Point(x, 2), Height = ruban.Height - 30 };
                int xBouton = 6;
                foreach (ADXRibbonButton bouton in groupe.Controls.OfType<ADXRibbonButton>())
                {
                    Button controle = CreerBouton(bouton);
                    controle.Location = new Point(xBouton, 14);
                    boite.Controls.Add(controle);
                    xBouton += controle.Width + 4;
                }
                boite.Width = xBouton + 2;
                page.Controls.Add(boite);
                x += boite.Width + 4;
            }
            return page;
        }

        private Button CreerBouton(ADXRibbonButton bouton)
        {
            bool grand = bouton.Size == ADXRibbonXControlSize.RibbonControlSizeLarge;
            Button controle = new Button
            {
                Text = bouton.Caption,
                Width = Math.Max(80, TextRenderer.MeasureText(bouton.Caption ?? "", Font).Width + 16),
                Height = grand ? 62 : 26
            };
            if (grand && bouton.ImageList != null && bouton.Image >= 0 && bouton.Image < bouton.ImageList.Images.Count)
            {
                controle.Image = bouton.ImageList.Images[bouton.Image];
                controle.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            controle.Click += (sender, e) => Executer(bouton.Cliquer);
            return controle;
        }

        /// <summary>Ajoute les menus (déroulants de barre de commandes ou de ruban) et leurs boutons.</summary>
        private void AjouterElements(ToolStripItemCollection elements, IEnumerable<Component> controles)
        {
            foreach (Component controle in controles)
            {
                if (controle is ADXCommandBarPopup popup)
                {
                    ToolStripMenuItem element = new ToolStripMenuItem(popup.Caption);
                    AjouterElements(element.DropDownItems, popup.Controls);
                    elements.Add(element);
                }
                else if (controle is ADXRibbonMenu menu)
                {
                    ToolStripMenuItem element = new ToolStripMenuItem(menu.Caption);
                    AjouterElements(element.DropDownItems, menu.Controls);
                    elements.Add(element);
                }
                else if (controle is ADXCommandBarButton boutonBarre)
                {
                    elements.Add(new ToolStripMenuItem(boutonBarre.Caption, null, (sender, e) => Executer(boutonBarre.Cliquer)));
                }
                else if (controle is ADXRibbonButton boutonRuban)
                {
                    elements.Add(new ToolStripMenuItem(boutonRuban.Caption, null, (sender, e) => Executer(boutonRuban.Cliquer)));
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Première demande : Word signale Quit aux compléments, puis garde sa boucle de messages
            // quelques secondes (fenêtre masquée) pour que leurs appels asynchrones se terminent.
            if (!fermetureEnCours)
            {
                fermetureEnCours = true;
                e.Cancel = true;
                Hide();
                foreach (ADXAddinModule module in modules)
                {
                    IContainer conteneur = module.GetContainer();
                    if (conteneur != null)
                    {
                        foreach (ADXWordAppEvents evenements in conteneur.Components.OfType<ADXWordAppEvents>())
                        {
                            Executer(evenements.SignalerFermeture);
                        }
                    }
                }
                Timer minuterie = new Timer { Interval = DelaiFermetureMs };
                minuterie.Tick += (sender, args) =>
                {
                    minuterie.Stop();
                    Close();
                };
                minuterie.Start();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ADXAddinModule module in modules)
                {
                    Executer(module.Dispose);
                }
                modules.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>Exécute le code d'un complément ; son erreur est montrée, Word continue.</summary>
        private void Executer(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Programme.AfficherErreur(Visible ? this : null, ex);
            }
        }
    }
}
