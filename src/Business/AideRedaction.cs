using PluginWord.Classes;
using PluginWord.WSAideCitation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PluginWord.Business
{
    /// <summary>
    /// Aide à la rédaction - classe principale d'accès aux services web
    /// </summary>
    static class AideRedaction
    {
        public delegate void ActivationControlesAnimationLogo(bool activerControles, bool animerLogo);
        public delegate void FermetureForme(long documentCode);
        public delegate void ModificationMessageOperationnel(string message);

        private const string REFERENCE_JURISPRUDENCE_REC_DEFAUT = "[REC{0}]";
        private const string REFERENCE_JURISPRUDENCE_REFN_DEFAUT = "[REFN{0}]";
        private const string REFERENCE_JURISPRUDENCE = "[PARTIES]";
        private const string REFERENCE_DOCTRINE = "[TITRE][AUTEUR][REF]";
        private const string REFERENCE_LEGISLATION = "[TITRE][REF][TITRE_LLUELLES][REF_LLUELLES][TITRE_MCGILL][REF_MCGILL]";

        private static bool _estEnAuthentification;
        private static bool? estUtilisateurCalvoto = null;
        internal static List<JournalisationClient> journalisationsCoteClient = new List<JournalisationClient>();
        private static string _versionPluginWord;
        /// <summary>
        /// On conserve les formulaires de texte intégral pour gérer correctement le cas où l'usager est déjà authentifié
        /// </summary>
        private static readonly List<frmVoirTexteIntegral> ListeFormulairesTi = new List<frmVoirTexteIntegral>();

        /// <summary>
        /// Méthode à utiliser pur demander l'activation ou la désactivation des contrôles qui doivent supporter le délai
        /// </summary>
        public static event ActivationControlesAnimationLogo DemandeActivationControlesAnimationLogo;

        /// <summary>
        /// Méthode à utiliser pur demander la modification du message operationnel
        /// </summary>
        public static event ModificationMessageOperationnel ModifierMessageOperationnel;

        /// <summary>
        /// Code de l'usager 
        /// </summary>
        public static string CodeUsager { get; set; }

        /// <summary>
        /// GUID de session
        /// </summary>
        internal static string GUIDSession { get; set; }

        /// <summary>
        /// Nom de l'usager 
        /// </summary>
        public static string NomUsager { get; set; }

        /// <summary>
        /// ENtente
        /// </summary>
        public static string[] Ententes { get; set; }

        /// <summary>
        /// Expression de recherche
        /// </summary>
        public static string ExpressionRecherche { get; set; }

        /// <summary>
        /// Paramètres généraux
        /// </summary>
        public static ReponseParametresDemarrage ParametresGeneraux { get; set; }

        /// <summary>
        /// Authentifie
        /// </summary>
        public static bool IsAuthentifie { get; set; }

        /// <summary>
        /// En authentification
        /// </summary>
        public static bool EnAuthentification
        {
            get
            {
                return _estEnAuthentification;
            }

            internal set
            {
                _estEnAuthentification = value;
            }
        }

        /// <summary>
        /// Obtient l'indicateur précisant si l'usager est un usager CALVOTO
        /// </summary>
        public static bool EstUtilisateurCalvoto
        {
            get
            {
                // Si nous n'avons pas déterminé si l'usager était un usager CALVOTO
                if (estUtilisateurCalvoto == null)
                {
                    // On considère qu'il ne l'est pas
                    estUtilisateurCalvoto = false;

                    // On authentifie l'usager
                    ReponseAuthentification ra = AuthentifierUtilisateur();

                    if (ra != null)
                    {
                        estUtilisateurCalvoto = ra.EstUtilisateurCalvoto;
                    }                   
                }

                // The cast cannot fail because the field was assigned just above.
                return (bool)estUtilisateurCalvoto;
            }
        }

        public static string VersionPluginWord
        {
            get
            {
                if (string.IsNullOrEmpty(_versionPluginWord))
                {
                    _versionPluginWord = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                
                return _versionPluginWord;
            }
        }

        /// <summary>
        /// Authentification de l'usager
        /// </summary>
        /// <param name="codeUsager">Code usager entré par l'utilisateur</param>
        /// <param name="motDePasse">Mot de passe entré par l'utilisateur</param>
        /// <returns>Null si l'usager est authentifié, sinon message d'erreur</returns>
        public static string Authentification(Form formulaireParent, string codeUsager, string motDePasse, out bool licenceUtilisationAcceptee)
        {
            string messageErreur = string.Empty;

            licenceUtilisationAcceptee = false;

            // Repeats the authentication while the exception handler asks for a retry. The loop
            // ends on a service answer, on a generic exception the handler does not retry, or by
            // returning the message of a network error the handler does not retry.
            do
            {
                try
                {
                    // Changement du pointeur de la souris
                    if (formulaireParent != null)
                    {
                        formulaireParent.Cursor = Cursors.WaitCursor;
                    }

                    // Reset on every attempt so a retried call never keeps the licence flag from
                    // an earlier pass.
                    licenceUtilisationAcceptee = false;
                    ReponseAuthentification ra = AideService.AuthentifierUtilisateur(codeUsager, motDePasse);

                    if (ra != null)
                    {
                        // Indicateur d'acceptation de la licence
                        licenceUtilisationAcceptee = ra.LicenceUtilisationAcceptee;

                        if (ra.ResultatAutorisation != null)
                        {
                            messageErreur = ra.ResultatAutorisation.Message;

                            // L'autorisation d'accès est accordée
                            if (ra.ResultatAutorisation.AutorisationAccordee)
                            {
                                // On active les contrôles
                                DemanderActivationControlesAnimationLogo(true, false);

                                // Null tells the caller that access was granted. Otherwise the
                                // message from the service is returned, or an empty string when
                                // the service sent no authorization result.
                                messageErreur = null;
                            }
                        }
                    }
                    break;
                }
                catch (System.Net.WebException ex)
                {
                    if (!ExceptionHelpers.TraiteException(ex, AideService.EnteteMessageCommunication, formulaireParent))
                    {
                        // The network error's message is returned: the access is not granted.
                        return ex.Message;
                    }
                }
                catch (Exception ex)
                {
                    if (!ExceptionHelpers.TraiteException(ex, string.Empty, formulaireParent))
                    {
                        // A generic failure the handler does not retry ends with a fixed message
                        // rather than the service's one.
                        messageErreur = "Une erreur est survenue.";
                        break;
                    }
                }

            } // Boucle si le traitement de l'exception demande de recommencer
            while (true);

            return messageErreur;
        }

        /// <summary>
        /// Authentifie l'usager avec les informations mémorisées
        /// </summary>
        /// <returns>Résultat de l'authentification</returns>
        private static ReponseAuthentification AuthentifierUtilisateur()
        {
            // These values are filled by decryption of the remembered credentials before they are
            // used.
            string codeUsager = string.Empty;
            string motDePasse = string.Empty;
            ReponseAuthentification ra;

            // On obtient le code subsitut et le mot de passe
            EncryptionUserHelpers.DecrypterInformation(out codeUsager, out motDePasse);

            // Authentification de l'usager
            ra = AideService.AuthentifierUtilisateur(codeUsager, motDePasse);

            // L'autorisation d'accès est accordée
            if (ra != null && ra.ResultatAutorisation != null && ra.ResultatAutorisation.AutorisationAccordee)
            {
                //Suppression de la session précédente
                InformationClient ic = new InformationClient();
                ic.Code = codeUsager;
                ic.SessionGuid = ra.ResultatAutorisation.SessionGUID;
                ic.Version = VersionPluginWord;
                ic.Ententes = Ententes;

                AideService.AppelAsynchrone(null, "FermerSession", ic);
            }

            return ra;
        }
        /// <summary>
        /// Authentification de l'utilisateur
        /// </summary>
        /// <param name="message">Message d'erreur antérieure ou d'avertissement</param>
        /// <param name="messageEnRouge">Indique si le message doit être affiché en rouge (erreur)</param>
        public static void Authentification(string message, bool messageEnRouge, bool topMost, Form formulaireParent, bool authentificationAuto = false)
        {
            try
            {
                // Changement du pointeur de la souris
                if (formulaireParent != null)
                {
                    formulaireParent.Cursor = Cursors.Default;
                }

                EnAuthentification = true;

                using (frmAuthentification frmAuth = new frmAuthentification(message, messageEnRouge))
                {
                    // Full-text viewers lose TopMost so they cannot cover the login dialog.
                    EnleverFormulairesEnTop();

                    // Si on a mémorisé le nom de l'usager
                    if (authentificationAuto && frmAuth.ObtenirSeSouvenirDeMoi())
                    {
                        if (!frmAuth.Connexion())
                        {
                            // Changement du pointeur de la souris
                            frmAuth.Cursor = Cursors.Default;

                            GererAffichageFormulaireAuthentification(frmAuth, topMost, formulaireParent);
                        }
                    }
                    else
                    {
                        GererAffichageFormulaireAuthentification(frmAuth, topMost, formulaireParent);
                    }
                }
            }
            finally
            {
                // Cleared in finally so the flag never stays set after an exception or after the
                // dialog closes.
                EnAuthentification = false;
            }
        }

        /// <summary>
        /// Gestion de l'affichage du formulaire d'authentification
        /// </summary>
        /// <param name="formulaireAuthentification">Formulaire d'authentification</param>
        /// <param name="topMost">TopMost</param>
        /// <param name="formulaireParent">Formulaire parent</param>
        private static void GererAffichageFormulaireAuthentification(frmAuthentification formulaireAuthentification, bool topMost, Form formulaireParent)
        {
            if (topMost)
            {
                formulaireAuthentification.StartPosition = FormStartPosition.CenterParent;

                formulaireAuthentification.TopMost = true;

                // Matches by ordinal substring of the form name, so any open form whose name
                // contains this name blocks a second dialog.
                if (!IsFormLoadedAlready(formulaireAuthentification.Name))
                {
                    // A new, unshown Form serves as owner so that the TopMost dialog is centred on
                    // the screen.
                    using Form proprietaire = new Form() { StartPosition = FormStartPosition.CenterScreen };
                    formulaireAuthentification.ShowDialog(proprietaire);
                }
            }
            else
            {
                // Aucune fenêtre Word active et aucun formulaire parent n'est fourni
                // Ceci peut arriver en appel asynchrone lors de la fermeture de la fenêtre Word, par exemple
                if (formulaireParent == null)
                {
                    formulaireAuthentification.ShowDialog();
                }
                else
                {
                    formulaireAuthentification.ShowDialog(formulaireParent);
                }
            }
        }

        /// <summary>
        /// Appel au service web des suggestions pour l'auto-complétion
        /// </summary>
        /// <param name="expression">Expression</param>
        /// <param name="source">Source</param>
        public static List<Suggestion> GetSuggestions(string expression, string source, Form frm)
        {
            return AideService.AppelSynchrone(frm, "GetSuggestions", expression, source) as List<Suggestion>;
        }

        /// <summary>
        /// Affichage du texte intégral
        /// </summary>
        /// <param name="titreDocument">Titre du document</param>
        /// <param name="documentCode">Code document</param>
        public static void AfficherTI(string titreDocument, long documentCode, Form frm)
        {
            // Obtention du document
            ReponseGetTI reponse = AideService.AppelSynchrone(frm, "GetTI", documentCode) as ReponseGetTI;
            // Requires ResultatAutorisation to be present whenever an answer is returned.
            if (reponse != null && reponse.ResultatAutorisation.AutorisationAccordee)
            {
                // Only one viewer is kept per document code. An existing viewer is shown again
                // without loading the newly fetched text.
                frmVoirTexteIntegral frmVoirTI = ListeFormulairesTi.Find(f => f.DocumentCode == documentCode);
                if (frmVoirTI == null)
                {
                    frmVoirTI = new frmVoirTexteIntegral();
                    frmVoirTI.AfficherTI(reponse.TexteIntegralHTML, titreDocument, reponse.DocumentsTelechargables, documentCode);
                    // When the viewer asks to be disposed, this handler removes it from the list,
                    // which keeps one entry per open document.
                    frmVoirTI.DisposerForme += new FermetureForme(DemandeDisposerFormulaire);

                    ListeFormulairesTi.Add(frmVoirTI);
                }

                frmVoirTI.Show();

                // Show does not restore a minimized window, so it is restored here.
                if (frmVoirTI.WindowState == FormWindowState.Minimized)
                {
                    // Remise de la forme en position normale
                    frmVoirTI.WindowState = FormWindowState.Normal;
                }

                // Set after Show so the viewer does not stay above the other windows.
                frmVoirTI.TopMost = false;
            }
        }

        /// <summary>
        /// Journalise les événements côté client
        /// </summary>
        public static void JournaliseEvenementsCoteClient(Form frm)
        {
            // With nothing queued, no service call is made.
            if (journalisationsCoteClient.Count > 0)
            {
                AideService.AppelSynchrone(frm, "Journalise", journalisationsCoteClient);
                // The list is replaced only after the synchronous call returns, so a call that
                // throws leaves the entries queued for the next flush.
                journalisationsCoteClient = new List<JournalisationClient>();
            }
        }

        /// <summary>
        /// Affichage de la configuration client
        /// </summary>
        public static void AfficherConfiguration(Word.Application wordApplication)
        {
            using (frmConfiguration frmConfig = new frmConfiguration(wordApplication, Aide.CodeFormatMcGillPoints))
            using (Form proprietaire = new Form() { StartPosition = FormStartPosition.CenterScreen })
            {
                frmConfig.TopMost = true;
                frmConfig.StartPosition = FormStartPosition.CenterParent;
                frmConfig.ShowDialog(proprietaire);
            }
        }

        /// <summary>
        /// Journalisation d'un item inséré avec la méthode JE SOULIGNE
        /// </summary>
        /// <param name="nomAction">Nom (actions possibles: DOCTRINE_SOULIGNER, JURISPRUDENCE_SOULIGNER, BY_LEG_SOULIGNER)</param>
        /// <param name="action">Action (Clé - durée d'insertion ou touche utilisée)</param>
        /// <param name="parametre">Paramètre - valeur</param>
        public static void JournalisationAjouterItem(Form frm, string nomAction, string action, string parametre)
        {
            // Each entry is an Action/Valeur pair. The first pair names the action, and the queue
            // is sent immediately.
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Action", Valeur = nomAction });
            journalisationsCoteClient.Add(new JournalisationClient { Action = action, Valeur = parametre });

            JournaliseEvenementsCoteClient(frm);
        }

        /// <summary>
        /// Journalisation d'un item avec la méthode Insérer citations
        /// </summary>
        /// <param name="nomAction">Nom (actions possibles: DOCTRINE_INSERER, JURISPRUDENCE_INSERER, BY_LEG_SOULIGNER)</param>
        /// <param name="action">Action (Clé - action demandée dans la forme d'insertion)</param>
        /// <param name="parametre">Paramètre - valeur</param>
        /// <param name="norme">Norme</param>
        /// <param name="code">Code</param>
        /// <param name="reference">Référence</param>
        public static void JournalisationInsertion(Form frm, string nomAction, string action, string parametre, string norme = null, string code = null, string reference = null)
        {
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Action", Valeur = nomAction });
            journalisationsCoteClient.Add(new JournalisationClient { Action = action, Valeur = parametre });
            // Optional values are sent even when null, so the server always receives the same five
            // keys.
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Norme", Valeur = norme });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Code", Valeur = code });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "PersonnaliserReference", Valeur = reference });

            JournaliseEvenementsCoteClient(frm);
        }

        /// <summary>
        /// Journalisation d'une norme
        /// </summary>
        /// <param name="frm">Formulaire</param>
        /// <param name="nomAction">Nom (source)</param>
        /// <param name="norme">Norme</param>
        public static void JournaliserNorme(Form frm, string nomAction, string norme)
        {
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Action", Valeur = nomAction });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Norme", Valeur = norme });

            JournaliseEvenementsCoteClient(frm);
        }

        /// <summary>
        /// Journalisation d'une modification de la configuration du plugin
        /// </summary>
        /// <param name="frm">Formulaire</param>
        /// <param name="valeurNomPartiesMcGill">Nom des parties reconnues pour le domaine McGill (FAMILLE, TUTELLE ou IMMEUBLE)</param>
        /// <param name="valeurSeparateurItalique">Séparateur en italique (espace, virgule ou aucun)</param>
        /// <param name="valeurSeparateurPoint">Séparateur point (point-virgule, ou point)</param>
        public static void JournaliserConfiguration(Form frm, string valeurNomPartiesMcGill, string valeurSeparateurItalique, string valeurSeparateurPoint)
        {
            journalisationsCoteClient.Add(new JournalisationClient { Action = "Action", Valeur = "Configuration" });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "NompartiesMcGill", Valeur = valeurNomPartiesMcGill });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "SéparateurItalique", Valeur = valeurSeparateurItalique });
            journalisationsCoteClient.Add(new JournalisationClient { Action = "SéparateurPoint", Valeur = valeurSeparateurPoint });

            JournaliseEvenementsCoteClient(frm);
        }

        /// <summary>
        /// Demande la fermeture de la session
        /// </summary>
        public static void FermerSession()
        {
            AideService.AppelAsynchrone(null, "FermerSession", null);
        }

        /// <summary>
        /// Affiche le texte intégral dans un autre format
        /// </summary>
        /// <param name="documentCode">Code du document</param>
        /// <param name="codeCFUD">Code du document à afficher</param>
        public static void AfficherTIAutreFormat(Form frm, long documentCode, string codeCFUD)
        {
            ReponseGetCFUD reponse = AideService.AppelSynchrone(frm, "GetCFUD", documentCode, codeCFUD) as ReponseGetCFUD;
            if (reponse != null)
            {
                string extensionFichier = string.Empty;
                // An unknown code leaves the extension empty, which gives a name ending with a
                // dot.
                switch (codeCFUD)
                {
                    case "JUGPDA":
                    case "JUGPDF":
                    case "JUGANN":
                    case "JUGOCR":
                        extensionFichier = "pdf";
                        break;
                    case "JUGDOA":
                    case "JUGDOC":
                        extensionFichier = "doc";
                        break;
                    case "JUGDOX":
                        extensionFichier = "docx";
                        break;
                    case "JUGODT":
                        extensionFichier = "odt";
                        break;
                    case "JUGWPD":
                        extensionFichier = "wpd";
                        break;
                    
                }
                // Without data, no file is written and nothing is opened.
                if (reponse.Data != null)
                {
                    string nomFichier = ObtenirNomFichierTemporaire(extensionFichier);
                    File.WriteAllBytes(nomFichier, reponse.Data);
                    // The file is opened with the shell association for its extension.
                    // Win32Exception is raised when no program handles it, and the message shows
                    // the extension.
                    using Process process = new Process { StartInfo = { FileName = nomFichier } };
                    
                    try
                    {
                        process.Start();
                    }
                    catch (Win32Exception)
                    {
                        MessageBox.Show(ObtenirMessage("ECTIEXTENSION").Replace("[EXTENSION]", extensionFichier));
                    }

                }
            }


        }

        private static string ObtenirNomFichierTemporaire(string extension)
        {
            string nomFichier;
            int i = 0;

            // Tries TexteIntegralCALVOTO0.pdf, then 1, 2 and so on, in the temp folder. A name is
            // kept when the file is absent or could be deleted, so a copy still open in another
            // program moves on to the next number.
            while (true)
            {
                nomFichier = string.Format("{0}\\TexteIntegralCALVOTO{1}.{2}", Path.GetTempPath(), i, extension);

                if (!File.Exists(nomFichier) || FileHelpers.TentativeDeleteFichier(nomFichier))
                {
                    break;
                }

                i++;
            }

            return nomFichier;
        }

        /// <summary>
        /// Obtient les paramètres généraux
        /// </summary>
        /// <param name="formulaire">Formulaire parent</param>
        /// <returns>True si les paramètres ont été obtenus</returns>
        public static bool ObtenirParametresGeneraux(Form formulaire)
        {
            ReponseParametresDemarrage resultat = AideService.AppelSynchrone(formulaire, "GetParametresDemarrage") as ReponseParametresDemarrage;

            // Parameters are replaced only on an authorized answer. Otherwise the previous ones
            // stay in place.
            if (resultat != null && resultat.ResultatAutorisation.AutorisationAccordee)
            {
                ParametresGeneraux = resultat;

                return true;
            }

            return false;
        }

        public static string ObtenirMessage(string code)
        {
            string message = string.Empty;

            if (ParametresGeneraux != null && ParametresGeneraux.Messages != null)
            {
                // The first message with the same code wins. When there are no parameters or no
                // match, an empty string is returned.
                List<MessageSAC> liste = new List<MessageSAC>(ParametresGeneraux.Messages);

                MessageSAC mess = liste.Find(e => e.Code == code);

                if (mess != null)
                {
                    return mess.Valeur;
                }
            }

            return message;
        }

        public static string ObtenirMessageOperationnel()
        {
            if (ParametresGeneraux != null && ParametresGeneraux.InformationOperationnelle != null)
            {
                return ParametresGeneraux.InformationOperationnelle.Message;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Affichage de la forme d'utilisation des licenses
        /// </summary>
        /// <param name="frm">Formulaire parent</param>
        /// <param name="licenceUtilisationAcceptee">La licence est acceptée</param>
        /// <returns>True--> Licence Acceptée</returns>
        public static bool AfficherLicenseUtilisation(Form frm, bool licenceUtilisationAcceptee)
        {
            // Shown when the licence is not accepted, or when the URL recorded at acceptance
            // differs from the current one, so a new licence URL asks again. Requires
            // ParametresGeneraux to be loaded.
            if (licenceUtilisationAcceptee == false || RegistryHelpers.GetValue("UrlLicenseAcceptee") != ParametresGeneraux.UrlLicense)
            {

                using (frmLicense frmLicenceUtilisation = new frmLicense(ParametresGeneraux.UrlLicense))
                {
                    frmLicenceUtilisation.ShowDialog();

                    if (frmLicenceUtilisation.LicenceAcceptee)
                    {
                        // The URL is stored locally, and the acceptance is sent to the service
                        // with the local time.
                        RegistryHelpers.SetValue("UrlLicenseAcceptee", ParametresGeneraux.UrlLicense);
                        AideService.AppelSynchrone(frm, "AcceptationLicence", DateTime.Now);
                    }

                    // Returns the form's answer, so closing without accepting gives false.
                    return frmLicenceUtilisation.LicenceAcceptee;
                }
            }

            return true;
        }

        /// <summary>
        /// Vérifie la version du plugin
        /// </summary>
        /// <returns>True--> Version supportée</returns>
        public static bool VerifieVersion()
        {
            Version versionActuelle = Assembly.GetExecutingAssembly().GetName().Version;

            // Requires loaded parameters. The Version constructor throws on a malformed or null
            // string.
            Version derniereVersion = new Version(ParametresGeneraux.DerniereVersionDisponible);
            Version versionMinimale = new Version(ParametresGeneraux.VersionMinimaleExigee);

            // A newer version only shows a notice, and the check continues.
            if (derniereVersion > versionActuelle)
            {
                using (frmBulleAide frm = new frmBulleAide(ObtenirMessage("ECAUDERNVERSION").Replace("[VERSION]", derniereVersion.ToString())))
                {
                    frm.ShowDialog();
                }


            }

            // Only being below the minimum version makes the check fail.
            if (versionActuelle < versionMinimale)
            {
                using (frmBulleAide frm = new frmBulleAide(ObtenirMessage("ECAUVERSNONSUPP").Replace("[VERSION]", versionActuelle.ToString())))
                {
                    frm.ShowDialog();

                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Fait la gestion de l'authentification
        /// </summary>
        /// <param name="formulaireParent">Formulaire parent</param>
        /// <param name="codeMessage">Code du message</param>
        internal static void Reauthentification(Form formulaireParent, string codeMessage = "ECAUREAUTHMESSA", String txtMessage = "")
        {
            try
            {
                // Changement du pointeur de la souris
                if (formulaireParent != null)
                {
                    formulaireParent.Cursor = Cursors.Default;
                }

                // Everything is disabled before the dialog and enabled again afterwards according
                // to the outcome of the authentication.
                IsAuthentifie = false;
                DemandeActiverOuDesactiverTout(false, false, false);
                String Message = "";
                if (!String.IsNullOrEmpty(codeMessage)){
                    Message = ObtenirMessage(codeMessage);
                }

                // A text message takes priority over the message code.
                if (!String.IsNullOrEmpty(txtMessage))
                {
                    Message = txtMessage;
                }

                Authentification(Message, true, true, formulaireParent, true);

                DemandeActiverOuDesactiverTout(IsAuthentifie, false, IsAuthentifie);
            }
            finally
            {
                // Resets the application-wide cursor, not only the cursor of the parent form.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gère les demandes d'activation ou de désactivation
        /// </summary>
        /// <param name="activerControle">Indique si on demande l'activation des contrôles</param>
        /// <param name="animerLogo">Indique si le logo doit être animé</param>
        /// <param name="activeFormulaire">Indique si on demande l'activation des exportations des formulaires</param>
        internal static void DemandeActiverOuDesactiverTout(bool activerControle, bool animerLogo, bool activeFormulaire)
        {
            // Controls are handled first, then the export of every full-text viewer.
            DemanderActivationControlesAnimationLogo(activerControle, animerLogo);
            DemandeActiverDesactiverExportationTousFormulaires(activeFormulaire);
        }

        /// <summary>
        /// Fait la demande d'activation ou de désactivation de l'exportation de tous les formulaires de texte intégral ouverts
        /// </summary>
        /// <param name="activer">Indique si on doit active ou désactiver</param>
        private static void DemandeActiverDesactiverExportationTousFormulaires(bool activer)
        {
            try
            {
                // Iterates backwards, and errors are swallowed, so a viewer that closes during the
                // loop does not stop the others.
                for (int i = ListeFormulairesTi.Count - 1; i >= 0; i--)
                {
                    frmVoirTexteIntegral frmVoirTI = ListeFormulairesTi[i];
                    if (frmVoirTI != null)
                    {
                        frmVoirTI.ActiverDesactiverExportation(activer);
                    }
                }
            }
            catch
            {
            }
        }

        private static void EnleverFormulairesEnTop()
        {
            try
            {
                for (int i = ListeFormulairesTi.Count - 1; i >= 0; i--)
                {
                    frmVoirTexteIntegral frmVoirTI = ListeFormulairesTi[i];
                    if (frmVoirTI != null)
                    {
                        frmVoirTI.TopMost = false;
                        frmVoirTI.Cursor = Cursors.Default;
                    }
                }
            }
            catch
            {
            }
        }

        private static void DemandeDisposerFormulaire(long documentCode)
        {
            try
            {
                frmVoirTexteIntegral frmVoirTI = ListeFormulairesTi.Find(f => f.DocumentCode == documentCode);
                if (frmVoirTI != null)
                {
                    // Only the first viewer with this document code is removed, which matches the
                    // one-viewer-per-code rule.
                    ListeFormulairesTi.Remove(frmVoirTI);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fait la demande d'activation ou de désactivation des contrôles qui peuvent nécessiter un délai
        /// </summary>
        /// <param name="activerControles">Indique si on active ou désactive</param>
        /// <param name="animerLogo">Indique si on anime le logo ou non</param>
        private static void DemanderActivationControlesAnimationLogo(bool activerControles, bool animerLogo)
        {
            // Nothing happens when no handler is subscribed.
            if (DemandeActivationControlesAnimationLogo != null)
            {
                DemandeActivationControlesAnimationLogo(activerControles, animerLogo);
            }
        }

        /// <summary>
        /// Demande la modification de l'information opérationnelle
        /// </summary>
        /// <param name="informationOperationnelle">Information opérationnelle</param>
        internal static void DemandeModifierInformationOperationnelle(InformationOperationnelle informationOperationnelle)
        {
            if (ModifierMessageOperationnel != null)
            {
                // The message is raised only for non-null information, and it is stored only when
                // parameters are already loaded.
                if (informationOperationnelle != null)
                {
                    ModifierMessageOperationnel(informationOperationnelle.Message);
                }
            }

            if (ParametresGeneraux != null && informationOperationnelle != null)
            {
                ParametresGeneraux.InformationOperationnelle = informationOperationnelle;
            }

            // The operational message is read again after each update.
            InitialiserLectureMessageOperationnel();
        }

        /// <summary>
        /// Demande la modification du message operationnel
        /// </summary>
        internal static void DemandeModifierInformationOperationnelle()
        {
            if (ModifierMessageOperationnel != null)
            {
                string informationOperationnelle = ObtenirMessageOperationnel();

                if (!string.IsNullOrEmpty(informationOperationnelle))
                {
                    // The stored text is HTML and is translated before it is handed to
                    // subscribers. An empty message is not raised.
                    ModifierMessageOperationnel(TraductionHelpers.TraduireHtml(informationOperationnelle));
                }
            }

            InitialiserLectureMessageOperationnel();
        }

        public static void InitialiserChoixParDefaut()
        {
            string nomCle = String.Format("Champs{0}", "Jurisprudence");
            string valeurEnregistree = RegistryHelpers.GetValue(nomCle);

            if (String.IsNullOrEmpty(valeurEnregistree))
            {
                valeurEnregistree = ListeReferencesParDefaut(REFERENCE_JURISPRUDENCE_REC_DEFAUT);

                valeurEnregistree += ListeReferencesParDefaut(REFERENCE_JURISPRUDENCE_REFN_DEFAUT);

                // The stored default is "[PARTIES]", then the 12 REC tags, then the 12 REFN tags.
                // It is written only when the registry value is empty, so a user's saved choice is
                // never overwritten.
                RegistryHelpers.SetValue(nomCle, REFERENCE_JURISPRUDENCE + valeurEnregistree);
            }

            nomCle = String.Format("Champs{0}", "Legislation");
            valeurEnregistree = RegistryHelpers.GetValue(nomCle);

            if (String.IsNullOrEmpty(valeurEnregistree))
            {
                RegistryHelpers.SetValue(nomCle, REFERENCE_LEGISLATION);
            }

            nomCle = String.Format("Champs{0}", "Doctrine");
            valeurEnregistree = RegistryHelpers.GetValue(nomCle);
            if (String.IsNullOrEmpty(valeurEnregistree))
            {
                RegistryHelpers.SetValue(nomCle, REFERENCE_DOCTRINE);
            }
        }

        /// <summary>
        /// Initialisation des sources
        /// </summary>
        /// <returns>Sources initialisées</returns>
        public static SourceOAC[] InitialiserSourceOac()
        {
            return AideService.InitialiserSourcesOac();
        }

        private static string ListeReferencesParDefaut(string tagReferenceDefaut)
        {
            string listeDefaut = string.Empty;

            // Runs from -1 to 10, so it yields 12 tags. For "[REC{0}]" the -1 pass gives "[REC]"
            // with no number, then "[REC0]" through "[REC10]".
            for (int i = -1; i <= 10; i++)
            {
                listeDefaut += string.Format(tagReferenceDefaut, i < 0 ? string.Empty : i.ToString());
            }
            return listeDefaut;
        }
        private static Boolean IsFormLoadedAlready(String formName)
        {
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                // Ordinal substring match: a name that contains formName also counts as loaded.
                if (frm.Name.IndexOf(formName, StringComparison.Ordinal) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static void InitialiserLectureMessageOperationnel()
        {
            AideService.InitialiserLectureMessageOperationnel();
        }
    }
}
