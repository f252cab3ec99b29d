// Remplaçant (stand-in) de MaterialSkin.Controls.MaterialForm : fenêtre sans bordure (sa zone cliente est sa taille) qui peint un bandeau de titre aux couleurs de la palette.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
        // Hauteurs du bandeau : barre foncée, barre de titre, trait d'accent.
        private const int HauteurBarreFoncee = 24;
        private const int HauteurBarreTitre = 40;
        private const int HauteurTraitAccent = 2;

        public MaterialForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, HauteurBarreFoncee + HauteurBarreTitre));
        }

        /// <summary>
        /// Paints only the bands and the title; unlike MaterialSkin's MaterialForm, it has no
        /// minimize, maximize or close buttons, and since nothing handles the mouse, the header
        /// cannot drag the window.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var palette = MaterialSkinManager.Instance.ColorScheme;
            var largeur = ClientSize.Width;
            using (var pinceau = new SolidBrush(palette.CouleurPrimaireFoncee))
            {
                e.Graphics.FillRectangle(pinceau, 0, 0, largeur, HauteurBarreFoncee);
            }
            using (var pinceau = new SolidBrush(palette.CouleurPrimaire))
            {
                e.Graphics.FillRectangle(pinceau, 0, HauteurBarreFoncee, largeur, HauteurBarreTitre);
            }
            using (var pinceau = new SolidBrush(palette.CouleurAccent))
            {
                e.Graphics.FillRectangle(pinceau, 0, HauteurBarreFoncee + HauteurBarreTitre, largeur, HauteurTraitAccent);
            }
            using (var police = new Font("Arial", 12F, FontStyle.Bold))
            using (var pinceau = new SolidBrush(palette.CouleurTexte))
            {
                var hauteurTexte = e.Graphics.MeasureString(Text, police).Height;
                e.Graphics.DrawString(Text, police, pinceau, 14, HauteurBarreFoncee + (HauteurBarreTitre - hauteurTexte) / 2);
            }
        }
    }
}
