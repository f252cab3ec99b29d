/*
 * Holds the fixed strings the plug-in shares across its code: lookup codes for message texts and
 * their URLs, grouped by screen; bracketed tokens; names of form controls; citation-format and
 * separator codes; and the names of the three search sources. Nothing here runs. AideService
 * passes these codes to AideRedaction, for example
 * CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION when a server call is refused.
 */
using PluginWord.Classes;
using PluginWord.Properties;
using PluginWord.WSAideCitation;
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace PluginWord.Business
{
    /// <summary>
    /// Every member is a const, so each value is copied into the code that uses it at compile time,
    /// and changing one means rebuilding every place that refers to it.
    /// </summary>
    static internal class Aide
    {
        /// <summary>
        /// A literal address kept apart from CODE_MESSAGE_OPERATIONNEL_URL below, which is a lookup
        /// code and not an address.
        /// </summary>
        internal const string MessageOperationnelUrl = "http://calvoto.example/fr/composante/zone/44";

        #region Variables

        internal const String SERVEUR_HOST_PRODUCTION = "CALVOTO";
        /// <summary>
        /// Bracketed token, unlike the plain host name above; the two are different strings and
        /// can't be swapped.
        /// </summary>
        internal const String SERVEUR_VARIABLEMESSAGE = "[SERVEUR]";

        /// <summary>
        /// Codes come in pairs, one for a text and one with an URL suffix for its link, so adding a
        /// help entry usually means adding both.
        /// </summary>
        internal const String CODE_MESSAGE_OPERATIONNEL = "MSG_OPER";
        internal const String CODE_MESSAGE_OPERATIONNEL_URL = "MSG_OPER_URL";
        internal const String CODE_AIDERECHERCHE = "AIDERECHERCHE";
        internal const String CODE_AIDERECHERCHEURL = "AIDERECHERCHEURL";
        internal const String CODE_AIDEREFERENCE = "AIDEREFERENCE";
        internal const String CODE_AIDEREFERENCEURL = "AIDEREFERENCEURL";
        // Fenêtre principal, contrôles principaux
        internal const String CODE_ECRANPRINCIPAL_ECPRTITRE = "ECPRTITRE";
        /// <summary>
        /// Screen codes begin with a per-screen prefix such as ECPR or ECTI, and those in the ECPR,
        /// ECTI, ECAU, ECAI and ECLI groups are at most 15 characters, which is why several are cut
        /// mid-word; lookups need the exact spelling shown.
        /// </summary>
        internal const String CODE_ECRANPRINCIPAL_AIDE = "ECPRAIDE";
        internal const String CODE_ECRANPRINCIPAL_CONFIGURATION = "ECPRCONFIGURATI";
        internal const String CODE_ECRANPRINCIPAL_COMMENTAIRES = "ECPRCOMMENTAIRE";
        internal const String CODE_ECRANPRINCIPAL_NOUSJOINDRE = "ECPRNOUSJOINDRE";
        internal const String CODE_ECRANPRINCIPAL_QUITTER = "ECPRQUITTER";
        internal const String CODE_ECRANPRINCIPAL_TEXTERECHERCHE_HINT_JURISPRUDENCE = "ECPRTEXTHINTJUR";
        internal const String CODE_ECRANPRINCIPAL_TEXTERECHERCHE_HINT_LEGISLATION = "ECPRTEXTHINTLEG";
        internal const String CODE_ECRANPRINCIPAL_TEXTERECHERCHE_HINT_DOCTRINE = "ECPRTEXTHINTDOC";
        internal const String CODE_ECRANPRINCIPAL_RESULTATRECHERCHE = "ECPRRESULTATTRO";
        internal const String CODE_ECRANPRINCIPAL_RESULTATRECHERCHE_AUCUN = "ECPRRESULTATAUC";
        internal const String CODE_ECRANPRINCIPAL_RECHERCHE_MAXIMUM_CARACTERES = "ECPRRECMAXCARAC";
        /// <summary>
        /// Filed with the main-screen codes but uses an OAC prefix, so code that keys on prefixes
        /// won't group it with the ECPR entries.
        /// </summary>
        internal const String CODE_ECRANPRINCIPAL_REFERENCE_NONTRAITEE = "OACREFNONTR";
        // Texte intégral
        internal const String EXTENSION_VARIABLEMESSAGE = "[EXTENSION]";
        internal const String CODE_ECRANTEXTEINTEGRAL_TITRE = "ECTITITRE";
        internal const String CODE_ECRANTEXTEINTEGRAL_TINONDISPONIBLE = "ECTINONDISPONIB";
        internal const String CODE_ECRANTEXTEINTEGRAL_TINONDISPONIBLE_FORMNATHTML = "ECTINONDISPHTML";
        internal const String CODE_ECRANTEXTEINTEGRAL_EXTENSIONNONTROUVE = "ECTIEXTENSION";
        internal const String CODE_ECRANTEXTEINTEGRAL_AUTRESFORMATS_LANGUE = "ECTIAUTFORMLANG";
        //Page authentification
        internal const String VERSION_VARIABLEMESSAGE = "[VERSION]";
        internal const String CODE_ECRANAUTHENTIFICATION_DERNIEREVERSION = "ECAUDERNVERSION";
        internal const String CODE_ECRANAUTHENTIFICATION_VERSIONNONSUPORTEE = "ECAUVERSNONSUPP";
        internal const String CODE_ECRANAUTHENTIFICATION_MESSAGEAUTHENTIFICATION = "ECAUMESSAGEAUTH";
        internal const String CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION = "ECAUREAUTHMESSA";
        internal const String CODE_ECRANAUTHENTIFICATION_MESSAGESERVEURINACCESSIBLE = "ECAUMESSERVINAC";
        // Page aide
        internal const String PAGE_AIDE_SEPARATEUR = "[PAGE_AIDE_SEPARATEUR]";
        internal const String CODE_ECRANAIDE_MESSAGEPAGEAIDE = "ECAIMESPAGEAIDE";
        // Page configuration
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_AUTRE = "OACOPTION2";
        /// <summary>
        /// OACOPTION1 belongs to jurisprudence while the "autre" code above is OACOPTION2, so the
        /// number in each code does not follow the order of these names; choose codes by constant,
        /// not by number.
        /// </summary>
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE = "OACOPTION1";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_IT_NORME = "OACOPTION3";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_IT = "OACOPTION4";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_NONIT = "OACOPTION5";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_POINT_NORME = "OACOPTION6";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_POINT = "OACOPTION7";
        internal const String CODE_ECRANCONFIGURATION_FORMATREFERENCE_JURISPRUDENCE_SEP_NONPOINT = "OACOPTION8";
        //Licence Utilisation
        internal const String LICENCE_UTILISATION_SEPARATEUR = "LICENCE_UTILISATION_SEPARATEUR";
        internal const String CODE_ECRANCLICENCE_MESSAGEACCEPTATIONLICENCE = "ECLIACCEPTATION";
        internal const String CODE_ECRANCLICENCE_MESSAGEACCEPTATIONLICENCECHOIX = "ECLICHOIXACCEPT";

        /// <summary>
        /// These two codes hold the same value, "2", so a comparison against one of them also
        /// matches the other.
        /// </summary>
        internal const String CodeFormatJurisprudence = "2";
        internal const String CodeFormatMcGillPoints = "2";
        /// <summary>
        /// Separator codes are full French phrases with accents; string equality in C# is ordinal,
        /// so any stored value must match case, accents and spacing exactly.
        /// </summary>
        internal const String CodeFormatSeparateurRespectNormeItalique = "Respecter italique norme choisie";
        internal const String CodeFormatSeparateurAvecItalique = "Séparateur avec italique";
        internal const String CodeFormatSeparateurSansItalique = "Séparateur sans italique";
        internal const String CodeFormatSeparateurRespectNormePoint = "Respecter point norme choisie";
        internal const String CodeFormatSeparateurAvecPoint = "Séparateur avec un point";
        internal const String CodeFormatSeparateurSansPoint = "Séparateur sans point";

        /// <summary>
        /// Control names kept as strings; a by-name lookup such as Controls[name] finds a control
        /// only if its designer Name matches exactly, so renaming a control means updating these
        /// too.
        /// </summary>
        internal const String NomAnimation = "picLogoAnime";
        internal const String NomContainerAnimation = "tableLayoutPanel1";
        internal const String NomMessageOperationnel = "txtMessageOperationnel";
        internal const String NomMessageOperationnelImage = "txtMessageOperationnelImage";
        internal const String NomTxtKeepFocus = "TxtKeepFocus";

        #endregion

        /// <summary>
        /// Source names spelled without accents; compare them as exact strings.
        /// </summary>
        internal const String SourceJurisprudence = "Jurisprudence";
        internal const String SourceLegislation = "Legislation";
        internal const String SourceDoctrine = "Doctrine";
    }
}
