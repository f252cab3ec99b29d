// Remplaçant (stand-in) du service web CALVOTO d'aide à la citation (ServiceOAC.asmx) : un petit
// serveur HTTP qui répond aux appels SOAP 1.1 (document/literal, enveloppés) du proxy
// PluginWord.WSAideCitation.ServiceOAC, sérialisés avec les types mêmes du proxy.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using PluginWord.WSAideCitation;

namespace ServeurOAC
{
    internal static class Programme
    {
        private const string EspaceSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string EspaceXsd = "http://www.w3.org/2001/XMLSchema";
        private const string EspaceXsi = "http://www.w3.org/2001/XMLSchema-instance";

        private static readonly Dictionary<string, MethodInfo> Operations = new Dictionary<string, MethodInfo>();
        private static readonly object VerrouConsole = new object();
        private static Traitements _traitements;

        private static int Main(string[] args)
        {
            string prefixe = ConfigurationManager.AppSettings["Prefixe"] ?? "http://127.0.0.1:48080/";
            string donnees = ConfigurationManager.AppSettings["Donnees"] ?? "Donnees";
            string etat = ConfigurationManager.AppSettings["Etat"] ?? "etat";
            for (int i = 0; i < args.Length; i++)
            {
                string valeur = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--prefixe":
                        prefixe = valeur;
                        i++;
                        break;
                    case "--donnees":
                        donnees = valeur;
                        i++;
                        break;
                    case "--etat":
                        etat = valeur;
                        i++;
                        break;
                    default:
                        Console.Error.WriteLine("Usage : ServeurOAC.exe [--prefixe http://127.0.0.1:48080/] [--donnees <dossier>] [--etat <dossier>]");
                        return 2;
                }
            }
            // Les dossiers relatifs partent du dossier de l'exécutable.
            donnees = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, donnees);
            etat = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, etat);

            _traitements = new Traitements(donnees, etat);
            // Les opérations sont les méthodes SOAP du proxy ; chacune est traitée par la méthode de
            // même nom de Traitements.
            foreach (MethodInfo methode in typeof(ServiceOAC).GetMethods())
            {
                if (methode.GetCustomAttribute<SoapDocumentMethodAttribute>() != null)
                {
                    Operations.Add(methode.Name, methode);
                }
            }

            HttpListener ecouteur = new HttpListener();
            ecouteur.Prefixes.Add(prefixe);
            ecouteur.Start();
            // Ctrl-C ou SIGTERM arrête le processus (comportement par défaut) ; le système libère le
            // port, si bien qu'un nouveau démarrage fonctionne aussitôt. Console.CancelKeyPress n'est
            // pas utilisé : sous Mono, il initialise le pilote de terminal, qui efface l'écran.
            Ecrire(string.Format("ServeurOAC à l'écoute sur {0} ({1}, état dans {2}). Ctrl-C pour arrêter.", prefixe, _traitements.Resume, etat));
            while (true)
            {
                HttpListenerContext contexte = ecouteur.GetContext();
                ThreadPool.QueueUserWorkItem(etatTravail => Traiter(contexte));
            }
        }

        private static void Traiter(HttpListenerContext contexte)
        {
            try
            {
                if (contexte.Request.HttpMethod == "POST")
                {
                    TraiterSoap(contexte);
                }
                else
                {
                    TraiterPage(contexte);
                }
            }
            catch (Exception ex)
            {
                Exception cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Journaliser(contexte.Request.HttpMethod, "-", "erreur : " + cause.Message);
                EcrireFaute(contexte.Response, cause.Message);
            }
            finally
            {
                contexte.Response.Close();
            }
        }

        /// <summary>
        /// Toute requête autre que POST reçoit une courte page (vérification d'accessibilité du
        /// formulaire d'authentification, pages d'aide, de licence, ...).
        /// </summary>
        private static void TraiterPage(HttpListenerContext contexte)
        {
            string chemin = WebUtility.HtmlEncode(contexte.Request.Url.AbsolutePath);
            // Every path and query, ?WSDL included, gets this same page with status 200, whereas
            // an ASP.NET .asmx service by default returns its WSDL for ?WSDL.
            string page = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>CALVOTO</title></head><body>"
                + "<h1>CALVOTO</h1><p>Service d'aide à la citation (remplaçant local).</p><p>Page : " + chemin + "</p></body></html>";
            byte[] contenu = Encoding.UTF8.GetBytes(page);
            contexte.Response.StatusCode = 200;
            contexte.Response.ContentType = "text/html; charset=utf-8";
            contexte.Response.ContentLength64 = contenu.Length;
            if (contexte.Request.HttpMethod != "HEAD")
            {
                contexte.Response.OutputStream.Write(contenu, 0, contenu.Length);
            }
            Journaliser(contexte.Request.HttpMethod, "-", contexte.Request.Url.AbsolutePath);
        }

        private static void TraiterSoap(HttpListenerContext contexte)
        {
            XmlDocument requete = new XmlDocument();
            requete.Load(contexte.Request.InputStream);
            XmlElement appel = PremierEnfant(PremierEnfant(requete.DocumentElement, "Body"), null);
            if (appel == null)
            {
                throw new InvalidOperationException("Requête SOAP sans corps.");
            }

            // L'opération vient de l'en-tête SOAPAction, sinon du nom de l'élément du corps.
            string action = (contexte.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"');
            string nom = action.StartsWith(ServiceOAC.EspaceNoms, StringComparison.Ordinal) ? action.Substring(ServiceOAC.EspaceNoms.Length) : appel.LocalName;
            MethodInfo operation;
            if (!Operations.TryGetValue(nom, out operation))
            {
                throw new InvalidOperationException("Opération inconnue : " + nom);
            }

            ParameterInfo[] parametres = operation.GetParameters();
            object[] valeurs = new object[parametres.Length];
            for (int i = 0; i < parametres.Length; i++)
            {
                XmlElement element = PremierEnfant(appel, parametres[i].Name);
                Type type = parametres[i].ParameterType;
                if (element == null)
                {
                    valeurs[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                }
                else
                {
                    valeurs[i] = LecteurDonnees.Serialiseur(type, parametres[i].Name).Deserialize(new XmlNodeReader(element));
                }
            }

            Traitements.Issue = null;
            object resultat = typeof(Traitements).GetMethod(nom).Invoke(_traitements, valeurs);
            InformationClient informationClient = Array.Find(valeurs, v => v is InformationClient) as InformationClient;
            Journaliser(nom, informationClient == null ? "-" : informationClient.Code, Traitements.Issue);

            using (MemoryStream flux = new MemoryStream())
            {
                using (XmlWriter redacteur = XmlWriter.Create(flux, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    redacteur.WriteStartDocument();
                    // The reply is always a SOAP 1.1 envelope, and the request's envelope
                    // namespace is never checked (only the local name Body is matched), so a SOAP
                    // 1.2 call gets a 1.1 reply; an ASP.NET .asmx service by default answers SOAP
                    // 1.2 in 1.2.
                    redacteur.WriteStartElement("soap", "Envelope", EspaceSoap);
                    redacteur.WriteAttributeString("xmlns", "xsi", null, EspaceXsi);
                    redacteur.WriteAttributeString("xmlns", "xsd", null, EspaceXsd);
                    redacteur.WriteStartElement("soap", "Body", EspaceSoap);
                    redacteur.WriteStartElement(nom + "Response", ServiceOAC.EspaceNoms);
                    XmlSerializerNamespaces espaces = new XmlSerializerNamespaces();
                    espaces.Add(string.Empty, ServiceOAC.EspaceNoms);
                    LecteurDonnees.Serialiseur(operation.ReturnType, nom + "Result").Serialize(redacteur, resultat, espaces);
                    redacteur.WriteEndElement();
                    redacteur.WriteEndElement();
                    redacteur.WriteEndElement();
                    redacteur.WriteEndDocument();
                }
                EcrireReponse(contexte.Response, 200, flux.ToArray());
            }
        }

        private static void EcrireFaute(HttpListenerResponse reponse, string message)
        {
            string faute = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + EspaceSoap + "\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Server</faultcode><faultstring>" + WebUtility.HtmlEncode(message) + "</faultstring>"
                + "</soap:Fault></soap:Body></soap:Envelope>";
            try
            {
                EcrireReponse(reponse, 500, Encoding.UTF8.GetBytes(faute));
            }
            catch (Exception)
            {
                // La réponse était peut-être déjà commencée : rien d'autre à faire.
            }
        }

        private static void EcrireReponse(HttpListenerResponse reponse, int statut, byte[] contenu)
        {
            reponse.StatusCode = statut;
            reponse.ContentType = "text/xml; charset=utf-8";
            reponse.ContentLength64 = contenu.Length;
            reponse.OutputStream.Write(contenu, 0, contenu.Length);
        }

        /// <summary>
        /// Premier élément enfant (de nom local donné, ou le premier tout court si nom est null).
        /// </summary>
        private static XmlElement PremierEnfant(XmlElement parent, string nom)
        {
            if (parent == null)
            {
                return null;
            }
            foreach (XmlNode noeud in parent.ChildNodes)
            {
                XmlElement element = noeud as XmlElement;
                if (element != null && (nom == null || element.LocalName == nom))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Une ligne par appel : heure, opération, code d'usager, issue.
        /// </summary>
        private static void Journaliser(string operation, string codeUsager, string issue)
        {
            Ecrire(string.Format("{0}  {1,-28} {2,-10} {3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), operation, codeUsager ?? "-", issue));
        }

        private static void Ecrire(string ligne)
        {
            lock (VerrouConsole)
            {
                Console.WriteLine(ligne);
            }
        }
    }
}
