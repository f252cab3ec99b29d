/*
 * Modal help window that draws an HTML message as an image sized to its content. The constructor
 * measures the HTML on a throwaway 1×1 bitmap at a fixed 380-pixel width, then renders it at the
 * measured height. It sets the window size from that height, the label padding and the bottom
 * panel. The link is shown only when an address was passed.
 */
using PluginWord.Classes;
using System.Drawing;

namespace PluginWord
{
    /// <summary>
    /// Bulle d'aide : affiche un message (qui peut contenir du HTML simple), un lien vers une
    /// adresse quand il y en a une, et un bouton Fermer.
    /// </summary>
    internal class frmBulleAide : System.Windows.Forms.Form
    {
        // largeur du message affiché, en pixels
        private const int LargeurMessage = 380;

        // déclaration des variables
        private string _url;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlBas;
        private System.Windows.Forms.LinkLabel lnkUrl;
        private System.Windows.Forms.Button butFermer;

        // constructeur du formulaire sans adresse
        public frmBulleAide(string message) : this(message, null)
        {
        }

        // constructeur du formulaire avec adresse
        public frmBulleAide(string message, string url)
        {
            // ne pas supprimer ou déplacer InitializeComponent
            InitializeComponent();

            // Kept for the link handler, which runs after the constructor returns.
            _url = url;

            // le message est dessiné en image à sa hauteur, mesurée pour la largeur voulue
            string html = message ?? string.Empty;
            if (!html.Contains("<body"))
            {
                // Only plain fragments get the default font; a message that brings its own body
                // keeps its styling.
                html = "<body style='font: 10pt Tahoma'>" + html + "</body>";
            }
            SizeF taille;
            using (Bitmap image = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(image))
            {
                // This pass only measures: the drawing goes to a 1×1 bitmap that is then disposed,
                // and only the returned height is kept.
                taille = HtmlRenderer.HtmlRender.Render(g, html, 0, 0, LargeurMessage);
            }
            // Truncation plus 4 pixels of slack, e.g. a measured 57.8 gives 61.
            Size tailleMessage = new Size(LargeurMessage, (int)taille.Height + 4);
            // Rendered on the label's own background so the image blends into the window.
            lblMessage.Image = HtmlRenderer.HtmlRender.RenderToImage(html, tailleMessage, tailleMessage, lblMessage.BackColor);
            // Tag keeps the caller's message, not the body-wrapped HTML.
            lblMessage.Tag = message;

            // le lien n'est montré que s'il y a une adresse
            lnkUrl.Text = _url ?? string.Empty;
            lnkUrl.Visible = !string.IsNullOrEmpty(_url);

            // Width 380 + 24 padding = 404; with a height of 61 the client height is 61 + 24 + 44
            // = 129.
            ClientSize = new Size(tailleMessage.Width + lblMessage.Padding.Horizontal, tailleMessage.Height + lblMessage.Padding.Vertical + pnlBas.Height);
        }

        // méthode pour le lien
        private void lnkUrl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Clickable only while the link is visible, so _url is non-empty here.
            ProcessHelpers.ExecuterProcessus(_url);
        }

        // méthode pour bouton Fermer
        private void butFermer_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        // méthode utilisée par le designer pour InitializeComponent
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlBas = new System.Windows.Forms.Panel();
            this.lnkUrl = new System.Windows.Forms.LinkLabel();
            this.butFermer = new System.Windows.Forms.Button();
            this.pnlBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.White;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(12);
            this.lblMessage.Size = new System.Drawing.Size(404, 80);
            this.lblMessage.TabIndex = 0;
            // 
            // pnlBas
            // 
            this.pnlBas.BackColor = System.Drawing.Color.White;
            this.pnlBas.Controls.Add(this.lnkUrl);
            this.pnlBas.Controls.Add(this.butFermer);
            this.pnlBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBas.Location = new System.Drawing.Point(0, 80);
            this.pnlBas.Name = "pnlBas";
            this.pnlBas.Size = new System.Drawing.Size(404, 44);
            this.pnlBas.TabIndex = 1;
            // 
            // lnkUrl
            // 
            this.lnkUrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lnkUrl.AutoEllipsis = true;
            this.lnkUrl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkUrl.Location = new System.Drawing.Point(12, 8);
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.Size = new System.Drawing.Size(275, 29);
            this.lnkUrl.TabIndex = 1;
            this.lnkUrl.TabStop = true;
            this.lnkUrl.Text = "lnkUrl";
            this.lnkUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUrl_LinkClicked);
            // 
            // butFermer
            // 
            this.butFermer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.butFermer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(124)))), ((int)(((byte)(183)))));
            this.butFermer.FlatAppearance.BorderSize = 0;
            this.butFermer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butFermer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butFermer.ForeColor = System.Drawing.Color.White;
            this.butFermer.Location = new System.Drawing.Point(293, 8);
            this.butFermer.Name = "butFermer";
            this.butFermer.Size = new System.Drawing.Size(99, 29);
            this.butFermer.TabIndex = 0;
            this.butFermer.Text = "Fermer";
            this.butFermer.UseVisualStyleBackColor = false;
            this.butFermer.Click += new System.EventHandler(this.butFermer_Click);
            // 
            // frmBulleAide
            // 
            this.AcceptButton = this.butFermer;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.butFermer;
            this.ClientSize = new System.Drawing.Size(404, 124);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlBas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBulleAide";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALVOTO";
            this.pnlBas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
