// Remplaçant (stand-in) du service web CALVOTO d'aide à la citation : les données propres au
// serveur (usagers, documents) et la lecture des fichiers XML du dossier Donnees.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PluginWord.WSAideCitation;

namespace ServeurOAC
{
    /// <summary>
    /// Usager du service (fichier Usagers.xml).
    /// </summary>
    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public class Usager
    {
        public string Code { get; set; }
        public string MotDePasse { get; set; }
        public string Nom { get; set; }
        public string[] Ententes { get; set; }
        public bool EstUtilisateurCalvoto { get; set; }
        /// <summary>Si présent, l'accès est refusé avec ce message même si le mot de passe est bon.</summary>
        public string MessageRefus { get; set; }
    }

    /// <summary>
    /// Autre format d'un document (PDF, DOC, ...) : son code, sa description et son fichier de données.
    /// </summary>
    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public class AutreFormat
    {
        public string Code { get; set; }
        public string Description { get; set; }
        /// <summary>Chemin relatif au dossier Donnees.</summary>
        public string Fichier { get; set; }
    }

    /// <summary>
    /// Document du fonds (fichier Documents.xml) : sa source, sa suggestion, son texte intégral et
    /// ses autres formats.
    /// </summary>
    [XmlType(Namespace = ServiceOAC.EspaceNoms)]
    public class DocumentOAC
    {
        /// <summary>Code de la source : J, L ou D.</summary>
        public string Source { get; set; }
        public Suggestion Suggestion { get; set; }
        /// <summary>Fichier HTML du texte intégral, relatif au dossier Donnees.</summary>
        public string FichierTexteIntegral { get; set; }
        public AutreFormat[] AutresFormats { get; set; }
    }

    internal static class LecteurDonnees
    {
        /// <summary>
        /// Lit un fichier XML dont l'élément racine porte le nom donné, dans l'espace de noms du service.
        /// </summary>
        internal static T Lire<T>(string fichier, string racine)
        {
            using (FileStream flux = File.OpenRead(fichier))
            {
                return (T)Serialiseur(typeof(T), racine).Deserialize(flux);
            }
        }

        private static readonly Dictionary<string, XmlSerializer> Serialiseurs = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Sérialiseur d'un type sous un élément racine nommé, dans l'espace de noms du service. Gardé
        /// en mémoire : chaque XmlSerializer construit avec un XmlRootAttribute génère un assemblage.
        /// </summary>
        internal static XmlSerializer Serialiseur(Type type, string racine)
        {
            string cle = type.FullName + "|" + racine;
            lock (Serialiseurs)
            {
                XmlSerializer serialiseur;
                if (!Serialiseurs.TryGetValue(cle, out serialiseur))
                {
                    serialiseur = new XmlSerializer(type, new XmlRootAttribute(racine) { Namespace = ServiceOAC.EspaceNoms });
                    Serialiseurs.Add(cle, serialiseur);
                }
                return serialiseur;
            }
        }
    }
}
