/*
 * Checks whether a URL answers an HTTP GET within fifteen seconds, returning false with the caught
 * exception instead of throwing.
 */
using System;
using System.Net;

namespace PluginWord.Classes
{
    internal static class NetHelpers
    {
        private const int DelaiMillisecondes = 15000;

        /// <summary>
        /// Vérifie que l'adresse répond à une requête GET.
        /// </summary>
        /// <param name="exception">L'erreur obtenue, ou null</param>
        internal static bool UrlAccessible(string url, out Exception exception)
        {
            exception = null;
            try
            {
                // A non-HTTP address, such as a file path, makes this cast throw, so it also
                // yields false.
                HttpWebRequest requete = (HttpWebRequest)WebRequest.Create(url);
                requete.Method = "GET";
                requete.Timeout = DelaiMillisecondes;
                // GetResponse throws on error status codes, so only a successful reply returns
                // true; disposing the response frees the connection.
                using (requete.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
    }
}
