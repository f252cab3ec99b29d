// Remplaçant (stand-in) de HtmlRenderer.HtmlRender : dessine le texte du HTML (balises retirées,
// entités décodées, <br> et <p> en sauts de ligne) dans la police et la couleur du style de <body>, avec retour à la ligne.
using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace HtmlRenderer
{
    public static class HtmlRender
    {
        public static Image RenderToImage(string html, Size minSize, Size maxSize, Color backgroundColor, object cssData = null, object stylesheetLoad = null, object imageLoad = null)
        {
            var taille = maxSize.IsEmpty ? minSize : maxSize;
            var image = new Bitmap(Math.Max(1, taille.Width), Math.Max(1, taille.Height));
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(backgroundColor);
                Render(g, html, 0, 0, image.Width);
            }
            return image;
        }

        public static SizeF Render(Graphics g, string html, float left, float top, float maxWidth)
        {
            if (string.IsNullOrEmpty(html))
            {
                return SizeF.Empty;
            }
            var texte = ExtraireTexte(html);
            var style = Regex.Match(html, @"<body\b[^>]*?\bstyle\s*=\s*(['""])(.*?)\1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            using (var police = LirePolice(style.Success ? style.Groups[2].Value : ""))
            using (var pinceau = new SolidBrush(LireCouleur(style.Success ? style.Groups[2].Value : "")))
            {
                var largeur = Math.Max(1, (int)maxWidth);
                var taille = g.MeasureString(texte, police, largeur);
                g.DrawString(texte, police, pinceau, new RectangleF(left, top, largeur, taille.Height + police.Height));
                return taille;
            }
        }

        // Texte du HTML : blancs réduits, <br> et <p> en sauts de ligne, balises retirées, entités décodées.
        private static string ExtraireTexte(string html)
        {
            var texte = Regex.Replace(html, @"\s+", " ");
            texte = Regex.Replace(texte, @"<\s*(br\s*/?|/?\s*p\b[^>]*)>", "\n", RegexOptions.IgnoreCase);
            texte = Regex.Replace(texte, @"<[^>]*>", "");
            texte = WebUtility.HtmlDecode(texte);
            texte = Regex.Replace(texte, @" *\n *", "\n");
            return texte.Trim(' ', '\n');
        }

        // Valeur d'une déclaration du style (« font: 10pt Arial; color: ... »).
        private static string LireDeclaration(string style, string nom)
        {
            var declaration = Regex.Match(style, @"(?:^|;)\s*" + nom + @"\s*:\s*([^;]*)", RegexOptions.IgnoreCase);
            return declaration.Success ? declaration.Groups[1].Value.Trim() : "";
        }

        // Police de « font: 10pt Arial » ; par défaut 9pt Tahoma.
        private static Font LirePolice(string style)
        {
            var taille = 9F;
            var famille = "Tahoma";
            var valeur = LireDeclaration(style, "font");
            var morceaux = Regex.Match(valeur, @"^(?:\S+\s+)*?(\d+(?:\.\d+)?)(pt|px)\s+(.+)$", RegexOptions.IgnoreCase);
            if (morceaux.Success)
            {
                taille = float.Parse(morceaux.Groups[1].Value, CultureInfo.InvariantCulture);
                if (morceaux.Groups[2].Value.Equals("px", StringComparison.OrdinalIgnoreCase))
                {
                    taille = taille * 72F / 96F;
                }
                famille = morceaux.Groups[3].Value.Split(',')[0].Trim(' ', '\'', '"');
            }
            return new Font(famille, taille, GraphicsUnit.Point);
        }

        // Couleur de « color: » : nom CSS ou #hex ; toute autre valeur est ignorée (noir par défaut).
        private static Color LireCouleur(string style)
        {
            var valeur = LireDeclaration(style, "color");
            try
            {
                return valeur.Length > 0 ? ColorTranslator.FromHtml(valeur) : Color.Black;
            }
            catch (Exception)
            {
                return Color.Black;
            }
        }
    }
}
