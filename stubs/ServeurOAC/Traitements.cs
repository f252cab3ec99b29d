// Remplaçant (stand-in) du service web CALVOTO d'aide à la citation : les opérations du service
// (mêmes noms et paramètres que le proxy PluginWord.WSAideCitation.ServiceOAC), servies à partir
// des fichiers du dossier Donnees ; sessions en mémoire, journal et acceptations dans le dossier d'état.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PluginWord.WSAideCitation;

namespace ServeurOAC
{
    internal class Traitements
    {
        private const string MessageSessionExpiree = "Votre session est expirée. Veuillez vous authentifier de nouveau.";
        private const string MessageAccesRefuse = "Le code d'accès ou le mot de passe est invalide.";

        /// <summary>
        /// Issue de l'appel en cours, écrite dans la ligne du journal de la console.
        /// </summary>
        [ThreadStatic]
        internal static string Issue;

        private static readonly Encoding SansBom = new UTF8Encoding(false);

        private readonly string _dossierDonnees;
        private readonly string _fichierJournal;
        private readonly string _fichierLicences;
        private readonly object _verrouFichiers = new object();
        private readonly Usager[] _usagers;
        private readonly SourceOAC[] _sources;
        private readonly DocumentOAC[] _documents;
        /// <summary>Sessions ouvertes : GUID de session → usager.</summary>
        private readonly Dictionary<string, Usager> _sessions = new Dictionary<string, Usager>();

        internal Traitements(string dossierDonnees, string dossierEtat)
        {
            _dossierDonnees = dossierDonnees;
            Directory.CreateDirectory(dossierEtat);
            _fichierJournal = Path.Combine(dossierEtat, "journal.log");
            _fichierLicences = Path.Combine(dossierEtat, "licences.txt");
            _usagers = LecteurDonnees.Lire<Usager[]>(Path.Combine(dossierDonnees, "Usagers.xml"), "Usagers");
            _sources = LecteurDonnees.Lire<SourceOAC[]>(Path.Combine(dossierDonnees, "Sources.xml"), "Sources");
            _documents = LecteurDonnees.Lire<DocumentOAC[]>(Path.Combine(dossierDonnees, "Documents.xml"), "Documents");
        }

        internal string Resume
        {
            get { return string.Format("{0} usager(s), {1} source(s), {2} document(s)", _usagers.Length, _sources.Length, _documents.Length); }
        }

        public ReponseAuthentification Authentification(InformationClient informationClient, string motDePasse)
        {
            string code = informationClient == null ? null : informationClient.Code;
            Usager usager = _usagers.FirstOrDefault(u => string.Equals(u.Code, code, StringComparison.OrdinalIgnoreCase));
            if (usager == null || usager.MotDePasse != motDePasse)
            {
                Issue = "refusée (code ou mot de passe invalide)";
                return new ReponseAuthentification { ResultatAutorisation = Refus(MessageAccesRefuse) };
            }
            if (!string.IsNullOrEmpty(usager.MessageRefus))
            {
                Issue = "refusée (abonnement)";
                return new ReponseAuthentification { ResultatAutorisation = Refus(usager.MessageRefus) };
            }

            string guid = Guid.NewGuid().ToString();
            lock (_sessions)
            {
                _sessions.Add(guid, usager);
            }
            bool licenceAcceptee = LicenceAcceptee(usager.Code);
            Issue = "accordée, session " + guid + (licenceAcceptee ? ", licence acceptée" : ", licence non acceptée");
            return new ReponseAuthentification
            {
                ResultatAutorisation = new ResultatAutorisation { AutorisationAccordee = true, SessionGUID = guid, NomUsager = usager.Nom },
                Ententes = usager.Ententes,
                EstUtilisateurCalvoto = usager.EstUtilisateurCalvoto,
                LicenceUtilisationAcceptee = licenceAcceptee
            };
        }

        public ReponseParametresDemarrage GetParametresDemarrage(InformationClient informationClient)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (!autorisation.AutorisationAccordee)
            {
                return new ReponseParametresDemarrage { ResultatAutorisation = autorisation };
            }
            ReponseParametresDemarrage reponse = LecteurDonnees.Lire<ReponseParametresDemarrage>(Path.Combine(_dossierDonnees, "ParametresDemarrage.xml"), "ParametresDemarrage");
            reponse.ResultatAutorisation = autorisation;
            reponse.InformationOperationnelle = LireInformationOperationnelle();
            Issue += string.Format(", {0} message(s)", reponse.Messages == null ? 0 : reponse.Messages.Length);
            return reponse;
        }

