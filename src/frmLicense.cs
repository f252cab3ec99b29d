/*
 * Modal licence-acceptance window. Its constructor builds the link text from a help message by
 * putting the licence address where a separator stands, and makes only that address clickable. The
 * Accepter button follows the checkbox. Only its click sets LicenceAcceptee before closing;
 * Refuser, Escape and any other close leave it false.
 */
using PluginWord.Business;
using PluginWord.Classes;

namespace PluginWord
{
    /// <summary>
    /// Licence d'utilisation : montre le texte d'acceptation avec le lien vers la licence. Le
    /// bouton Accepter n'est actif que si la case est cochée ; toute autre fermeture laisse la
    /// licence non acceptée.
    /// </summary>
    internal class frmLicense : System.Windows.Forms.Form
    {
        // déclaration des variables
        private string _urlLicence;
        private System.Windows.Forms.Panel pnlTexte;
        private System.Windows.Forms.LinkLabel lnkLicence;
        private System.Windows.Forms.Panel pnlBas;
        private MaterialSkin.Controls.MaterialCheckBox chkAccepter;
        private System.Windows.Forms.Button butAccepter;
        private System.Windows.Forms.Button butRefuser;

        /// <summary>
        /// Vrai seulement si l'usager a cliqué sur Accepter
        /// </summary>
        public bool LicenceAcceptee { get; private set; }

        // constructeur du formulaire
        public frmLicense(string urlLicence)
        {
            // ne pas supprimer ou déplacer InitializeComponent
            InitializeComponent();

            // Null becomes empty so Replace and Length below never fail; an empty address gives a
            // zero-length link.
            _urlLicence = urlLicence ?? string.Empty;

            // le séparateur du message marque la place de l'adresse de la licence, qui devient le lien
            string message = StringHelpers.StripTagsCharArray(AideRedaction.ObtenirMessage(Aide.CODE_ECRANCLICENCE_MESSAGEACCEPTATIONLICENCE), true);
            // Because the separator is replaced by the address, the separator's index is also
            // where the address starts in the final text.
            int position = message.IndexOf(Aide.LICENCE_UTILISATION_SEPARATEUR);
            if (position < 0)
            {
                // sans séparateur, l'adresse est ajoutée à la fin
                message = message + " " + Aide.LICENCE_UTILISATION_SEPARATEUR;
                // After appending, the index is the old length plus one, e.g. 40 characters gives
                // 41.
                position = message.IndexOf(Aide.LICENCE_UTILISATION_SEPARATEUR);
            }
            // Replace swaps every occurrence, but the link area covers only the first.
            lnkLicence.Text = message.Replace(Aide.LICENCE_UTILISATION_SEPARATEUR, _urlLicence);
            // The link spans exactly the address characters starting where the separator was.
            lnkLicence.LinkArea = new System.Windows.Forms.LinkArea(position, _urlLicence.Length);

            chkAccepter.Text = StringHelpers.StripTagsCharArray(AideRedaction.ObtenirMessage(Aide.CODE_ECRANCLICENCE_MESSAGEACCEPTATIONLICENCECHOIX), true);
            // Matches the checkbox's starting state, so the button is never enabled before the box
            // is ticked.
            butAccepter.Enabled = chkAccepter.Checked;
        }

        // méthode pour le lien de la licence
        private void lnkLicence_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ProcessHelpers.ExecuterProcessus(_urlLicence);
        }

        // méthode pour la case d'acceptation
        private void chkAccepter_CheckedChanged(object sender, System.EventArgs e)
        {
            butAccepter.Enabled = chkAccepter.Checked;
        }

        // méthode pour bouton Accepter
        private void butAccepter_Click(object sender, System.EventArgs e)
        {
            // Set before Close so the flag is already true when the closed form is read.
            LicenceAcceptee = true;
            Close();
        }

        // méthode pour bouton Refuser
        private void butRefuser_Click(object sender, System.EventArgs e)
        {
            // Also runs on Escape, since this button is the form's CancelButton; LicenceAcceptee
            // stays false.
            Close();
        }

        #region Windows Form Designer generated code

