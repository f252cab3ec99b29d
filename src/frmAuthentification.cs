/*
 * Shows a sign-in dialog that restores saved credentials from the registry, checks that the
 * configured web service answers, authenticates, loads general parameters and has the user go
 * through the usage licence before saving or clearing the credentials and closing. The constructor
 * fills the fields and picks the compact layout. Connexion, run by the Accéder button, drives the
 * steps in a fixed order: each Do* step writes its result into a field and sets asyncTermine,
 * which AttendsFinAppelAsync polls. Messages go through AfficherInfosMessage, which lets
 * SizeWindow pick a layout from the message kind. The link handlers open web pages.
 */
#region

using System;
using System.Drawing;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.Classes.Winform;
using PluginWord.Properties;
using MaterialSkin;
using MaterialSkin.Controls;

#endregion

namespace PluginWord
{
    internal partial class frmAuthentification : MaterialForm
    {
        /// <summary>
        /// Written by DoVerifieConnexion on a separate thread and read by
        /// ConnexionServiceWebReussie once the wait loop ends.
        /// </summary>
        private bool urlAccessible = false;
        /// <summary>
        /// Exception captured by NetHelpers.UrlAccessible, if any; Connexion shows its Message in
        /// place of the generic unreachable-service text.
        /// </summary>
        private Exception webExceptionUrlAccessible = null;
        /// <summary>
        /// Text returned by AideRedaction.Authentification; null means the credentials were
        /// accepted and Connexion goes on to the general parameters.
        /// </summary>
        private string msgErreur = null;
        private bool getParametresGeneraux = false;
        /// <summary>
        /// Completion flag shared by the Do* steps and AttendsFinAppelAsync: the caller resets it
        /// to false, the step sets it to true, and the wait loop spins until then.
        /// </summary>
        private bool asyncTermine = false;
        private bool licenceUtilisationAcceptee = false; // Indique si la l'utilisateur accepte la licence d'utilisation.
        private bool demanderLectureLicenceUtilisation = false; // permet d'indiquer s'il y a besoin de rapporter la licence dans une nouvelle fenêtre.
        private string usagerCourant = string.Empty;
        /// <summary>
        /// Title suffix: a leading space, the service host, then a tab and the plugin version
        /// prefixed with v.
        /// </summary>
        private const string _titre = " {0}{1}";
        /// <summary>
        /// Message kinds for AfficherInfosMessage and SizeWindow, compared with ==, so the empty
        /// kind matches none of them and gets the default styling with no resize.
        /// </summary>
        private const string INFO_MESSAGE = "Info";
        private const string ERREUR_MESSAGE = "erreur";
        private const string ALERTE_MESSAGE = "alerte";

