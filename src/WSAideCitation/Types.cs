/*
 * Data classes that the ServiceOAC proxy serializes to and from XML in the service's SOAP
 * namespace. InformationClient goes out with every call except InitialiserSources, and every
 * Reponse class carries a ResultatAutorisation, which FermerSession returns on its own. Sources
 * hold norms, norms hold references, and suggestions reuse the same Norme type. A Suggestion's
 * DocumentCode is what GetTI and GetCFUD take as documentCode. A downloadable document's Code is
 * what GetCFUD takes as its format code. XML element names follow the property names, so renaming
 * a property changes the wire format.
 */
using System.Xml.Serialization;

namespace PluginWord.WSAideCitation
{
    // Classes de données échangées avec le service web d'aide à la citation, toutes dans l'espace
    // de noms SOAP du service.

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class InformationClient
    {
        public string Code { get; set; }
        /// <summary>
        /// Spelled SessionGuid here but SessionGUID in ResultatAutorisation; the element names
        /// differ by case, so the two are separate elements on the wire.
        /// </summary>
        public string SessionGuid { get; set; }
        public string Version { get; set; }
        public string MessageOperationnel { get; set; }
        public string[] Ententes { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ResultatAutorisation
    {
        /// <summary>
        /// Every response wraps this object, so callers read the authorization outcome the same way
        /// whatever the operation.
        /// </summary>
        public bool AutorisationAccordee { get; set; }
        public string Message { get; set; }
        public string SessionGUID { get; set; }
        public string NomUsager { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseAuthentification
    {
        public ResultatAutorisation ResultatAutorisation { get; set; }
        public string[] Ententes { get; set; }
        public bool LicenceUtilisationAcceptee { get; set; }
        public bool EstUtilisateurCalvoto { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class MessageSAC
    {
        public string Code { get; set; }
        public string Valeur { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class InformationOperationnelle
    {
        public string Message { get; set; }
        /// <summary>Intervalle de lecture en millisecondes (0 : pas de lecture).</summary>
        public int IntervalleLecture { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseParametresDemarrage
    {
        /// <summary>
        /// Returned by GetParametresDemarrage; it bundles the startup messages, the operational
        /// information and several addresses in one reply.
        /// </summary>
        public ResultatAutorisation ResultatAutorisation { get; set; }
        /// <summary>
        /// Code/Valeur pairs, kept in the order the service sends them.
        /// </summary>
        public MessageSAC[] Messages { get; set; }
        public InformationOperationnelle InformationOperationnelle { get; set; }
        public string UrlLicense { get; set; }
        public string UrlAide { get; set; }
        public string UrlCommentaires { get; set; }
        public string UrlNousJoindre { get; set; }
        /// <summary>
        /// Both versions stay as text; the proxy parses neither, so any comparison is left to the
        /// caller.
        /// </summary>
        public string DerniereVersionDisponible { get; set; }
        public string VersionMinimaleExigee { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseInformationOperationnelle
    {
        /// <summary>
        /// Returned by both the synchronous call and the event-based
        /// GetInformationOperationnelleAsync.
        /// </summary>
        public ResultatAutorisation ResultatAutorisation { get; set; }
        public InformationOperationnelle InformationOperationnelle { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class SourceOAC
    {
        /// <summary>
        /// Returned by InitialiserSources, the one operation that sends no InformationClient.
        /// </summary>
        public string Code { get; set; }
        public string Nom { get; set; }
        public bool Active { get; set; }
        public int Ordre { get; set; }
        /// <summary>
        /// Sources, norms and references nest three levels deep; each level has its own order and
        /// active flag.
        /// </summary>
        public Norme[] ListeDeNormes { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class Norme
    {
        public string CodeNorme { get; set; }
        public string DescriptionNorme { get; set; }
        public bool NormeActive { get; set; }
        public int OrdreNorme { get; set; }
        public string IndicationGeographiqueTxt { get; set; }
        public ReferenceOAR[] References { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReferenceOAR
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Texte { get; set; }
        public int Ordre { get; set; }
        /// <summary>
        /// With IsNullable, a null value is written as an element marked xsi:nil instead of being
        /// left out, so null stays distinct from false.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public bool? IndicationGeographique { get; set; }
        public string AnneePublication { get; set; }
        public bool NormeRespectee { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class Suggestion
    {
        /// <summary>
        /// The same long value is sent back to GetTI and GetCFUD to fetch this decision.
        /// </summary>
        public long DocumentCode { get; set; }
        public string SuggestionFormattee { get; set; }
        public bool TI { get; set; }
        public string AnneeDecision { get; set; }
        public Norme[] ListeDeNormes { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseGetSuggestions
    {
        public ResultatAutorisation ResultatAutorisation { get; set; }
        public Suggestion[] Suggestions { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class DocumentTelechargable
    {
        /// <summary>Code du format (JUGPDF, JUGDOC, ...), passé à GetCFUD.</summary>
        public string Code { get; set; }
        public string Description { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseGetTI
    {
        public ResultatAutorisation ResultatAutorisation { get; set; }
        public string TexteIntegralHTML { get; set; }
        public DocumentTelechargable[] DocumentsTelechargables { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseGetCFUD
    {
        public ResultatAutorisation ResultatAutorisation { get; set; }
        /// <summary>
        /// Travels as base64 text in the XML; the property holds the decoded bytes.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Data { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class JournalisationClient
    {
        /// <summary>
        /// Action/Valeur pairs, sent as an array in one Journalise call.
        /// </summary>
        public string Action { get; set; }
        public string Valeur { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseJournalisation
    {
        /// <summary>
        /// Only the authorization result comes back for journalisation.
        /// </summary>
        public ResultatAutorisation ResultatAutorisation { get; set; }
    }

    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public partial class ReponseAcceptationLicence
    {
        public ResultatAutorisation ResultatAutorisation { get; set; }
    }
}
