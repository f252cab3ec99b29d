using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PluginWord.Classes
{
    internal static class StringHelpers
    {
        /// <summary>
        /// Retire les balises HTML d'une chaîne en la parcourant caractère par caractère.
        /// </summary>
        /// <param name="source">Chaîne HTML</param>
        /// <param name="decoderEntites">Décode aussi les entités HTML (&amp;amp;, &amp;nbsp;, ...)</param>
        internal static string StripTagsCharArray(string source, bool decoderEntites)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }
            char[] tableau = new char[source.Length];
            int index = 0;
            bool dansBalise = false;
            foreach (char lettre in source)
            {
                if (lettre == '<')
                {
                    dansBalise = true;
                }
                else if (lettre == '>')
                {
                    dansBalise = false;
                }
                else if (!dansBalise)
                {
                    tableau[index++] = lettre;
                }
            }
            string resultat = new string(tableau, 0, index);
            return decoderEntites ? WebUtility.HtmlDecode(resultat) : resultat;
        }

        /// <summary>
        /// Entoure de tagDebut / tagFin chaque mot de la chaîne recherchée trouvé dans le texte, hors
        /// des balises déjà présentes.
        /// </summary>
        /// <param name="sensibleCasse">False : la casse et les accents sont ignorés</param>
        internal static string InsererTagsPourChaineRecherchee(string texte, string chaineRecherchee, string tagDebut, string tagFin, bool sensibleCasse)
        {
            if (string.IsNullOrEmpty(texte) || string.IsNullOrEmpty(chaineRecherchee))
            {
                return texte;
            }
            string[] mots = chaineRecherchee.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder resultat = new StringBuilder();
            // Les balises restent telles quelles; seuls les segments de texte entre elles sont marqués.
            foreach (string segment in Regex.Split(texte, "(<[^>]*>)"))
            {
                if (segment.StartsWith("<"))
                {
                    resultat.Append(segment);
                    continue;
                }
                string compare = sensibleCasse ? segment : Normaliser(segment);
                bool[] marque = new bool[segment.Length];
                foreach (string mot in mots)
                {
                    string motCompare = sensibleCasse ? mot : Normaliser(mot);
                    for (int position = compare.IndexOf(motCompare, StringComparison.Ordinal); position >= 0; position = compare.IndexOf(motCompare, position + motCompare.Length, StringComparison.Ordinal))
                    {
                        for (int i = position; i < position + motCompare.Length; i++)
                        {
                            marque[i] = true;
                        }
                    }
                }
                for (int i = 0; i < segment.Length; i++)
                {
                    if (marque[i] && (i == 0 || !marque[i - 1]))
                    {
                        resultat.Append(tagDebut);
                    }
                    resultat.Append(segment[i]);
                    if (marque[i] && (i == segment.Length - 1 || !marque[i + 1]))
                    {
                        resultat.Append(tagFin);
                    }
                }
            }
            return resultat.ToString();
        }

        /// <summary>
        /// Minuscules sans accents, caractère pour caractère (la longueur ne change pas).
        /// </summary>
        private static string Normaliser(string texte)
        {
            char[] lettres = texte.ToLowerInvariant().ToCharArray();
            for (int i = 0; i < lettres.Length; i++)
            {
                lettres[i] = lettres[i].ToString().Normalize(NormalizationForm.FormD)[0];
            }
            return new string(lettres);
        }
    }
}