        public frmAuthentification(string message, bool messageEnRouge = false)
        {
            InitializeComponent();
            // Clearing the placeholder matters: Connexion treats an empty Text here as no message
            // having been shown.
            reinitialiserPassMessage.Text = "";

            // Initialisation des themes pour le formulaire
            var skinManager = MaterialSkinManager.Instance;
            skinManager.AddFormToManage(this);
            skinManager.Theme = MaterialSkinManager.Themes.LIGHT;
            skinManager.ColorScheme = new ColorScheme(Primary.BlueGrey800, Primary.BlueGrey900, Primary.BlueGrey500, Accent.LightBlue200, TextShade.WHITE);
            picLogoAnime.Visible = false;

            // Lecture du registre pour définir si besoin de rapporter la licence d'utilisation.
            demanderLectureLicenceUtilisation = !RegistryHelpers.ExistsCalvotoTree();

            // Décryptage de l'information.
            DecrypterInformation();
            // When the stored value differs from the designer default of checked, CheckedChanged
            // fires and writes that same value back to the registry.
            chkSouvenirDeMoi.Checked = ObtenirSeSouvenirDeMoi();
            usagerCourant = txtCodeUsager.Text;


            // A malformed service address in the settings makes the Uri constructor throw, so the
            // form cannot be created.
            var uri = new Uri(Settings.Default.PluginWord_WSAideCitation_ServiceOAC);
            // The host name and plugin version are added to the title only when the host does not
            // start with "CALVOTO". The comparison ignores case because of ToUpper.
            if (!uri.Host.ToUpper().StartsWith("CALVOTO"))
            {
                Text += string.Format(_titre, uri.Host, "\t v" + AideRedaction.VersionPluginWord);
            }

            // positionne les focus
            if (string.IsNullOrEmpty(txtCodeUsager.Text))
            {
                txtCodeUsager.Focus();
            }
            else
            {
                // Reached when DecrypterInformation restored a user code.
                txtMotDePasse.Focus();
            }

           
            // Compact layout with no message area; MaximumSize pins it, and SizeWindow later grows
            // it when a message is shown.
            Size = new Size(504, 284);
            MaximumSize = new Size(504, 284);
            lnkCreerCodeAcces.Visible = true;
            lnkCreerCodeAcces.Location = new Point(8, 260);

            // The alert labels start empty, so the panel shows nothing until an alert message
            // fills them.
            lb_alert_part1.Text = null;
            lb_alert_part2.Text = null;
            lb_alert_part3.Text = null;

            // A caller-supplied message is shown as an error at once, which also switches to the
            // error layout.
            if (!string.IsNullOrEmpty(message))
            {
                AfficherInfosMessage(message, ERREUR_MESSAGE);
            }
        }

        #region ConnexionASync

        public bool ObtenirSeSouvenirDeMoi()
        {
            var bolRetour = true;
            var seSouvenirDeMoi = RegistryHelpers.GetValue("SouvenirDeMoi");
            // A missing or empty value counts as True; text that bool.TryParse rejects yields
            // false, e.g. "oui" gives false, while "false" or "True" parse as written.
            bool.TryParse(seSouvenirDeMoi == null || seSouvenirDeMoi == string.Empty ? "True" : seSouvenirDeMoi, out bolRetour);
            return bolRetour;
        }

        #endregion

        #region Boutons actions.........................................
        private void butAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butAcceder_Click(object sender, EventArgs e)
        {
            Connexion();
        }

