using System.Text.RegularExpressions;

namespace PluginWord.Classes
{
    internal static class TraductionHelpers
    {
        /// <summary>
        /// Traduit un texte HTML en texte simple : sauts de ligne pour br et p, balises retirées,
        /// entités décodées.
        /// </summary>
        internal static string TraduireHtml(string html)
        {
            string texte = Regex.Replace(html ?? string.Empty, @"<\s*br\s*/?\s*>|<\s*/\s*p\s*>", "\r\n", RegexOptions.IgnoreCase);
            return StringHelpers.StripTagsCharArray(texte, true).Trim();
        }
    }
}
