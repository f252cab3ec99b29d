namespace PluginWord
{
    internal partial class ADXWordTaskPane1
    {
        #region Windows Form Designer generated code

        // Disposition du volet (horizontal, 1024 de large) :
        //  - en haut (toujours visible, même replié) : le bandeau du menu (panel1), le message
        //    opérationnel et la ligne de recherche (boîte, aide, logo animé, sources) ;
        //  - en dessous : la liste des résultats à gauche, et à droite les normes en onglets, les
        //    références à cocher, l'aperçu de la référence et le bouton Insérer.
        // Tout est ancré en haut : replié (146 de haut), le volet coupe simplement le bas, et la
        // partie basse tient dans la zone cliente d'une fenêtre outil de 421 de haut.
        // Les contrôles que WinformHelpers.ChangeEnabled laisse actifs pendant une recherche
        // (tableLayoutPanel1, TxtKeepFocus, txtMessageOperationnel, txtMessageOperationnelImage,
        // lsvReferences, panel4) sont placés directement sur le volet, jamais dans un conteneur
        // que la recherche désactive.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblNomUsager = new System.Windows.Forms.Label();
            this.tableLayoutPanelMenu = new System.Windows.Forms.TableLayoutPanel();
            this.lnkAide = new System.Windows.Forms.LinkLabel();
            this.linkConfiguration = new System.Windows.Forms.LinkLabel();
            this.lnkCommentaires = new System.Windows.Forms.LinkLabel();
            this.lnkNousJoindre = new System.Windows.Forms.LinkLabel();
            this.linkQuitter = new System.Windows.Forms.LinkLabel();
            this.txtMessageOperationnelImage = new System.Windows.Forms.Label();
            this.txtMessageOperationnel = new System.Windows.Forms.Label();
            this.pic_box_up = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtChaineRecherche = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.btnAideBoiteRecherche = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picLogoAnime = new System.Windows.Forms.PictureBox();
            this.tlpSources = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSourceJuris = new MaterialSkin.Controls.MaterialRadioButton();
            this.rdoSourceLegis = new MaterialSkin.Controls.MaterialRadioButton();
            this.rdoSourceDoctrine = new MaterialSkin.Controls.MaterialRadioButton();
            this.lsvReferences = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Decision = new System.Windows.Forms.ColumnHeader();
            this.pnlReferences = new System.Windows.Forms.Panel();
            this.tableLayoutPanelListReferences = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpNormes = new System.Windows.Forms.TableLayoutPanel();
            this.rdoRecommande = new System.Windows.Forms.RadioButton();
            this.rdoLluelles = new System.Windows.Forms.RadioButton();
            this.rdoMcgill = new System.Windows.Forms.RadioButton();
            this.lblNormesCacherBorder = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAvertissement1 = new System.Windows.Forms.Button();
            this.lblInfoReference = new System.Windows.Forms.Label();
            this.btnAideCheckboxReference = new System.Windows.Forms.Button();
            this.lsvSelection = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblReferenceFinale = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.butInserer = new System.Windows.Forms.Button();
            this.txtKeepFocus = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ttAide = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.timerAutocomplete = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box_up)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAnime)).BeginInit();
            this.tlpSources.SuspendLayout();
            this.pnlReferences.SuspendLayout();
            this.tableLayoutPanelListReferences.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tlpNormes.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblNomUsager);
            this.panel1.Controls.Add(this.tableLayoutPanelMenu);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 32);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblNomUsager
            // 
            this.lblNomUsager.AutoSize = true;
            this.lblNomUsager.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomUsager.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lblNomUsager.Location = new System.Drawing.Point(40, 9);
            this.lblNomUsager.Name = "lblNomUsager";
            this.lblNomUsager.Size = new System.Drawing.Size(0, 14);
            this.lblNomUsager.TabIndex = 1;
            // 
            // tableLayoutPanelMenu
            // 
            this.tableLayoutPanelMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelMenu.ColumnCount = 5;
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMenu.Controls.Add(this.lnkAide, 0, 0);
            this.tableLayoutPanelMenu.Controls.Add(this.linkConfiguration, 1, 0);
            this.tableLayoutPanelMenu.Controls.Add(this.lnkCommentaires, 2, 0);
            this.tableLayoutPanelMenu.Controls.Add(this.lnkNousJoindre, 3, 0);
            this.tableLayoutPanelMenu.Controls.Add(this.linkQuitter, 4, 0);
            this.tableLayoutPanelMenu.Location = new System.Drawing.Point(496, 2);
            this.tableLayoutPanelMenu.Name = "tableLayoutPanelMenu";
            this.tableLayoutPanelMenu.RowCount = 1;
            this.tableLayoutPanelMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMenu.Size = new System.Drawing.Size(520, 28);
            this.tableLayoutPanelMenu.TabIndex = 2;
            // 
            // lnkAide
            // 
            this.lnkAide.ActiveLinkColor = System.Drawing.Color.White;
            this.lnkAide.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkAide.AutoSize = true;
            this.lnkAide.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkAide.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkAide.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkAide.LinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkAide.Location = new System.Drawing.Point(34, 6);
            this.lnkAide.Name = "lnkAide";
            this.lnkAide.Size = new System.Drawing.Size(35, 16);
            this.lnkAide.TabIndex = 0;
            this.lnkAide.TabStop = true;
            this.lnkAide.Text = "Aide";
            this.lnkAide.VisitedLinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkAide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAide_LinkClicked);
            this.lnkAide.MouseLeave += new System.EventHandler(this.linkColor_MouseLeave);
            this.lnkAide.MouseHover += new System.EventHandler(this.linkColor_MouseHover);
            // 
            // linkConfiguration
            // 
            this.linkConfiguration.ActiveLinkColor = System.Drawing.Color.White;
            this.linkConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkConfiguration.AutoSize = true;
            this.linkConfiguration.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkConfiguration.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkConfiguration.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkConfiguration.LinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkConfiguration.Location = new System.Drawing.Point(111, 6);
            this.linkConfiguration.Name = "linkConfiguration";
            this.linkConfiguration.Size = new System.Drawing.Size(89, 16);
            this.linkConfiguration.TabIndex = 1;
            this.linkConfiguration.TabStop = true;
            this.linkConfiguration.Text = "Configuration";
            this.linkConfiguration.VisitedLinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkConfiguration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConfiguration_LinkClicked);
            this.linkConfiguration.MouseLeave += new System.EventHandler(this.linkColor_MouseLeave);
            this.linkConfiguration.MouseHover += new System.EventHandler(this.linkColor_MouseHover);
            // 
            // lnkCommentaires
            // 
            this.lnkCommentaires.ActiveLinkColor = System.Drawing.Color.White;
            this.lnkCommentaires.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkCommentaires.AutoSize = true;
            this.lnkCommentaires.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkCommentaires.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkCommentaires.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkCommentaires.LinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkCommentaires.Location = new System.Drawing.Point(216, 6);
            this.lnkCommentaires.Name = "lnkCommentaires";
            this.lnkCommentaires.Size = new System.Drawing.Size(88, 16);
            this.lnkCommentaires.TabIndex = 2;
            this.lnkCommentaires.TabStop = true;
            this.lnkCommentaires.Text = "Commentaires";
            this.lnkCommentaires.VisitedLinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkCommentaires.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCommentaires_LinkClicked);
            this.lnkCommentaires.MouseLeave += new System.EventHandler(this.linkColor_MouseLeave);
            this.lnkCommentaires.MouseHover += new System.EventHandler(this.linkColor_MouseHover);
            // 
            // lnkNousJoindre
            // 
            this.lnkNousJoindre.ActiveLinkColor = System.Drawing.Color.White;
            this.lnkNousJoindre.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkNousJoindre.AutoSize = true;
            this.lnkNousJoindre.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNousJoindre.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkNousJoindre.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkNousJoindre.LinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkNousJoindre.Location = new System.Drawing.Point(323, 6);
            this.lnkNousJoindre.Name = "lnkNousJoindre";
            this.lnkNousJoindre.Size = new System.Drawing.Size(82, 16);
            this.lnkNousJoindre.TabIndex = 3;
            this.lnkNousJoindre.TabStop = true;
            this.lnkNousJoindre.Text = "Nous joindre";
            this.lnkNousJoindre.VisitedLinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.lnkNousJoindre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNousJoindre_LinkClicked);
            this.lnkNousJoindre.MouseLeave += new System.EventHandler(this.linkColor_MouseLeave);
            this.lnkNousJoindre.MouseHover += new System.EventHandler(this.linkColor_MouseHover);
            // 
            // linkQuitter
            // 
            this.linkQuitter.ActiveLinkColor = System.Drawing.Color.White;
            this.linkQuitter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkQuitter.AutoSize = true;
            this.linkQuitter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkQuitter.ForeColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkQuitter.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkQuitter.LinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkQuitter.Location = new System.Drawing.Point(443, 6);
            this.linkQuitter.Name = "linkQuitter";
            this.linkQuitter.Size = new System.Drawing.Size(50, 16);
            this.linkQuitter.TabIndex = 4;
            this.linkQuitter.TabStop = true;
            this.linkQuitter.Text = "Quitter";
            this.linkQuitter.VisitedLinkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            this.linkQuitter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkQuitter_LinkClicked);
            this.linkQuitter.MouseLeave += new System.EventHandler(this.linkColor_MouseLeave);
            this.linkQuitter.MouseHover += new System.EventHandler(this.linkColor_MouseHover);
            // 
            // txtMessageOperationnelImage
            // 
            this.txtMessageOperationnelImage.Image = global::PluginWord.Properties.Resources.img_avertissement;
            this.txtMessageOperationnelImage.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtMessageOperationnelImage.Location = new System.Drawing.Point(8, 38);
            this.txtMessageOperationnelImage.Name = "txtMessageOperationnelImage";
            this.txtMessageOperationnelImage.Size = new System.Drawing.Size(20, 20);
            this.txtMessageOperationnelImage.TabIndex = 1;
            this.txtMessageOperationnelImage.Visible = false;
            // 
            // txtMessageOperationnel
            // 
            this.txtMessageOperationnel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMessageOperationnel.AutoEllipsis = true;
            this.txtMessageOperationnel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessageOperationnel.ForeColor = System.Drawing.Color.FromArgb(206, 75, 19);
            this.txtMessageOperationnel.Location = new System.Drawing.Point(32, 38);
            this.txtMessageOperationnel.Name = "txtMessageOperationnel";
            this.txtMessageOperationnel.Size = new System.Drawing.Size(950, 20);
            this.txtMessageOperationnel.TabIndex = 2;
            this.txtMessageOperationnel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMessageOperationnel.Visible = false;
            // 
            // pic_box_up
            // 
            this.pic_box_up.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pic_box_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_box_up.Image = global::PluginWord.Properties.Resources.arrow_up_drop_circle_black_01;
            this.pic_box_up.Location = new System.Drawing.Point(992, 36);
            this.pic_box_up.Name = "pic_box_up";
            this.pic_box_up.Size = new System.Drawing.Size(24, 24);
            this.pic_box_up.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_box_up.TabIndex = 3;
            this.pic_box_up.TabStop = false;
            this.pic_box_up.Click += new System.EventHandler(this.pic_box_up_Click);
            this.pic_box_up.MouseEnter += new System.EventHandler(this.pic_box_up_MouseEnter);
            this.pic_box_up.MouseLeave += new System.EventHandler(this.pic_box_up_MouseLeave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.Controls.Add(this.txtChaineRecherche, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAideBoiteRecherche, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 64);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(330, 34);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // txtChaineRecherche
            // 
            this.txtChaineRecherche.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtChaineRecherche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChaineRecherche.Depth = 0;
            this.txtChaineRecherche.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChaineRecherche.Hint = "";
            this.txtChaineRecherche.Location = new System.Drawing.Point(0, 3);
            this.txtChaineRecherche.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtChaineRecherche.MaxLength = 100;
            this.txtChaineRecherche.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtChaineRecherche.Name = "txtChaineRecherche";
            this.txtChaineRecherche.PasswordChar = '\0';
            this.txtChaineRecherche.SelectedText = "";
            this.txtChaineRecherche.SelectionLength = 0;
            this.txtChaineRecherche.SelectionStart = 0;
            this.txtChaineRecherche.Size = new System.Drawing.Size(295, 25);
            this.txtChaineRecherche.TabIndex = 0;
            this.txtChaineRecherche.UseBaseBackColor = false;
            this.txtChaineRecherche.UseSystemPasswordChar = false;
            this.txtChaineRecherche.TextChanged += new System.EventHandler(this.txtChaineRecherche_TextChanged);
            // 
            // btnAideBoiteRecherche
            // 
            this.btnAideBoiteRecherche.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAideBoiteRecherche.BackColor = System.Drawing.Color.FromArgb(1, 124, 183);
            this.btnAideBoiteRecherche.FlatAppearance.BorderSize = 0;
            this.btnAideBoiteRecherche.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAideBoiteRecherche.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAideBoiteRecherche.ForeColor = System.Drawing.Color.White;
            this.btnAideBoiteRecherche.Location = new System.Drawing.Point(301, 4);
            this.btnAideBoiteRecherche.Margin = new System.Windows.Forms.Padding(0);
            this.btnAideBoiteRecherche.Name = "btnAideBoiteRecherche";
            this.btnAideBoiteRecherche.Size = new System.Drawing.Size(26, 26);
            this.btnAideBoiteRecherche.TabIndex = 1;
            this.btnAideBoiteRecherche.Text = "?";
            this.btnAideBoiteRecherche.UseVisualStyleBackColor = false;
            this.btnAideBoiteRecherche.Click += new System.EventHandler(this.btnAideBoiteRecherche_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.picLogoAnime, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(342, 64);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(34, 34);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // picLogoAnime
            // 
            this.picLogoAnime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogoAnime.Enabled = false;
            this.picLogoAnime.Location = new System.Drawing.Point(2, 2);
            this.picLogoAnime.Margin = new System.Windows.Forms.Padding(2);
            this.picLogoAnime.Name = "picLogoAnime";
            this.picLogoAnime.Size = new System.Drawing.Size(30, 30);
            this.picLogoAnime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogoAnime.TabIndex = 0;
            this.picLogoAnime.TabStop = false;
            this.picLogoAnime.Visible = false;
            // 
            // tlpSources
            // 
            this.tlpSources.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlpSources.ColumnCount = 4;
            this.tlpSources.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tlpSources.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpSources.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpSources.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpSources.Controls.Add(this.rdoSourceJuris, 0, 0);
            this.tlpSources.Controls.Add(this.rdoSourceLegis, 1, 0);
            this.tlpSources.Controls.Add(this.rdoSourceDoctrine, 2, 0);
            this.tlpSources.Location = new System.Drawing.Point(380, 64);
            this.tlpSources.Name = "tlpSources";
            this.tlpSources.RowCount = 1;
            this.tlpSources.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSources.Size = new System.Drawing.Size(636, 34);
            this.tlpSources.TabIndex = 6;
            // 
            // rdoSourceJuris
            // 
            this.rdoSourceJuris.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSourceJuris.AutoSize = true;
            this.rdoSourceJuris.Checked = true;
            this.rdoSourceJuris.Depth = 0;
            this.rdoSourceJuris.Font = new System.Drawing.Font("Arial", 10F);
            this.rdoSourceJuris.Location = new System.Drawing.Point(0, 5);
            this.rdoSourceJuris.Margin = new System.Windows.Forms.Padding(0);
            this.rdoSourceJuris.MouseLocation = new System.Drawing.Point(-1, -1);
            this.rdoSourceJuris.MouseState = MaterialSkin.MouseState.HOVER;
            this.rdoSourceJuris.Name = "rdoSourceJuris";
            this.rdoSourceJuris.Ripple = true;
            this.rdoSourceJuris.Size = new System.Drawing.Size(115, 24);
            this.rdoSourceJuris.TabIndex = 0;
            this.rdoSourceJuris.TabStop = true;
            this.rdoSourceJuris.Text = "Jurisprudence";
            this.rdoSourceJuris.UseVisualStyleBackColor = true;
            this.rdoSourceJuris.Click += new System.EventHandler(this.rdoSourceJuris_Click);
            // 
            // rdoSourceLegis
            // 
            this.rdoSourceLegis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSourceLegis.AutoSize = true;
            this.rdoSourceLegis.Depth = 0;
            this.rdoSourceLegis.Font = new System.Drawing.Font("Arial", 10F);
            this.rdoSourceLegis.Location = new System.Drawing.Point(155, 5);
            this.rdoSourceLegis.Margin = new System.Windows.Forms.Padding(0);
            this.rdoSourceLegis.MouseLocation = new System.Drawing.Point(-1, -1);
            this.rdoSourceLegis.MouseState = MaterialSkin.MouseState.HOVER;
            this.rdoSourceLegis.Name = "rdoSourceLegis";
            this.rdoSourceLegis.Ripple = true;
            this.rdoSourceLegis.Size = new System.Drawing.Size(100, 24);
            this.rdoSourceLegis.TabIndex = 1;
            this.rdoSourceLegis.Text = "Législation";
            this.rdoSourceLegis.UseVisualStyleBackColor = true;
            this.rdoSourceLegis.Click += new System.EventHandler(this.rdoSourceLegis_Click);
            // 
            // rdoSourceDoctrine
            // 
            this.rdoSourceDoctrine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoSourceDoctrine.AutoSize = true;
            this.rdoSourceDoctrine.Depth = 0;
            this.rdoSourceDoctrine.Font = new System.Drawing.Font("Arial", 10F);
            this.rdoSourceDoctrine.Location = new System.Drawing.Point(280, 5);
            this.rdoSourceDoctrine.Margin = new System.Windows.Forms.Padding(0);
            this.rdoSourceDoctrine.MouseLocation = new System.Drawing.Point(-1, -1);
            this.rdoSourceDoctrine.MouseState = MaterialSkin.MouseState.HOVER;
            this.rdoSourceDoctrine.Name = "rdoSourceDoctrine";
            this.rdoSourceDoctrine.Ripple = true;
            this.rdoSourceDoctrine.Size = new System.Drawing.Size(90, 24);
            this.rdoSourceDoctrine.TabIndex = 2;
            this.rdoSourceDoctrine.Text = "Doctrine";
            this.rdoSourceDoctrine.UseVisualStyleBackColor = true;
            this.rdoSourceDoctrine.Click += new System.EventHandler(this.rdoSourceDoctrine_Click);
            // 
            // lsvReferences
            // 
            this.lsvReferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lsvReferences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.Decision});
            this.lsvReferences.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvReferences.FullRowSelect = true;
            this.lsvReferences.HideSelection = false;
            this.lsvReferences.Location = new System.Drawing.Point(8, 106);
            this.lsvReferences.MultiSelect = false;
            this.lsvReferences.Name = "lsvReferences";
            this.lsvReferences.OwnerDraw = true;
            this.lsvReferences.Size = new System.Drawing.Size(500, 287);
            this.lsvReferences.TabIndex = 7;
            this.lsvReferences.UseCompatibleStateImageBehavior = false;
            this.lsvReferences.View = System.Windows.Forms.View.Details;
            this.lsvReferences.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvReferences_ColumnClick);
            this.lsvReferences.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lsvReferences_ColumnWidthChanged);
            this.lsvReferences.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lsvReferences_DrawColumnHeader);
            this.lsvReferences.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lsvReferences_DrawItem);
            this.lsvReferences.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lsvReferences_DrawSubItem);
            this.lsvReferences.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lsvReferences_KeyUpAndDown);
            this.lsvReferences.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvReferences_MouseClick);
            this.lsvReferences.MouseLeave += new System.EventHandler(this.lsvReferences_MouseLeave);
            this.lsvReferences.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lsvReferences_MouseMove);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "TI";
            this.columnHeader3.Width = 40;
            // 
            // Decision
            // 
            this.Decision.Text = "Jurisprudence";
            this.Decision.Width = 440;
            // 
            // pnlReferences
            // 
            this.pnlReferences.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlReferences.Controls.Add(this.tableLayoutPanelListReferences);
            this.pnlReferences.Location = new System.Drawing.Point(516, 106);
            this.pnlReferences.Name = "pnlReferences";
            this.pnlReferences.Size = new System.Drawing.Size(500, 187);
            this.pnlReferences.TabIndex = 8;
            // 
            // tableLayoutPanelListReferences
            // 
            this.tableLayoutPanelListReferences.ColumnCount = 1;
            this.tableLayoutPanelListReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListReferences.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanelListReferences.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanelListReferences.Controls.Add(this.lsvSelection, 0, 2);
            this.tableLayoutPanelListReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelListReferences.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelListReferences.Name = "tableLayoutPanelListReferences";
            this.tableLayoutPanelListReferences.RowCount = 3;
            this.tableLayoutPanelListReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelListReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelListReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelListReferences.Size = new System.Drawing.Size(500, 187);
            this.tableLayoutPanelListReferences.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tlpNormes, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblNormesCacherBorder, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(500, 36);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tlpNormes
            // 
            this.tlpNormes.ColumnCount = 3;
            this.tlpNormes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpNormes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpNormes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpNormes.Controls.Add(this.rdoRecommande, 0, 0);
            this.tlpNormes.Controls.Add(this.rdoLluelles, 1, 0);
            this.tlpNormes.Controls.Add(this.rdoMcgill, 2, 0);
            this.tlpNormes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNormes.Location = new System.Drawing.Point(0, 0);
            this.tlpNormes.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNormes.Name = "tlpNormes";
            this.tlpNormes.RowCount = 1;
            this.tlpNormes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNormes.Size = new System.Drawing.Size(500, 33);
            this.tlpNormes.TabIndex = 0;
            // 
            // rdoRecommande
            // 
            this.rdoRecommande.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoRecommande.BackColor = System.Drawing.Color.White;
            this.rdoRecommande.Checked = true;
            this.rdoRecommande.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoRecommande.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoRecommande.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.rdoRecommande.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoRecommande.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoRecommande.Location = new System.Drawing.Point(0, 0);
            this.rdoRecommande.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.rdoRecommande.Name = "rdoRecommande";
            this.rdoRecommande.Size = new System.Drawing.Size(164, 33);
            this.rdoRecommande.TabIndex = 0;
            this.rdoRecommande.TabStop = true;
            this.rdoRecommande.Tag = "RECO";
            this.rdoRecommande.Text = "Recommandé";
            this.rdoRecommande.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoRecommande.UseVisualStyleBackColor = false;
            this.rdoRecommande.CheckedChanged += new System.EventHandler(this.rdoNormes_CheckedChanged);
            // 
            // rdoLluelles
            // 
            this.rdoLluelles.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoLluelles.BackColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.rdoLluelles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoLluelles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoLluelles.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.rdoLluelles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoLluelles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLluelles.Location = new System.Drawing.Point(166, 0);
            this.rdoLluelles.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.rdoLluelles.Name = "rdoLluelles";
            this.rdoLluelles.Size = new System.Drawing.Size(164, 33);
            this.rdoLluelles.TabIndex = 1;
            this.rdoLluelles.Tag = "LLUELLES";
            this.rdoLluelles.Text = "Lluelles";
            this.rdoLluelles.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoLluelles.UseVisualStyleBackColor = false;
            this.rdoLluelles.CheckedChanged += new System.EventHandler(this.rdoNormes_CheckedChanged);
            // 
            // rdoMcgill
            // 
            this.rdoMcgill.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMcgill.BackColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.rdoMcgill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoMcgill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoMcgill.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.rdoMcgill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMcgill.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoMcgill.Location = new System.Drawing.Point(332, 0);
            this.rdoMcgill.Margin = new System.Windows.Forms.Padding(0);
            this.rdoMcgill.Name = "rdoMcgill";
            this.rdoMcgill.Size = new System.Drawing.Size(168, 33);
            this.rdoMcgill.TabIndex = 2;
            this.rdoMcgill.Tag = "MCGILL";
            this.rdoMcgill.Text = "McGill";
            this.rdoMcgill.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMcgill.UseVisualStyleBackColor = false;
            this.rdoMcgill.CheckedChanged += new System.EventHandler(this.rdoNormes_CheckedChanged);
            // 
            // lblNormesCacherBorder
            // 
            this.lblNormesCacherBorder.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.lblNormesCacherBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNormesCacherBorder.Location = new System.Drawing.Point(0, 33);
            this.lblNormesCacherBorder.Margin = new System.Windows.Forms.Padding(0);
            this.lblNormesCacherBorder.Name = "lblNormesCacherBorder";
            this.lblNormesCacherBorder.Size = new System.Drawing.Size(500, 3);
            this.lblNormesCacherBorder.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel5.Controls.Add(this.btnAvertissement1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblInfoReference, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnAideCheckboxReference, 2, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 36);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(500, 30);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // btnAvertissement1
            // 
            this.btnAvertissement1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAvertissement1.FlatAppearance.BorderSize = 0;
            this.btnAvertissement1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAvertissement1.Image = global::PluginWord.Properties.Resources.img_avertissement;
            this.btnAvertissement1.Location = new System.Drawing.Point(2, 4);
            this.btnAvertissement1.Margin = new System.Windows.Forms.Padding(0);
            this.btnAvertissement1.Name = "btnAvertissement1";
            this.btnAvertissement1.Size = new System.Drawing.Size(22, 22);
            this.btnAvertissement1.TabIndex = 0;
            this.btnAvertissement1.TabStop = false;
            this.btnAvertissement1.UseVisualStyleBackColor = true;
            // 
            // lblInfoReference
            // 
            this.lblInfoReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoReference.Location = new System.Drawing.Point(29, 0);
            this.lblInfoReference.Name = "lblInfoReference";
            this.lblInfoReference.Size = new System.Drawing.Size(436, 30);
            this.lblInfoReference.TabIndex = 1;
            this.lblInfoReference.Text = "Cochez les éléments à inclure dans la référence :";
            this.lblInfoReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAideCheckboxReference
            // 
            this.btnAideCheckboxReference.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAideCheckboxReference.BackColor = System.Drawing.Color.FromArgb(1, 124, 183);
            this.btnAideCheckboxReference.FlatAppearance.BorderSize = 0;
            this.btnAideCheckboxReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAideCheckboxReference.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAideCheckboxReference.ForeColor = System.Drawing.Color.White;
            this.btnAideCheckboxReference.Location = new System.Drawing.Point(471, 2);
            this.btnAideCheckboxReference.Margin = new System.Windows.Forms.Padding(0);
            this.btnAideCheckboxReference.Name = "btnAideCheckboxReference";
            this.btnAideCheckboxReference.Size = new System.Drawing.Size(26, 26);
            this.btnAideCheckboxReference.TabIndex = 2;
            this.btnAideCheckboxReference.Text = "?";
            this.btnAideCheckboxReference.UseVisualStyleBackColor = false;
            this.btnAideCheckboxReference.Click += new System.EventHandler(this.btnAideCheckboxReference_Click);
            // 
            // lsvSelection
            // 
            this.lsvSelection.CheckBoxes = true;
            this.lsvSelection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lsvSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvSelection.FullRowSelect = true;
            this.lsvSelection.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvSelection.Location = new System.Drawing.Point(0, 66);
            this.lsvSelection.Margin = new System.Windows.Forms.Padding(0);
            this.lsvSelection.MultiSelect = false;
            this.lsvSelection.Name = "lsvSelection";
            this.lsvSelection.OwnerDraw = true;
            this.lsvSelection.Size = new System.Drawing.Size(500, 121);
            this.lsvSelection.TabIndex = 2;
            this.lsvSelection.UseCompatibleStateImageBehavior = false;
            this.lsvSelection.View = System.Windows.Forms.View.Details;
            this.lsvSelection.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lsvSelection_DrawSubItem);
            this.lsvSelection.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvSelection_ItemChecked);
            this.lsvSelection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lsvSelection_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Texte";
            this.columnHeader2.Width = 330;
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblReferenceFinale);
            this.panel2.Location = new System.Drawing.Point(516, 297);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 50);
            this.panel2.TabIndex = 9;
            // 
            // lblReferenceFinale
            // 
            this.lblReferenceFinale.BackColor = System.Drawing.Color.White;
            this.lblReferenceFinale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReferenceFinale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferenceFinale.Location = new System.Drawing.Point(0, 0);
            this.lblReferenceFinale.Name = "lblReferenceFinale";
            this.lblReferenceFinale.Size = new System.Drawing.Size(498, 48);
            this.lblReferenceFinale.TabIndex = 0;
            this.lblReferenceFinale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panel4.Controls.Add(this.butInserer);
            this.panel4.Location = new System.Drawing.Point(516, 351);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(500, 42);
            this.panel4.TabIndex = 10;
            // 
            // butInserer
            // 
            this.butInserer.BackColor = System.Drawing.Color.FromArgb(206, 75, 19);
            this.butInserer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butInserer.FlatAppearance.BorderSize = 0;
            this.butInserer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butInserer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butInserer.ForeColor = System.Drawing.Color.White;
            this.butInserer.Location = new System.Drawing.Point(0, 0);
            this.butInserer.Name = "butInserer";
            this.butInserer.Size = new System.Drawing.Size(500, 42);
            this.butInserer.TabIndex = 0;
            this.butInserer.Text = "Insérer une référence";
            this.butInserer.UseVisualStyleBackColor = false;
            this.butInserer.Click += new System.EventHandler(this.butInserer_Click);
            this.butInserer.Paint += new System.Windows.Forms.PaintEventHandler(this.butInserer_Paint);
            // 
            // txtKeepFocus
            // 
            // Champ hors de la vue : il reçoit le focus pendant une recherche, quand les autres
            // contrôles sont désactivés.
            this.txtKeepFocus.Depth = 0;
            this.txtKeepFocus.Hint = "";
            this.txtKeepFocus.Location = new System.Drawing.Point(-200, -200);
            this.txtKeepFocus.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtKeepFocus.Name = "TxtKeepFocus";
            this.txtKeepFocus.PasswordChar = '\0';
            this.txtKeepFocus.SelectedText = "";
            this.txtKeepFocus.SelectionLength = 0;
            this.txtKeepFocus.SelectionStart = 0;
            this.txtKeepFocus.Size = new System.Drawing.Size(10, 20);
            this.txtKeepFocus.TabIndex = 11;
            this.txtKeepFocus.TabStop = false;
            this.txtKeepFocus.UseBaseBackColor = false;
            this.txtKeepFocus.UseSystemPasswordChar = false;
            // 
            // imageList1
            // 
            // Images des résultats, dans l'ordre : texte intégral, texte intégral survolé, sans
            // texte intégral.
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // timerAutocomplete
            // 
            this.timerAutocomplete.Interval = 500;
            this.timerAutocomplete.Tick += new System.EventHandler(this.timerAutocomplete_Tick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // ADXWordTaskPane1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(1024, 421);
            this.Controls.Add(this.txtKeepFocus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtMessageOperationnelImage);
            this.Controls.Add(this.txtMessageOperationnel);
            this.Controls.Add(this.pic_box_up);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tlpSources);
            this.Controls.Add(this.lsvReferences);
            this.Controls.Add(this.pnlReferences);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADXWordTaskPane1";
            this.ShowInTaskbar = false;
            this.Text = "CALVOTO";
            this.ADXBeforeTaskPaneShow += new AddinExpress.WD.ADXBeforeTaskPaneShow_EventHandler(this.ADXWordTaskPane1_ADXBeforeTaskPaneShow);
            this.ADXAfterTaskPaneShow += new AddinExpress.WD.ADXAfterTaskPaneShow_EventHandler(this.ADXWordTaskPane1_ADXAfterTaskPaneShow);
            this.ADXCloseButtonClick += new AddinExpress.WD.ADXCloseButtonClick_EventHandler(this.ADXWordTaskPane1_ADXCloseButtonClick);
            this.Deactivate += new System.EventHandler(this.ADXWordTaskPane1_Deactivate);
            this.Resize += new System.EventHandler(this.ADXWordTaskPane1_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_box_up)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAnime)).EndInit();
            this.tlpSources.ResumeLayout(false);
            this.tlpSources.PerformLayout();
            this.pnlReferences.ResumeLayout(false);
            this.tableLayoutPanelListReferences.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tlpNormes.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
