/*
 * Splits the citation HTML into tags and text runs, counts open bold and italic tags, and types
 * each text run at Word's selection with the matching font. It then puts back the selection's
 * starting bold and italic.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace PluginWord.Classes
{
    internal static class PluginExpressHelpers
    {
        /// <summary>
        /// Insère le texte HTML de la citation à la sélection de Word, en gardant le gras
        /// (strong, b) et l'italique (em, i) : chaque segment est tapé avec la police voulue.
        /// </summary>
        internal static void InsererTexteDansDocument(Word.Application wordApplication, string html)
        {
            Word.Selection selection = wordApplication.Selection;
            // Saved first so that typing the citation does not leave the user's formatting
            // changed.
            int grasInitial = selection.Font.Bold;
            int italiqueInitial = selection.Font.Italic;
            int gras = 0;
            int italique = 0;
            // The capturing group keeps tags in the result, so "a<b>c</b>" splits into "a", "<b>",
            // "c", "</b>", "".
            foreach (string segment in Regex.Split(html, "(<[^>]*>)"))
            {
                Match balise = Regex.Match(segment, @"^<\s*(/?)\s*(strong|b|em|i)\b", RegexOptions.IgnoreCase);
                if (balise.Success)
                {
                    // Counters, not flags, so <b><strong>x</strong></b> stays bold until both tags
                    // close.
                    int increment = balise.Groups[1].Value == "/" ? -1 : 1;
                    if (balise.Groups[2].Value.ToLower() == "strong" || balise.Groups[2].Value.ToLower() == "b")
                    {
                        gras += increment;
                    }
                    else
                    {
                        italique += increment;
                    }
                }
                else if (segment.Length > 0 && !segment.StartsWith("<"))
                {
                    // Other tags and empty pieces are skipped. A count of 1 after one <b> means
                    // bold.
                    selection.Font.Bold = gras > 0 ? 1 : 0;
                    selection.Font.Italic = italique > 0 ? 1 : 0;
                    // Entities are decoded only after the split, so a typed "&lt;" is never taken
                    // for a tag.
                    selection.TypeText(WebUtility.HtmlDecode(segment));
                }
            }
            selection.Font.Bold = grasInitial;
            selection.Font.Italic = italiqueInitial;
        }
    }
}
