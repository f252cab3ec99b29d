namespace PluginWord
{
    internal partial class frmAuthentification
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuthentification));
            this.butAcceder = new System.Windows.Forms.Button();
            this.butAnnuler = new System.Windows.Forms.Button();
            this.lblMessageErreur = new System.Windows.Forms.Label();
            this.lnkCodeOublie = new System.Windows.Forms.LinkLabel();
            this.lnkPasswordOublie = new System.Windows.Forms.LinkLabel();
            this.txtCodeUsager = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.txtMotDePasse = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.chkSouvenirDeMoi = new MaterialSkin.Controls.MaterialCheckBox();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.backgroundVerifieConnexion = new System.ComponentModel.BackgroundWorker();
            this.backgroundAuthentification = new System.ComponentModel.BackgroundWorker();
            this.picLogoAnime = new System.Windows.Forms.PictureBox();
            this.lnkCreerCodeAcces = new System.Windows.Forms.LinkLabel();
            this.reinitialiserPassMessage = new System.Windows.Forms.LinkLabel();
            this.gp_info = new System.Windows.Forms.Panel();
            this.lb_alert_part1 = new System.Windows.Forms.Label();
            this.lb_alert_part3 = new System.Windows.Forms.LinkLabel();
            this.lb_alert_part2 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAnime)).BeginInit();
            this.gp_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // butAcceder
            // 
            this.butAcceder.BackColor = System.Drawing.Color.FromArgb(206, 75, 19);
            this.butAcceder.FlatAppearance.BorderSize = 0;
            this.butAcceder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.butAcceder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butAcceder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.butAcceder.ForeColor = System.Drawing.Color.White;
            this.butAcceder.Location = new System.Drawing.Point(233, 210);
            this.butAcceder.Name = "butAcceder";
            this.butAcceder.Size = new System.Drawing.Size(104, 34);
            this.butAcceder.TabIndex = 6;
            this.butAcceder.Text = "Accéder";
            this.butAcceder.UseVisualStyleBackColor = false;
            this.butAcceder.Click += new System.EventHandler(this.butAcceder_Click);
            // 
            // butAnnuler
            // 
            this.butAnnuler.BackColor = System.Drawing.Color.FromArgb(1, 124, 183);
            this.butAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnnuler.FlatAppearance.BorderSize = 0;
            this.butAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butAnnuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.butAnnuler.ForeColor = System.Drawing.Color.White;
            this.butAnnuler.Location = new System.Drawing.Point(343, 210);
            this.butAnnuler.Name = "butAnnuler";
            this.butAnnuler.Size = new System.Drawing.Size(99, 34);
            this.butAnnuler.TabIndex = 5;
            this.butAnnuler.Text = "Annuler";
            this.butAnnuler.UseVisualStyleBackColor = false;
            this.butAnnuler.Click += new System.EventHandler(this.butAnnuler_Click);
            // 
            // lblMessageErreur
            // 
            this.lblMessageErreur.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageErreur.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMessageErreur.ForeColor = System.Drawing.Color.Red;
            this.lblMessageErreur.Location = new System.Drawing.Point(12, 167);
            this.lblMessageErreur.Name = "lblMessageErreur";
            this.lblMessageErreur.Size = new System.Drawing.Size(444, 42);
            this.lblMessageErreur.TabIndex = 6;
            // 
            // lnkCodeOublie
            // 
            this.lnkCodeOublie.AutoSize = true;
            this.lnkCodeOublie.BackColor = System.Drawing.Color.Transparent;
            this.lnkCodeOublie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lnkCodeOublie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkCodeOublie.Location = new System.Drawing.Point(376, 100);
            this.lnkCodeOublie.Name = "lnkCodeOublie";
            this.lnkCodeOublie.Size = new System.Drawing.Size(54, 16);
            this.lnkCodeOublie.TabIndex = 2;
            this.lnkCodeOublie.TabStop = true;
            this.lnkCodeOublie.Text = "Oublié?";
            this.lnkCodeOublie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCodeOublie_LinkClicked);
            // 
            // lnkPasswordOublie
            // 
            this.lnkPasswordOublie.AutoSize = true;
            this.lnkPasswordOublie.BackColor = System.Drawing.Color.Transparent;
            this.lnkPasswordOublie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lnkPasswordOublie.Location = new System.Drawing.Point(376, 139);
            this.lnkPasswordOublie.Name = "lnkPasswordOublie";
            this.lnkPasswordOublie.Size = new System.Drawing.Size(54, 16);
            this.lnkPasswordOublie.TabIndex = 3;
            this.lnkPasswordOublie.TabStop = true;
            this.lnkPasswordOublie.Text = "Oublié?";
            this.lnkPasswordOublie.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPasswordOublie_LinkClicked);
            // 
            // txtCodeUsager
            // 
            this.txtCodeUsager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodeUsager.Depth = 0;
            this.txtCodeUsager.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCodeUsager.Hint = "Code d'accès";
            this.txtCodeUsager.Location = new System.Drawing.Point(181, 100);
            this.txtCodeUsager.MaxLength = 40;
            this.txtCodeUsager.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtCodeUsager.Name = "txtCodeUsager";
            this.txtCodeUsager.PasswordChar = '\0';
            this.txtCodeUsager.SelectedText = "";
            this.txtCodeUsager.SelectionLength = 0;
            this.txtCodeUsager.SelectionStart = 0;
            this.txtCodeUsager.Size = new System.Drawing.Size(178, 29);
            this.txtCodeUsager.TabIndex = 7;
            this.txtCodeUsager.TabStop = false;
            this.txtCodeUsager.UseBaseBackColor = false;
            this.txtCodeUsager.UseSystemPasswordChar = false;
            // 
            // txtMotDePasse
            // 
            this.txtMotDePasse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMotDePasse.Depth = 0;
            this.txtMotDePasse.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtMotDePasse.Hint = "Mot de passe";
            this.txtMotDePasse.Location = new System.Drawing.Point(181, 135);
            this.txtMotDePasse.MaxLength = 40;
            this.txtMotDePasse.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtMotDePasse.Name = "txtMotDePasse";
            this.txtMotDePasse.PasswordChar = '\0';
            this.txtMotDePasse.SelectedText = "";
            this.txtMotDePasse.SelectionLength = 0;
            this.txtMotDePasse.SelectionStart = 0;
            this.txtMotDePasse.Size = new System.Drawing.Size(178, 29);
            this.txtMotDePasse.TabIndex = 8;
            this.txtMotDePasse.TabStop = false;
            this.txtMotDePasse.UseBaseBackColor = false;
            this.txtMotDePasse.UseSystemPasswordChar = true;
            // 
            // chkSouvenirDeMoi
            // 
            this.chkSouvenirDeMoi.AutoSize = true;
            this.chkSouvenirDeMoi.Checked = true;
            this.chkSouvenirDeMoi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSouvenirDeMoi.Depth = 0;
            this.chkSouvenirDeMoi.Font = new System.Drawing.Font("Arial", 10F);
            this.chkSouvenirDeMoi.Location = new System.Drawing.Point(181, 176);
            this.chkSouvenirDeMoi.Margin = new System.Windows.Forms.Padding(0);
            this.chkSouvenirDeMoi.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkSouvenirDeMoi.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkSouvenirDeMoi.Name = "chkSouvenirDeMoi";
            this.chkSouvenirDeMoi.Ripple = true;
            this.chkSouvenirDeMoi.Size = new System.Drawing.Size(95, 30);
            this.chkSouvenirDeMoi.TabIndex = 9;
            this.chkSouvenirDeMoi.Text = "Mémoriser";
            this.chkSouvenirDeMoi.UseVisualStyleBackColor = true;
            this.chkSouvenirDeMoi.CheckedChanged += new System.EventHandler(this.chkSouvenirDeMoi_CheckedChanged);
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Font = new System.Drawing.Font("Arial", 11F);
            this.materialLabel1.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel1.Location = new System.Drawing.Point(31, 105);
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(98, 17);
            this.materialLabel1.TabIndex = 10;
            this.materialLabel1.Text = "Code d'accès";
            // 
            // materialLabel2
            // 
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Depth = 0;
            this.materialLabel2.Font = new System.Drawing.Font("Arial", 11F);
            this.materialLabel2.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.materialLabel2.Location = new System.Drawing.Point(31, 139);
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Size = new System.Drawing.Size(95, 17);
            this.materialLabel2.TabIndex = 11;
            this.materialLabel2.Text = "Mot de passe";
            // 
            // picLogoAnime
            // 
            this.picLogoAnime.BackColor = System.Drawing.Color.White;
            this.picLogoAnime.Enabled = false;
            this.picLogoAnime.Image = ((System.Drawing.Image)(resources.GetObject("picLogoAnime.Image")));
            this.picLogoAnime.Location = new System.Drawing.Point(181, 209);
            this.picLogoAnime.Name = "picLogoAnime";
            this.picLogoAnime.Size = new System.Drawing.Size(30, 30);
            this.picLogoAnime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogoAnime.TabIndex = 38;
            this.picLogoAnime.TabStop = false;
            this.picLogoAnime.Visible = false;
            // 
            // lnkCreerCodeAcces
            // 
            this.lnkCreerCodeAcces.AutoSize = true;
            this.lnkCreerCodeAcces.BackColor = System.Drawing.Color.Transparent;
            this.lnkCreerCodeAcces.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lnkCreerCodeAcces.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkCreerCodeAcces.Location = new System.Drawing.Point(12, 280);
            this.lnkCreerCodeAcces.Name = "lnkCreerCodeAcces";
            this.lnkCreerCodeAcces.Size = new System.Drawing.Size(339, 16);
            this.lnkCreerCodeAcces.TabIndex = 39;
            this.lnkCreerCodeAcces.TabStop = true;
            this.lnkCreerCodeAcces.Text = "Vous n’avez pas de code d’accès CALVOTO ? Cliquez ici.";
            this.lnkCreerCodeAcces.Visible = false;
            this.lnkCreerCodeAcces.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreerCodeAcces_LinkClicked);
            // 
            // reinitialiserPassMessage
            // 
            this.reinitialiserPassMessage.AutoSize = true;
            this.reinitialiserPassMessage.BackColor = System.Drawing.Color.Transparent;
            this.reinitialiserPassMessage.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.reinitialiserPassMessage.LinkColor = System.Drawing.Color.Blue;
            this.reinitialiserPassMessage.Location = new System.Drawing.Point(12, 264);
            this.reinitialiserPassMessage.MaximumSize = new System.Drawing.Size(512, 50);
            this.reinitialiserPassMessage.Name = "reinitialiserPassMessage";
            this.reinitialiserPassMessage.Size = new System.Drawing.Size(99, 16);
            this.reinitialiserPassMessage.TabIndex = 40;
            this.reinitialiserPassMessage.Text = "messageLabel";
            this.reinitialiserPassMessage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMessage_LinkClicked);
            // 
            // gp_info
            // 
            this.gp_info.BackColor = System.Drawing.Color.Transparent;
            this.gp_info.Controls.Add(this.lb_alert_part1);
            this.gp_info.Controls.Add(this.lb_alert_part3);
            this.gp_info.Controls.Add(this.lb_alert_part2);
            this.gp_info.Location = new System.Drawing.Point(12, 370);
            this.gp_info.Name = "gp_info";
            this.gp_info.Size = new System.Drawing.Size(489, 58);
            this.gp_info.TabIndex = 45;
            // 
            // lb_alert_part1
            // 
            this.lb_alert_part1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lb_alert_part1.AutoSize = true;
            this.lb_alert_part1.BackColor = System.Drawing.Color.Transparent;
            this.lb_alert_part1.Location = new System.Drawing.Point(3, 5);
            this.lb_alert_part1.MaximumSize = new System.Drawing.Size(489, 149);
            this.lb_alert_part1.Name = "lb_alert_part1";
            this.lb_alert_part1.Size = new System.Drawing.Size(89, 16);
            this.lb_alert_part1.TabIndex = 44;
            this.lb_alert_part1.Text = "lb_alert_part1";
            this.lb_alert_part1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_alert_part3
            // 
            this.lb_alert_part3.AutoEllipsis = true;
            this.lb_alert_part3.AutoSize = true;
            this.lb_alert_part3.BackColor = System.Drawing.Color.Transparent;
            this.lb_alert_part3.Location = new System.Drawing.Point(3, 39);
            this.lb_alert_part3.MaximumSize = new System.Drawing.Size(400, 149);
            this.lb_alert_part3.Name = "lb_alert_part3";
            this.lb_alert_part3.Size = new System.Drawing.Size(320, 16);
            this.lb_alert_part3.TabIndex = 46;
            this.lb_alert_part3.TabStop = true;
            this.lb_alert_part3.Text = "ou vous abonner à l'aide de notre catalogue en ligne";
            this.lb_alert_part3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_alert_part3.Click += new System.EventHandler(this.lb_alert_part3_Click);
            // 
            // lb_alert_part2
            // 
            this.lb_alert_part2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lb_alert_part2.AutoSize = true;
            this.lb_alert_part2.BackColor = System.Drawing.Color.Transparent;
            this.lb_alert_part2.Location = new System.Drawing.Point(3, 22);
            this.lb_alert_part2.MaximumSize = new System.Drawing.Size(480, 149);
            this.lb_alert_part2.Name = "lb_alert_part2";
            this.lb_alert_part2.Size = new System.Drawing.Size(343, 16);
            this.lb_alert_part2.TabIndex = 45;
            this.lb_alert_part2.TabStop = true;
            this.lb_alert_part2.Text = "Veuillez communiquer avec nos conseillers à la clientèle";
            this.lb_alert_part2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_alert_part2.Click += new System.EventHandler(this.lb_alert_part2_Click);
            // 
            // frmAuthentification
            // 
            this.AcceptButton = this.butAcceder;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butAnnuler;
            this.ClientSize = new System.Drawing.Size(504, 440);
            this.Controls.Add(this.gp_info);
            this.Controls.Add(this.reinitialiserPassMessage);
            this.Controls.Add(this.lnkCreerCodeAcces);
            this.Controls.Add(this.picLogoAnime);
            this.Controls.Add(this.materialLabel2);
            this.Controls.Add(this.materialLabel1);
            this.Controls.Add(this.chkSouvenirDeMoi);
            this.Controls.Add(this.txtMotDePasse);
            this.Controls.Add(this.txtCodeUsager);
            this.Controls.Add(this.lnkPasswordOublie);
            this.Controls.Add(this.lnkCodeOublie);
            this.Controls.Add(this.lblMessageErreur);
            this.Controls.Add(this.butAnnuler);
            this.Controls.Add(this.butAcceder);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuthentification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connexion";
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAnime)).EndInit();
            this.gp_info.ResumeLayout(false);
            this.gp_info.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button butAcceder;
        private System.Windows.Forms.Button butAnnuler;
        private System.Windows.Forms.Label lblMessageErreur;
        private System.Windows.Forms.LinkLabel lnkCodeOublie;
        private System.Windows.Forms.LinkLabel lnkPasswordOublie;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtCodeUsager;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtMotDePasse;
        private MaterialSkin.Controls.MaterialCheckBox chkSouvenirDeMoi;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private System.ComponentModel.BackgroundWorker backgroundVerifieConnexion;
        private System.ComponentModel.BackgroundWorker backgroundAuthentification;
        private System.Windows.Forms.PictureBox picLogoAnime;
        private System.Windows.Forms.LinkLabel lnkCreerCodeAcces;
        private System.Windows.Forms.LinkLabel reinitialiserPassMessage;
        private System.Windows.Forms.Panel gp_info;
        private System.Windows.Forms.Label lb_alert_part1;
        private System.Windows.Forms.LinkLabel lb_alert_part3;
        private System.Windows.Forms.LinkLabel lb_alert_part2;
    }
}
