using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.WSAideCitation;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PluginWord.Tests
{
    /// <summary>
    /// Un seul fil d'interface pour tous les tests, comme dans Word : les formulaires y sont créés
    /// et sa boucle de messages fait avancer les minuteries et les appels BeginInvoke. Un pilote y
    /// répond aux boîtes de dialogue modales comme le ferait l'usager.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control Controle;
        private static readonly List<Reaction> Reactions = new List<Reaction>();
        private static readonly HashSet<Form> Traites = new HashSet<Form>();
        private static readonly HashSet<Form> MessagesLus = new HashSet<Form>();
        private static readonly List<string> Inattendus = new List<string>();
        private static DateTime _modalDepuis = DateTime.MaxValue;

        /// <summary>Textes des boîtes de message affichées pendant le test courant.</summary>
        internal static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            // Sous Mono, dans le domaine de xunit (sans assemblage d'entrée), ApplicationSettingsBase
            // ne lit pas le .config du domaine : l'adresse du service de test y est reprise ici.
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/PluginWord.Properties.Settings");
            PluginWord.Properties.Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = section.Settings.Get("PluginWord_WSAideCitation_ServiceOAC").Value.ValueXml.InnerText;
            Control controle = null;
            ManualResetEvent pret = new ManualResetEvent(false);
            Thread fil = new Thread(() =>
            {
                controle = new Control();
                controle.CreateControl();
                System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 50 };
                minuterie.Tick += (s, e) => Examiner();
                minuterie.Start();
                pret.Set();
                Application.Run();
            });
            fil.IsBackground = true;
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            pret.WaitOne();
            Controle = controle;
            // Le fil d'interface s'arrête avant que xunit ne décharge le domaine.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Controle.Invoke((MethodInvoker)Application.ExitThread);
        }

        /// <summary>Exécute l'action sur le fil d'interface; échoue si un dialogue attendu n'est pas venu ou si un dialogue imprévu a dû être fermé.</summary>
        internal static void Executer(Action action)
        {
            Exception erreur = null;
            IAsyncResult appel = Controle.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    erreur = ex;
                }
            }));
            if (!appel.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("Le fil d'interface ne répond plus");
            }
            List<string> restants;
            lock (Reactions)
            {
                restants = Inattendus.Concat(Reactions.Where(r => !r.Facultative).Select(r => "attendu et non ouvert : " + r.Nom)).ToList();
                Inattendus.Clear();
                Reactions.Clear();
            }
            if (erreur != null)
            {
                ExceptionDispatchInfo.Capture(erreur).Throw();
            }
            if (restants.Count > 0)
            {
                throw new InvalidOperationException("Dialogue imprévu : " + string.Join(" | ", restants));
            }
        }

        internal static T Executer<T>(Func<T> fonction)
        {
            T resultat = default(T);
            Executer(() => { resultat = fonction(); });
            return resultat;
        }

        /// <summary>Fait tourner la boucle de messages jusqu'à ce que la condition soit vraie.</summary>
        internal static void Attendre(Func<bool> condition, int delaiMs = 20000)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(delaiMs);
            while (!condition())
            {
                if (DateTime.Now > fin)
                {
                    throw new TimeoutException("Condition non atteinte");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static void Patienter(int delaiMs)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(delaiMs);
            Attendre(() => DateTime.Now > fin, delaiMs + 1000);
        }

        /// <summary>Prévoit la réaction au prochain formulaire de ce type qui s'ouvrira.</summary>
        /// <param name="facultative">Le test n'échoue pas si le formulaire ne s'ouvre pas</param>
        internal static void Quand<T>(Action<T> reaction, bool facultative = false) where T : Form
        {
            lock (Reactions)
            {
                Reactions.Add(new Reaction { Nom = typeof(T).Name, Filtre = f => f is T, Action = f => reaction((T)f), Facultative = facultative });
            }
        }

        /// <summary>Prévoit la réponse à la prochaine boîte de message (son texte est noté dans Messages).</summary>
        internal static void QuandMessage(DialogResult reponse)
        {
            lock (Reactions)
            {
                Reactions.Add(new Reaction { Nom = "MessageBox", Filtre = EstMessage, Action = f => f.DialogResult = reponse });
            }
        }

        private static bool EstMessage(Form formulaire)
        {
            return formulaire.GetType().Name == "MessageBoxForm";
        }

        private static void Examiner()
        {
            Form[] ouverts = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !Traites.Contains(f)).ToArray();
            foreach (Form formulaire in ouverts)
            {
                Reaction reaction;
                lock (Reactions)
                {
                    reaction = Reactions.FirstOrDefault(r => r.Filtre(formulaire));
                    Reactions.Remove(reaction);
                }
                if (EstMessage(formulaire) && MessagesLus.Add(formulaire))
                {
                    Messages.Add((string)formulaire.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulaire));
                }
                if (reaction != null)
                {
                    Traites.Add(formulaire);
                    Controle.BeginInvoke(reaction.Action, formulaire);
                }
            }
            // Un dialogue modal sans réaction prévue est fermé après un délai, et le test échoue.
            Form modal = ouverts.FirstOrDefault(f => f.Modal || EstMessage(f));
            if (modal == null)
            {
                _modalDepuis = DateTime.MaxValue;
            }
            else if (_modalDepuis == DateTime.MaxValue)
            {
                _modalDepuis = DateTime.Now;
            }
            else if (DateTime.Now - _modalDepuis > TimeSpan.FromSeconds(15))
            {
                lock (Reactions)
                {
                    Inattendus.Add(modal.GetType().Name + " « " + (Messages.LastOrDefault() ?? modal.Text) + " »");
                }
                modal.DialogResult = DialogResult.Cancel;
                _modalDepuis = DateTime.MaxValue;
            }
        }

        private class Reaction
        {
            internal string Nom;
            internal Func<Form, bool> Filtre;
            internal Action<Form> Action;
            internal bool Facultative;
        }

        internal static T Trouver<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true).Single();
        }

        internal static T Ouvert<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }
    }

    /// <summary>
    /// État du poste de l'usager et du service remplaçant démarré par tests/run.sh.
    /// </summary>
    internal static class Poste
    {
        internal const string Code = "demo";
        internal const string MotDePasse = "calvoto2026";

        internal static string Dossier
        {
            get { return Environment.GetEnvironmentVariable("CALVOTO_TESTS"); }
        }

        /// <summary>Lignes du journal du service.</summary>
        internal static string[] Journal()
        {
            string fichier = Path.Combine(Dossier, "etat", "journal.log");
            return File.Exists(fichier) ? File.ReadAllLines(fichier) : new string[0];
        }

        /// <summary>Poste neuf : aucun réglage CALVOTO, aucune session.</summary>
        internal static void Reinitialiser()
        {
            RegistryHelpers.DeleteCalvotoTree();
            AideRedaction.IsAuthentifie = false;
            AideRedaction.GUIDSession = null;
            AideRedaction.ParametresGeneraux = null;
            Ui.Messages.Clear();
        }

        /// <summary>Prévoit de remplir et valider le formulaire de connexion (et la licence s'il la montre).</summary>
        internal static void PrevoirConnexion(bool licenceFacultative = true)
        {
            Ui.Quand<frmAuthentification>(f =>
            {
                Ui.Trouver<Control>(f, "txtCodeUsager").Text = Code;
                Ui.Trouver<Control>(f, "txtMotDePasse").Text = MotDePasse;
                Ui.Trouver<Button>(f, "butAcceder").PerformClick();
            });
            Ui.Quand<frmLicense>(AccepterLicence, licenceFacultative);
        }

        internal static void AccepterLicence(frmLicense licence)
        {
            Ui.Trouver<CheckBox>(licence, "chkAccepter").Checked = true;
            Ui.Trouver<Button>(licence, "butAccepter").PerformClick();
        }

        /// <summary>Appel direct au service, pour vérifier ce qu'il sait d'une session.</summary>
        internal static bool SessionOuverte(string code, string guid)
        {
            using (ServiceOAC service = new ServiceOAC())
            {
                return service.GetInformationOperationnelle(new InformationClient { Code = code, SessionGuid = guid }).ResultatAutorisation.AutorisationAccordee;
            }
        }
    }

    /// <summary>
    /// Le remplaçant de Word, avec le complément inscrit et chargé comme au démarrage de Word.
    /// </summary>
    internal static class Hote
    {
        private static HoteWord.FenetreWord _word;

        internal static HoteWord.FenetreWord Word()
        {
            if (_word == null || _word.IsDisposed || !_word.Visible)
            {
                _word = Demarrer();
            }
            return _word;
        }

        internal static HoteWord.FenetreWord Demarrer()
        {
            AddinModule.AddinRegister(typeof(AddinModule));
            HoteWord.FenetreWord word = new HoteWord.FenetreWord();
            word.Show();
            return word;
        }

        internal static RichTextBox Document(HoteWord.FenetreWord word)
        {
            return word.Controls.OfType<RichTextBox>().Single();
        }

        internal static void CliquerRuban(HoteWord.FenetreWord word)
        {
            TabControl ruban = word.Controls.OfType<TabControl>().Single();
            TabPage onglet = ruban.TabPages.Cast<TabPage>().Single(p => p.Text.Trim() == "CALVOTO");
            ruban.SelectedTab = onglet;
            onglet.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<Button>()).Single(b => b.Text == "Outil d'aide à la citation").PerformClick();
        }

        /// <summary>Le volet ouvert par le ruban, l'usager connecté; avec une recherche faite si demandée.</summary>
        internal static ADXWordTaskPane1 Volet(string recherche = null, string source = "J")
        {
            ADXWordTaskPane1 volet = Ui.Ouvert<ADXWordTaskPane1>();
            if (volet == null || !AideRedaction.IsAuthentifie)
            {
                HoteWord.FenetreWord word = Word();
                Document(word).Select(Document(word).TextLength, 0);
                if (!AideRedaction.IsAuthentifie)
                {
                    Poste.PrevoirConnexion();
                }
                CliquerRuban(word);
                volet = Ui.Ouvert<ADXWordTaskPane1>();
            }
            if (recherche != null)
            {
                RadioButton bouton = Ui.Trouver<RadioButton>(volet, source == "J" ? "rdoSourceJuris" : source == "L" ? "rdoSourceLegis" : "rdoSourceDoctrine");
                if (!bouton.Checked)
                {
                    bouton.PerformClick();
                    AttendreRecherche(volet);
                }
                // Chaque recherche commence dans la norme Recommandé.
                RadioButton recommande = Ui.Trouver<RadioButton>(volet, "rdoRecommande");
                if (!recommande.Checked)
                {
                    recommande.PerformClick();
                }
                Rechercher(volet, recherche);
            }
            return volet;
        }

        /// <summary>Tape la recherche et attend la fin de la recherche lancée par la minuterie.</summary>
        internal static ListView Rechercher(ADXWordTaskPane1 volet, string texte)
        {
            Control recherche = Ui.Trouver<Control>(volet, "txtChaineRecherche");
            recherche.Text = "";
            recherche.Text = texte;
            AttendreRecherche(volet);
            return Ui.Trouver<ListView>(volet, "lsvReferences");
        }

        internal static void AttendreRecherche(ADXWordTaskPane1 volet)
        {
            System.Windows.Forms.Timer minuterie = Champ<System.Windows.Forms.Timer>(volet, "timerAutocomplete");
            Control animation = Ui.Trouver<Control>(volet, "picLogoAnime");
            Ui.Attendre(() => !minuterie.Enabled && !animation.Visible);
        }

        /// <summary>Clic de l'usager sur un résultat, dans la colonne du texte ou dans celle de l'icône TI.</summary>
        internal static void ChoisirResultat(ADXWordTaskPane1 volet, int index, bool iconeTI = false)
        {
            ListView resultats = Ui.Trouver<ListView>(volet, "lsvReferences");
            ListViewItem item = resultats.Items[index];
            item.Selected = true;
            item.Focused = true;
            Evenement(resultats, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, iconeTI ? 20 : resultats.Columns[0].Width + 20, item.Bounds.Y + 2, 0));
        }

        /// <summary>Citation construite (HTML) pour le résultat choisi.</summary>
        internal static string Citation(ADXWordTaskPane1 volet)
        {
            object tag = Ui.Trouver<Label>(volet, "lblReferenceFinale").Tag;
            return tag == null ? null : tag.ToString();
        }

        internal static ListView References(ADXWordTaskPane1 volet)
        {
            return Ui.Trouver<ListView>(volet, "lsvSelection");
        }

        internal static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        /// <summary>Déclenche un événement de contrôle comme le ferait Windows (méthode OnXxx protégée).</summary>
        internal static void Evenement(Control controle, string methode, EventArgs arguments)
        {
            controle.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { arguments.GetType() }, null).Invoke(controle, new object[] { arguments });
        }
    }
}