        #endregion
        /// <summary>
        /// Connexion à la bd avec le login et password
        /// </summary>
        /// <returns>Retourne si la connexion est fructueuse.</returns>
        public bool Connexion()
        {
            //On cleanse dès les premières secondes
            AfficherInfosMessage("", "");
            //Do la validation des contrôles
            if (string.IsNullOrEmpty(txtCodeUsager.Text) || string.IsNullOrEmpty(txtMotDePasse.Text))
            {
                // Returns before anything is disabled, so no cleanup is needed.
                AfficherInfosMessage("Veuillez inscrire votre code d’accès et votre mot de passe.", ERREUR_MESSAGE);
                return false;
            }
            chkSouvenirDeMoi.Focus();
            // The controls must be off here because AttendsFinAppelAsync pumps messages with
            // Application.DoEvents while waiting; the finally block turns them back on.
            WinformHelpers.ChangeEnabled(this, false, "txtMessageOperationnel", "txtMessageOperationnelImage", "picLogoAnime", "tableLayoutPanel1");
            picLogoAnime.Visible = true;
            picLogoAnime.Enabled = true;
            try
            {
                // test de connexion au service web.
                if (!ConnexionServiceWebReussie())
                {
                    // ConnexionServiceWebReussie has already shown the unavailable-service error;
                    // a captured exception replaces that text using the empty kind, so it is drawn
                    // in black without resizing.
                    if (webExceptionUrlAccessible != null)
                    {
                        AfficherInfosMessage(webExceptionUrlAccessible.Message, "");
                    }
                    return false;
                }

                // gestion d'authentification
                asyncTermine = false;
                // DoAuthentification runs on this thread, so asyncTermine is already true when the
                // wait starts and the loop body does not run; the same holds for
                // DoGetParametresGeneraux.
                DoAuthentification();
                AttendsFinAppelAsync();

                if (msgErreur == null)
                {
                    // Validation si accès OK
                    asyncTermine = false;
                    DoGetParametresGeneraux();
                    AttendsFinAppelAsync();

                    if (getParametresGeneraux)
                    {
                        // ne pas afficher la fenêtre authentification à garder au premier plan.
                        // car on ouvre par la suite la page de licence d'utilisation au premier plan.
                        TopMost = false;

                        // Lecture du registre pour définir si besoin de rapporter la licence d'utilisation.
                        if (demanderLectureLicenceUtilisation)
                        {
                            // When the registry tree is missing, the acceptance reported by the
                            // server is overridden and false is passed to
                            // AfficherLicenseUtilisation.
                            licenceUtilisationAcceptee = false;
                        }

                        // Afficher la licence d'utilisation.
                        var resultLicenceAcceptee = AideRedaction.AfficherLicenseUtilisation(this, licenceUtilisationAcceptee);
                        // A refused licence returns true without saving credentials, hiding or
                        // closing; the finally block still re-enables the controls.
                        if (!resultLicenceAcceptee)
                        {
                            return true;
                        }

                        if (chkSouvenirDeMoi.Checked)
                        {
                            // Credentials are stored encrypted only after the licence step; with
                            // Mémoriser unchecked any earlier saved value is cleared.
                            RegistryHelpers.SetValue("sourceOAC", EncryptionUserHelpers.EncryperInformation(txtCodeUsager.Text, txtMotDePasse.Text));
                        }
                        else
                        {
                            RegistryHelpers.SetValue("sourceOAC", string.Empty);
                        }

                        // The dialog is hidden before the version check and closed whatever its
                        // result; IsAuthentifie becomes true only when VerifieVersion returns
                        // true.
                        AideRedaction.InitialiserChoixParDefaut();
                        Hide();
                        if (AideRedaction.VerifieVersion() == true)
                        {
                            AideRedaction.IsAuthentifie = true;
                        }
                        Close();
                    }
                    else
                    {
                        // si le reset password label est visible , ne pas afficher le message concernant le echec a l'appel getparametresgeneraux
                        if (reinitialiserPassMessage.Text == "")
                        {
                            AfficherInfosMessage("Échec à l'appel de GetParametresGeneraux.", ERREUR_MESSAGE);
                        }
                    }
                }
                else
                {
                    // Server messages are routed by their wording: the update prompt becomes an
                    // info message with a link, the subscription refusal a three-part alert,
                    // anything else an error.
                    if (msgErreur.Contains("Cliquez ici pour le mettre à jour"))
                    {
                        AfficherInfosMessage(msgErreur, INFO_MESSAGE);
                    }
                    else if (msgErreur.Contains("Votre abonnement ne vous permet pas d'accéder à ce service"))
                    {
                        AfficherInfosMessage(msgErreur, ALERTE_MESSAGE);
                    }
                    else
                    {
                        AfficherInfosMessage(msgErreur, ERREUR_MESSAGE);
                    }
                    return false;
                }
            }
            finally
            {
                // Runs on every exit path, including the early returns; unlike the disabling call,
                // tableLayoutPanel1 is not in this name list.
                Cursor.Current = Cursors.Default;
                WinformHelpers.ChangeEnabled(this, true, "txtMessageOperationnel", "txtMessageOperationnelImage", "picLogoAnime");
                picLogoAnime.Visible = false;
            }

            return true;
        }

        private void DecrypterInformation()
        {
            var usager = string.Empty;
            var password = string.Empty;

            // The boxes end up holding exactly the two values produced by
            // EncryptionUserHelpers.DecrypterInformation.
            txtCodeUsager.Text = string.Empty;
            txtMotDePasse.Text = string.Empty;

            EncryptionUserHelpers.DecrypterInformation(out usager, out password);

            txtCodeUsager.Text = usager;
            txtMotDePasse.Text = password;
        }

