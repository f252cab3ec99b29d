using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.WSAideCitation;
using System.Drawing;
using System.Windows.Forms;

namespace PluginWord
{
    /// <summary>
    /// Visionneuse du texte intégral d'un document : le titre, le texte HTML dans une zone qui
    /// défile, et un lien par autre format téléchargeable (PDF, DOC, ...).
    /// </summary>
    internal class frmVoirTexteIntegral : System.Windows.Forms.Form
    {
        // marge autour du texte, en pixels
        private const int MargeTexte = 10;

        // déclaration des variables
        private string _html = string.Empty;
        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.Panel pnlTexte;
        private System.Windows.Forms.FlowLayoutPanel flpAutresFormats;
        private System.Windows.Forms.Label lblAutresFormats;

        /// <summary>
        /// Code du document affiché
        /// </summary>
        public long DocumentCode { get; private set; }

        /// <summary>
        /// Levé à la fermeture, avec le code du document
        /// </summary>
        public event AideRedaction.FermetureForme DisposerForme;

        // constructeur du formulaire
        public frmVoirTexteIntegral()
        {
            // ne pas supprimer ou déplacer InitializeComponent
            InitializeComponent();
        }

        /// <summary>
        /// Affiche le texte intégral d'un document et les liens vers ses autres formats
        /// </summary>
        /// <param name="texteIntegralHTML">Texte intégral en HTML (vide s'il n'est pas disponible)</param>
        /// <param name="titreDocument">Titre du document</param>
        /// <param name="documentsTelechargables">Autres formats du document</param>
        /// <param name="documentCode">Code du document</param>
        public void AfficherTI(string texteIntegralHTML, string titreDocument, DocumentTelechargable[] documentsTelechargables, long documentCode)
        {
            DocumentCode = documentCode;
            bool autresFormats = documentsTelechargables != null && documentsTelechargables.Length > 0;

            // titre
            string titre = StringHelpers.StripTagsCharArray(titreDocument ?? string.Empty, true);
            string titreFenetre = AideRedaction.ObtenirMessage(Aide.CODE_ECRANTEXTEINTEGRAL_TITRE).Trim();
            Text = string.IsNullOrEmpty(titreFenetre) ? titre : titreFenetre + " " + titre;
            lblTitre.Text = titre;

            // texte intégral, ou le message qui dit qu'il n'est pas disponible
            if (!string.IsNullOrEmpty(texteIntegralHTML))
            {
                _html = texteIntegralHTML;
            }
            else if (autresFormats)
            {
                _html = AideRedaction.ObtenirMessage(Aide.CODE_ECRANTEXTEINTEGRAL_TINONDISPONIBLE_FORMNATHTML);
            }
            else
            {
                _html = AideRedaction.ObtenirMessage(Aide.CODE_ECRANTEXTEINTEGRAL_TINONDISPONIBLE);
            }
            MesurerTexte();

            // autres formats : un lien par document
            flpAutresFormats.Visible = autresFormats;
            if (autresFormats)
            {
                lblAutresFormats.Text = AideRedaction.ObtenirMessage(Aide.CODE_ECRANTEXTEINTEGRAL_AUTRESFORMATS_LANGUE);
                foreach (DocumentTelechargable document in documentsTelechargables)
                {
                    LinkLabel lnkDocument = new LinkLabel();
                    lnkDocument.AutoSize = true;
                    lnkDocument.Margin = new Padding(3, 6, 3, 3);
                    lnkDocument.Text = document.Description;
                    lnkDocument.Tag = document;
                    lnkDocument.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkDocument_LinkClicked);
                    flpAutresFormats.Controls.Add(lnkDocument);
                }
            }
        }

        /// <summary>
        /// Active ou désactive les liens vers les autres formats
        /// </summary>
        public void ActiverDesactiverExportation(bool activer)
        {
            foreach (Control control in flpAutresFormats.Controls)
            {
                if (control is LinkLabel)
                {
                    control.Enabled = activer;
                }
            }
        }