        public SourceOAC[] InitialiserSources()
        {
            Issue = string.Format("{0} source(s)", _sources.Length);
            return _sources;
        }

        public ReponseGetSuggestions GetSuggestions(InformationClient informationClient, string expression, string source)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (!autorisation.AutorisationAccordee)
            {
                return new ReponseGetSuggestions { ResultatAutorisation = autorisation };
            }
            // Chaque mot de l'expression doit se trouver dans le texte du document, sans égard à la
            // casse ni aux accents.
            string[] mots = Regex.Split(Normaliser(expression), "[\\s,;:()«»\"]+").Where(m => m.Length > 0).ToArray();
            Suggestion[] suggestions = _documents
                .Where(d => d.Source == source && mots.All(TexteRecherche(d).Contains))
                .Select(d => d.Suggestion)
                .ToArray();
            Issue += string.Format(", « {0} » dans {1} : {2} suggestion(s)", expression, source, suggestions.Length);
            return new ReponseGetSuggestions { ResultatAutorisation = autorisation, Suggestions = suggestions };
        }

        public ReponseGetTI GetTI(InformationClient informationClient, long documentCode, bool formatHTML)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (!autorisation.AutorisationAccordee)
            {
                return new ReponseGetTI { ResultatAutorisation = autorisation };
            }
            ReponseGetTI reponse = new ReponseGetTI { ResultatAutorisation = autorisation, DocumentsTelechargables = new DocumentTelechargable[0] };
            DocumentOAC document = TrouverDocument(documentCode);
            if (document != null)
            {
                if (!string.IsNullOrEmpty(document.FichierTexteIntegral))
                {
                    reponse.TexteIntegralHTML = File.ReadAllText(Path.Combine(_dossierDonnees, document.FichierTexteIntegral), Encoding.UTF8);
                }
                if (document.AutresFormats != null)
                {
                    reponse.DocumentsTelechargables = document.AutresFormats.Select(f => new DocumentTelechargable { Code = f.Code, Description = f.Description }).ToArray();
                }
            }
            Issue += string.Format(", document {0} : {1}, {2} autre(s) format(s)", documentCode, reponse.TexteIntegralHTML == null ? "sans texte intégral" : "texte intégral", reponse.DocumentsTelechargables.Length);
            return reponse;
        }

        public ReponseGetCFUD GetCFUD(InformationClient informationClient, long documentCode, bool inclureDonnees, string codeCFUD)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (!autorisation.AutorisationAccordee)
            {
                return new ReponseGetCFUD { ResultatAutorisation = autorisation };
            }
            ReponseGetCFUD reponse = new ReponseGetCFUD { ResultatAutorisation = autorisation };
            DocumentOAC document = TrouverDocument(documentCode);
            AutreFormat format = document == null || document.AutresFormats == null ? null : document.AutresFormats.FirstOrDefault(f => f.Code == codeCFUD);
            if (format != null && inclureDonnees)
            {
                reponse.Data = File.ReadAllBytes(Path.Combine(_dossierDonnees, format.Fichier));
            }
            Issue += string.Format(", document {0} format {1} : {2} octet(s)", documentCode, codeCFUD, reponse.Data == null ? 0 : reponse.Data.Length);
            return reponse;
        }

        public ReponseJournalisation Journalise(InformationClient informationClient, JournalisationClient[] journalisations)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (autorisation.AutorisationAccordee && journalisations != null)
            {
                StringBuilder lignes = new StringBuilder();
                string moment = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                foreach (JournalisationClient journalisation in journalisations)
                {
                    lignes.AppendFormat("{0}\t{1}\t{2}={3}\n", moment, informationClient.Code, journalisation.Action, journalisation.Valeur);
                }
                lock (_verrouFichiers)
                {
                    File.AppendAllText(_fichierJournal, lignes.ToString(), SansBom);
                }
                Issue += string.Format(", {0} entrée(s) journalisée(s)", journalisations.Length);
            }
            return new ReponseJournalisation { ResultatAutorisation = autorisation };
        }

        public ReponseAcceptationLicence AcceptationLicence(InformationClient informationClient, string dateAcceptation)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (autorisation.AutorisationAccordee)
            {
                lock (_verrouFichiers)
                {
                    File.AppendAllText(_fichierLicences, string.Format("{0}\t{1}\n", informationClient.Code.ToLowerInvariant(), dateAcceptation), SansBom);
                }
                Issue += ", licence acceptée le " + dateAcceptation;
            }
            return new ReponseAcceptationLicence { ResultatAutorisation = autorisation };
        }

        public ReponseInformationOperationnelle GetInformationOperationnelle(InformationClient informationClient)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (!autorisation.AutorisationAccordee)
            {
                return new ReponseInformationOperationnelle { ResultatAutorisation = autorisation };
            }
            InformationOperationnelle information = LireInformationOperationnelle();
            Issue += string.Format(", « {0} » toutes les {1} ms", information.Message, information.IntervalleLecture);
            return new ReponseInformationOperationnelle { ResultatAutorisation = autorisation, InformationOperationnelle = information };
        }

        public ResultatAutorisation FermerSession(InformationClient informationClient)
        {
            ResultatAutorisation autorisation = Verifier(informationClient);
            if (autorisation.AutorisationAccordee)
            {
                lock (_sessions)
                {
                    _sessions.Remove(informationClient.SessionGuid);
                }
                Issue = "session " + informationClient.SessionGuid + " fermée";
            }
            return autorisation;
        }

        /// <summary>
        /// Accorde l'appel si sa session est ouverte pour ce code d'usager ; sinon, un refus « session expirée ».
        /// </summary>
        private ResultatAutorisation Verifier(InformationClient informationClient)
        {
            Usager usager = null;
            if (informationClient != null && informationClient.SessionGuid != null)
            {
                lock (_sessions)
                {
                    _sessions.TryGetValue(informationClient.SessionGuid, out usager);
                }
            }
            if (usager == null || !string.Equals(usager.Code, informationClient.Code, StringComparison.OrdinalIgnoreCase))
            {
                Issue = "refusée (session inconnue ou fermée)";
                return Refus(MessageSessionExpiree);
            }
            Issue = "accordée";
            return new ResultatAutorisation { AutorisationAccordee = true, SessionGUID = informationClient.SessionGuid, NomUsager = usager.Nom };
        }

        private static ResultatAutorisation Refus(string message)
        {
            return new ResultatAutorisation { AutorisationAccordee = false, Message = message };
        }

        private bool LicenceAcceptee(string code)
        {
            lock (_verrouFichiers)
            {
                return File.Exists(_fichierLicences)
                    && File.ReadAllLines(_fichierLicences, Encoding.UTF8).Any(l => l.StartsWith(code.ToLowerInvariant() + "\t", StringComparison.Ordinal));
            }
        }

        /// <summary>
        /// L'information opérationnelle est relue à chaque appel : modifier le fichier change ce que
        /// reçoivent les clients.
        /// </summary>
        private InformationOperationnelle LireInformationOperationnelle()
        {
            return LecteurDonnees.Lire<InformationOperationnelle>(Path.Combine(_dossierDonnees, "InformationOperationnelle.xml"), "InformationOperationnelle");
        }

        private DocumentOAC TrouverDocument(long documentCode)
        {
            return _documents.FirstOrDefault(d => d.Suggestion.DocumentCode == documentCode);
        }

        /// <summary>
        /// Texte cherché d'un document : sa suggestion et le texte de toutes ses références, sans balises.
        /// </summary>
        private static string TexteRecherche(DocumentOAC document)
        {
            StringBuilder texte = new StringBuilder(document.Suggestion.SuggestionFormattee);
            foreach (Norme norme in document.Suggestion.ListeDeNormes ?? new Norme[0])
            {
                foreach (ReferenceOAR reference in norme.References ?? new ReferenceOAR[0])
                {
                    texte.Append(' ').Append(reference.Texte);
                }
            }
            return Normaliser(texte.ToString());
        }

        /// <summary>
        /// Retire les balises, décode les entités, enlève les accents et met en minuscules.
        /// </summary>
        private static string Normaliser(string texte)
        {
            string decompose = WebUtility.HtmlDecode(Regex.Replace(texte ?? string.Empty, "<[^>]*>", " ")).Normalize(NormalizationForm.FormD);
            StringBuilder resultat = new StringBuilder();
            foreach (char c in decompose)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    resultat.Append(c);
                }
            }
            return resultat.ToString().ToLowerInvariant();
        }
    }
}