        private void AfficherMessage(string message, bool erreur)
        {
            lblMessageErreur.ForeColor = erreur ? Color.Red : Color.Black;
            lblMessageErreur.Text = message;
        }

        private void AfficherInfosMessage(string message, string typeInfo)
        {

            // The layout is chosen first; the message label's text is then set for every kind,
            // even the alert kind whose label SizeWindow hides.
            SizeWindow(typeInfo);

            reinitialiserPassMessage.Text = message;
            if (typeInfo == ERREUR_MESSAGE)
            {
                reinitialiserPassMessage.ForeColor = Color.Red;
            }
            else if (typeInfo == INFO_MESSAGE)
            {
                reinitialiserPassMessage.ForeColor = Color.Black;
                // The link starts just after the first period: in "Version périmée. Cliquez ici
                // pour le mettre à jour" the period is at index 15, so the link starts at 16; with
                // no period IndexOf gives -1 and it starts at 0.
                reinitialiserPassMessage.LinkArea = new LinkArea(message.IndexOf(".", StringComparison.Ordinal) + 1, message.Length - 1);
                reinitialiserPassMessage.LinkColor = Color.Blue;
            }
            else if (typeInfo == ALERTE_MESSAGE)
            {
                // The alert text comes as three parts separated by |: a heading, a part containing
                // "conseillers" and a part containing "catalogue"; each link starts at the word's
                // index in the trimmed part.
                string[] full_message = message.Split('|');
                lb_alert_part1.Text = full_message[0];
                lb_alert_part1.ForeColor = Color.Red;
                lb_alert_part2.Text = full_message[1];
                lb_alert_part2.ForeColor = Color.Red;
                lb_alert_part2.LinkArea = new LinkArea(full_message[1].Trim().IndexOf("conseillers", StringComparison.Ordinal), message.Length - 1);
                lb_alert_part2.LinkColor = Color.Blue;
                lb_alert_part3.Text = full_message[2];
                lb_alert_part3.LinkArea = new LinkArea(full_message[2].Trim().IndexOf("catalogue", StringComparison.Ordinal), message.Length - 1);
                lb_alert_part3.LinkColor = Color.Blue;
                lb_alert_part3.ForeColor = Color.Red;
            }
            else
            {
                // Reached by the empty kind, including Connexion's clearing call, which leaves an
                // empty black label.
                reinitialiserPassMessage.Visible = true;
                reinitialiserPassMessage.ForeColor = Color.Black;
            }

        }

        private void SizeWindow(string typeInfo)
        {
            // sélectionner la grosseur du formulaire connexion en fonction du message a afficher
            if (typeInfo == ALERTE_MESSAGE)
            {
                lnkCreerCodeAcces.Visible = false;
                Size = new Size(504, 314);
                MaximumSize = new Size(504, 314);
                MinimumSize = new Size(504, 314);
                gp_info.Location = new Point(8, 250);
                reinitialiserPassMessage.Visible = false;
                gp_info.Visible = true;
            }
            if (typeInfo == ERREUR_MESSAGE)
            {
                // MinimumSize 314 is set right after, so the form ends 314 high, not 312.
                Size = new Size(504, 312);
                MaximumSize = new Size(504, 314);
                MinimumSize = new Size(504, 314);
                reinitialiserPassMessage.Visible = true;
                reinitialiserPassMessage.Location = new Point(8, 280);
                lnkCreerCodeAcces.Visible = true;
                gp_info.Visible = false;
                lnkCreerCodeAcces.Location = new Point(8, 260);
            }
            if (typeInfo == INFO_MESSAGE)
            {
                // The info layout shows the alert panel as well as the message label, and hides
                // the account link.
                Size = new Size(504, 307);
                MaximumSize = new Size(504, 307);
                MinimumSize = new Size(504, 307);
                reinitialiserPassMessage.Visible = true;
                reinitialiserPassMessage.Location = new Point(8, 264);
                lnkCreerCodeAcces.Visible = false;
                gp_info.Visible = true;
            }
        }
        #region Methode evenements LnkLabel...............................................
        private void lnkCodeOublie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each link handler passes a fixed page address to ProcessHelpers.ExecuterProcessus
            // and ignores the click arguments.
            ProcessHelpers.ExecuterProcessus("https://portal.example/identification/acces_recup.aspx?typePage=0");
        }