        // la hauteur du texte, à la largeur de la zone, donne la zone à faire défiler
        private void MesurerTexte()
        {
            SizeF taille;
            using (Bitmap image = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(image))
            {
                taille = HtmlRenderer.HtmlRender.Render(g, _html, 0, 0, LargeurTexte());
            }
            pnlTexte.AutoScrollMinSize = new Size(0, (int)taille.Height + 2 * MargeTexte);
            pnlTexte.Invalidate();
        }

        // largeur disponible pour le texte, sans la barre de défilement
        private int LargeurTexte()
        {
            return System.Math.Max(1, pnlTexte.ClientSize.Width - 2 * MargeTexte - SystemInformation.VerticalScrollBarWidth);
        }

        // méthode pour dessiner le texte à la position de défilement
        private void pnlTexte_Paint(object sender, PaintEventArgs e)
        {
            HtmlRenderer.HtmlRender.Render(e.Graphics, _html, pnlTexte.AutoScrollPosition.X + MargeTexte, pnlTexte.AutoScrollPosition.Y + MargeTexte, LargeurTexte());
        }

        // méthode pour le redimensionnement de la zone du texte
        private void pnlTexte_Resize(object sender, System.EventArgs e)
        {
            MesurerTexte();
        }

        // méthode pour un lien d'autre format
        private void lnkDocument_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DocumentTelechargable document = (DocumentTelechargable)((LinkLabel)sender).Tag;
            AideRedaction.AfficherTIAutreFormat(this, DocumentCode, document.Code);
        }

        // méthode pour la fermeture : AideRedaction oublie le formulaire
        private void frmVoirTexteIntegral_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DisposerForme != null)
            {
                DisposerForme(DocumentCode);
            }
        }

        #region Windows Form Designer generated code

        // méthode utilisée par le designer pour InitializeComponent
        private void InitializeComponent()
        {
            this.lblTitre = new System.Windows.Forms.Label();
            this.pnlTexte = new System.Windows.Forms.Panel();
            this.flpAutresFormats = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAutresFormats = new System.Windows.Forms.Label();
            this.flpAutresFormats.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.AutoEllipsis = true;
            this.lblTitre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.lblTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitre.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitre.ForeColor = System.Drawing.Color.White;
            this.lblTitre.Location = new System.Drawing.Point(0, 0);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblTitre.Size = new System.Drawing.Size(784, 40);
            this.lblTitre.TabIndex = 0;
            this.lblTitre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTexte
            // 
            this.pnlTexte.AutoScroll = true;
            this.pnlTexte.BackColor = System.Drawing.Color.White;
            this.pnlTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTexte.Location = new System.Drawing.Point(0, 40);
            this.pnlTexte.Name = "pnlTexte";
            this.pnlTexte.Size = new System.Drawing.Size(784, 485);
            this.pnlTexte.TabIndex = 1;
            this.pnlTexte.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTexte_Paint);
            this.pnlTexte.Resize += new System.EventHandler(this.pnlTexte_Resize);
            // 
            // flpAutresFormats
            // 
            this.flpAutresFormats.Controls.Add(this.lblAutresFormats);
            this.flpAutresFormats.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpAutresFormats.Location = new System.Drawing.Point(0, 525);
            this.flpAutresFormats.Name = "flpAutresFormats";
            this.flpAutresFormats.Padding = new System.Windows.Forms.Padding(5);
            this.flpAutresFormats.Size = new System.Drawing.Size(784, 36);
            this.flpAutresFormats.TabIndex = 2;
            this.flpAutresFormats.Visible = false;
            // 
            // lblAutresFormats
            // 
            this.lblAutresFormats.AutoSize = true;
            this.lblAutresFormats.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutresFormats.Location = new System.Drawing.Point(8, 11);
            this.lblAutresFormats.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblAutresFormats.Name = "lblAutresFormats";
            this.lblAutresFormats.Size = new System.Drawing.Size(0, 14);
            this.lblAutresFormats.TabIndex = 0;
            // 
            // frmVoirTexteIntegral
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlTexte);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.flpAutresFormats);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "frmVoirTexteIntegral";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Texte intégral";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVoirTexteIntegral_FormClosed);
            this.flpAutresFormats.ResumeLayout(false);
            this.flpAutresFormats.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
