// Remplaçant (stand-in) de MaterialSkin.Controls.MaterialSingleLineTextField : une TextBox qui montre son indice (Hint) en gris tant qu'elle est vide.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialSingleLineTextField : TextBox
    {
        // Mono n'appelle pas OnPaint pour une TextBox : l'indice est une étiquette enfant,
        // visible seulement quand le texte est vide.
        private readonly Label lblIndice;
        private bool useBaseBackColor;

        public MaterialSingleLineTextField()
        {
            lblIndice = new Label();
            lblIndice.AutoSize = true;
            lblIndice.ForeColor = Color.Gray;
            lblIndice.Location = new Point(4, 1);
            lblIndice.Cursor = Cursors.IBeam;
            lblIndice.MouseDown += (s, e) => Focus();
            Controls.Add(lblIndice);
            UseBaseBackColor = false;
            MettreAJourIndice();
        }

        public string Hint
        {
            get { return lblIndice.Text; }
            set
            {
                lblIndice.Text = value ?? "";
                MettreAJourIndice();
            }
        }

        public int Depth { get; set; }

        public MouseState MouseState { get; set; }

        // Faux : le fond du thème est imposé ; vrai : la couleur de fond donnée au contrôle est gardée.
        public bool UseBaseBackColor
        {
            get { return useBaseBackColor; }
            set
            {
                useBaseBackColor = value;
                if (!value)
                {
                    BackColor = MaterialSkinManager.Instance.CouleurFond;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            MettreAJourIndice();
            base.OnTextChanged(e);
        }

        private void MettreAJourIndice()
        {
            lblIndice.Visible = string.IsNullOrEmpty(Text) && lblIndice.Text.Length > 0;
        }
    }
}