        private void lnkPasswordOublie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelpers.ExecuterProcessus("https://portal.example/identification/motdepasse_recup.aspx?typePage=0");
        }

        private void linkLabelMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelpers.ExecuterProcessus("https://portal.example/identification/motpasse.aspx?typePage=0");
        }
        #endregion

        private bool ConnexionServiceWebReussie()
        {
            var uri = Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
            asyncTermine = false;
            // The check runs on a new thread while the UI thread waits in AttendsFinAppelAsync; on
            // failure the ECAUMESSERVINAC text is shown with [SERVEUR] replaced by the configured
            // address.
            Thread t = new Thread(DoVerifieConnexion);
            t.Start();
            AttendsFinAppelAsync();
            if (!urlAccessible)
            {
                AfficherInfosMessage(AideRedaction.ObtenirMessage("ECAUMESSERVINAC").Replace("[SERVEUR]", uri), ERREUR_MESSAGE);
                return false;
            }
            return true;
        }

        private void DoVerifieConnexion()
        {
            var uri = Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
            // The result and exception are stored before the flag is set, since the waiting thread
            // reads them as soon as it sees asyncTermine true.
            urlAccessible = NetHelpers.UrlAccessible(uri, out webExceptionUrlAccessible);
            asyncTermine = true;
        }

        private void DoAuthentification()
        {
            // Also receives the server's licence acceptance into licenceUtilisationAcceptee, which
            // Connexion may override.
            msgErreur = AideRedaction.Authentification(this, txtCodeUsager.Text, txtMotDePasse.Text, out licenceUtilisationAcceptee);
            asyncTermine = true;
        }

        private void DoGetParametresGeneraux()
        {
            getParametresGeneraux = AideRedaction.ObtenirParametresGeneraux(this);
            asyncTermine = true;

        }

        private void AttendsFinAppelAsync()
        {
            picLogoAnime.Visible = true;
            picLogoAnime.Enabled = true;
            // Polls every 25 ms, pumping messages so the form repaints and the animated logo
            // shows; there is no timeout, so it returns only once asyncTermine is true.
            while (!asyncTermine)
            {
                Cursor.Current = Cursors.WaitCursor;
                Thread.Sleep(25);
                Application.DoEvents();
            }
            picLogoAnime.Visible = false;
            picLogoAnime.Enabled = false;
            Cursor.Current = Cursors.Default;
        }

        private void lnkCreerCodeAcces_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelpers.ExecuterProcessus("https://help.portal.example/robohelp/robo/server/OAC/projects/OAC/Comment_obtenir_un_nouveau_code_d_acces.htm");
        }

        private void chkSouvenirDeMoi_CheckedChanged(object sender, EventArgs e)
        {
            // Registry errors are swallowed, so toggling the box never throws.
            try
            {
                RegistryHelpers.SetValue("SouvenirDeMoi", chkSouvenirDeMoi.Checked.ToString());
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void lb_alert_part2_Click(object sender, EventArgs e)
        {
            ProcessHelpers.ExecuterProcessus("http://portal.example/fr/services-aux-professionnels/service-des-ventes/parler-a-un-conseiller");
        }

        private void lb_alert_part3_Click(object sender, EventArgs e)
        {
            ProcessHelpers.ExecuterProcessus("https://catalogue.portal.example/catalogue/OAC");
        }


    }
}