        // méthode utilisée par le designer pour InitializeComponent
        private void InitializeComponent()
        {
            this.pnlTexte = new System.Windows.Forms.Panel();
            this.lnkLicence = new System.Windows.Forms.LinkLabel();
            this.pnlBas = new System.Windows.Forms.Panel();
            this.chkAccepter = new MaterialSkin.Controls.MaterialCheckBox();
            this.butAccepter = new System.Windows.Forms.Button();
            this.butRefuser = new System.Windows.Forms.Button();
            this.pnlTexte.SuspendLayout();
            this.pnlBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTexte
            // 
            this.pnlTexte.Controls.Add(this.lnkLicence);
            this.pnlTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTexte.Location = new System.Drawing.Point(0, 0);
            this.pnlTexte.Name = "pnlTexte";
            this.pnlTexte.Padding = new System.Windows.Forms.Padding(12);
            this.pnlTexte.Size = new System.Drawing.Size(560, 220);
            this.pnlTexte.TabIndex = 0;
            // 
            // lnkLicence
            // 
            this.lnkLicence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkLicence.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLicence.Location = new System.Drawing.Point(12, 12);
            this.lnkLicence.Name = "lnkLicence";
            this.lnkLicence.Size = new System.Drawing.Size(536, 196);
            this.lnkLicence.TabIndex = 0;
            this.lnkLicence.TabStop = true;
            this.lnkLicence.Text = "lnkLicence";
            this.lnkLicence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLicence_LinkClicked);
            // 
            // pnlBas
            // 
            this.pnlBas.Controls.Add(this.chkAccepter);
            this.pnlBas.Controls.Add(this.butAccepter);
            this.pnlBas.Controls.Add(this.butRefuser);
            this.pnlBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBas.Location = new System.Drawing.Point(0, 220);
            this.pnlBas.Name = "pnlBas";
            this.pnlBas.Size = new System.Drawing.Size(560, 84);
            this.pnlBas.TabIndex = 1;
            // 
            // chkAccepter
            // 
            this.chkAccepter.AutoSize = true;
            this.chkAccepter.Depth = 0;
            this.chkAccepter.Font = new System.Drawing.Font("Arial", 10F);
            this.chkAccepter.Location = new System.Drawing.Point(12, 4);
            this.chkAccepter.Margin = new System.Windows.Forms.Padding(0);
            this.chkAccepter.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkAccepter.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkAccepter.Name = "chkAccepter";
            this.chkAccepter.Ripple = true;
            this.chkAccepter.Size = new System.Drawing.Size(95, 30);
            this.chkAccepter.TabIndex = 1;
            this.chkAccepter.Text = "J'accepte";
            this.chkAccepter.UseVisualStyleBackColor = true;
            this.chkAccepter.CheckedChanged += new System.EventHandler(this.chkAccepter_CheckedChanged);
            // 
            // butAccepter
            // 
            this.butAccepter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butAccepter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(75)))), ((int)(((byte)(19)))));
            this.butAccepter.Enabled = false;
            this.butAccepter.FlatAppearance.BorderSize = 0;
            this.butAccepter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butAccepter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAccepter.ForeColor = System.Drawing.Color.White;
            this.butAccepter.Location = new System.Drawing.Point(344, 44);
            this.butAccepter.Name = "butAccepter";
            this.butAccepter.Size = new System.Drawing.Size(99, 29);
            this.butAccepter.TabIndex = 2;
            this.butAccepter.Text = "Accepter";
            this.butAccepter.UseVisualStyleBackColor = false;
            this.butAccepter.Click += new System.EventHandler(this.butAccepter_Click);
            // 
            // butRefuser
            // 
            this.butRefuser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.butRefuser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(124)))), ((int)(((byte)(183)))));
            this.butRefuser.FlatAppearance.BorderSize = 0;
            this.butRefuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butRefuser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRefuser.ForeColor = System.Drawing.Color.White;
            this.butRefuser.Location = new System.Drawing.Point(449, 44);
            this.butRefuser.Name = "butRefuser";
            this.butRefuser.Size = new System.Drawing.Size(99, 29);
            this.butRefuser.TabIndex = 3;
            this.butRefuser.Text = "Refuser";
            this.butRefuser.UseVisualStyleBackColor = false;
            this.butRefuser.Click += new System.EventHandler(this.butRefuser_Click);
            // 
            // frmLicense
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.butRefuser;
            this.ClientSize = new System.Drawing.Size(560, 304);
            this.Controls.Add(this.pnlTexte);
            this.Controls.Add(this.pnlBas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence d'utilisation";
            this.pnlTexte.ResumeLayout(false);
            this.pnlBas.ResumeLayout(false);
            this.pnlBas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
