/*
 * Runs a settings form for the Word plugin with three tabs: one radio pair for whether part names
 * get points, two radio triples for how a separator is italicized and punctuated, and a text box
 * of system details. The constructor renders HTML sample images into the labels and then checks
 * one radio in each group from values read through RegistryHelpers. On OK, the chosen Tags are
 * logged through AideRedaction and written back under the same three registry names. Cancel only
 * closes the form. The two Obtenir methods map each separator group to its checked radio, and the
 * OK handler uses them for both logging and saving.
 */
using MaterialSkin.Controls;

namespace PluginWord
{
    /// <summary>
    /// Inherits MaterialForm for MaterialSkin styling; InitializeComponent builds every control and
    /// must run before anything else touches them.
    /// </summary>
    internal class frmConfiguration : MaterialForm
    {
        // déclaration des variables
        private string _codeFormatMcGillPoints;
        private string _codeFormatSeparateurItalique;
        private string _codeFormatSeparateurPoint;
        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button butAnnuler;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// radioFormat1 and radioFormat2 share groupBox1, so checking one unchecks the other; their
        /// designer Tags "Avec point" and "Sans Point" are the values that get logged.
        /// </summary>
        private MaterialSkin.Controls.MaterialRadioButton radioFormat2;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat1;
        private System.Windows.Forms.Label lblFormat1;
        private System.Windows.Forms.Label lblFormat2;
        private System.Windows.Forms.Label lblFormat4;
        private System.Windows.Forms.Label lblFormat3;
        /// <summary>
        /// radioFormat3 to 5 share groupBox3 and form the italic choice; radioFormat6 to 8 share
        /// groupBox2 and form the point choice, so each group keeps its own single selection.
        /// </summary>
        private MaterialSkin.Controls.MaterialRadioButton radioFormat4;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtInfosSystem;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat6;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat7;
        private System.Windows.Forms.Label lblFormat7;
        private System.Windows.Forms.Label lblFormat6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat5;
        private System.Windows.Forms.Label lblFormat5;
        private MaterialSkin.Controls.MaterialRadioButton radioFormat8;
        private System.Windows.Forms.Label lblFormat8;

        // constructeur du formulaire
        public frmConfiguration(Word.Application wordApplication, string codeFormatMcGillPoints)
        {
            // ne pas supprimer ou déplacer InitializeComponent
            InitializeComponent();

            // transfert des paramètres d'entrée dans les variables de la classe
            _codeFormatMcGillPoints = codeFormatMcGillPoints;

            // vider les champs d'exemple
            lblFormat1.Text = "";
            lblFormat2.Text = "";
            lblFormat3.Text = "";
            lblFormat4.Text = "";
            lblFormat5.Text = "";
            lblFormat6.Text = "";
            lblFormat7.Text = "";
            lblFormat8.Text = "";

            // définir les images aux champs d'exemple des options de mise en forme numérotation
            lblFormat1.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION1"), new System.Drawing.Size(lblFormat1.Width, lblFormat1.Height), new System.Drawing.Size(lblFormat1.Width, lblFormat1.Height), lblFormat1.BackColor, null, null, null);
            // Each label gets the HTML message for its "OACOPTIONn" key, rendered to a bitmap
            // whose minimum and maximum size both equal the label's size and whose background is
            // the label's color; the Text was cleared above so only the image shows.
            lblFormat2.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION2"), new System.Drawing.Size(lblFormat2.Width, lblFormat2.Height), new System.Drawing.Size(lblFormat2.Width, lblFormat2.Height), lblFormat2.BackColor, null, null, null);
            lblFormat3.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION3"), new System.Drawing.Size(lblFormat3.Width, lblFormat3.Height), new System.Drawing.Size(lblFormat3.Width, lblFormat3.Height), lblFormat3.BackColor, null, null, null);
            lblFormat4.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION4"), new System.Drawing.Size(lblFormat4.Width, lblFormat4.Height), new System.Drawing.Size(lblFormat4.Width, lblFormat4.Height), lblFormat4.BackColor, null, null, null);
            lblFormat5.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION5"), new System.Drawing.Size(lblFormat5.Width, lblFormat5.Height), new System.Drawing.Size(lblFormat5.Width, lblFormat5.Height), lblFormat5.BackColor, null, null, null);
            lblFormat6.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION6"), new System.Drawing.Size(lblFormat6.Width, lblFormat6.Height), new System.Drawing.Size(lblFormat6.Width, lblFormat6.Height), lblFormat6.BackColor, null, null, null);
            lblFormat7.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION7"), new System.Drawing.Size(lblFormat7.Width, lblFormat7.Height), new System.Drawing.Size(lblFormat7.Width, lblFormat7.Height), lblFormat7.BackColor, null, null, null);
            lblFormat8.Image = HtmlRenderer.HtmlRender.RenderToImage(PluginWord.Business.AideRedaction.ObtenirMessage("OACOPTION8"), new System.Drawing.Size(lblFormat8.Width, lblFormat8.Height), new System.Drawing.Size(lblFormat8.Width, lblFormat8.Height), lblFormat8.BackColor, null, null, null);

            // coche le choix de format selon la valeur du registre et la valeur passée au constructeur
            if (PluginWord.Classes.RegistryHelpers.GetValue("FormatMcGillPoints") == codeFormatMcGillPoints)
            {
                // radioFormat2 is checked only when the stored value equals the code passed in;
                // e.g. with a code of "2", a stored "2" checks radioFormat2, while "1" or any
                // other value checks radioFormat1.
                radioFormat2.Checked = true;
            }
            else
            {
                radioFormat1.Checked = true;
            }

            // définir la donnée complémentaire des RadioSeparateur
            radioFormat3.Tag = "Respecter italique norme choisie";
            // These run after InitializeComponent and replace the designer Tags of the six
            // separator radios; they must match the registry comparisons below exactly, because
            // butOK_Click stores these same Tags.
            radioFormat4.Tag = "Séparateur avec italique";
            radioFormat5.Tag = "Séparateur sans italique";
            radioFormat6.Tag = "Respecter point norme choisie";
            radioFormat7.Tag = "Séparateur avec un point";
            radioFormat8.Tag = "Séparateur sans point";

            // coche le choix de format selon la valeur du registre
            var valueRegistrySeparateurItalique = PluginWord.Classes.RegistryHelpers.GetValue("FormatSeparateurItalique");
            // The == comparison is ordinal and case-sensitive, so any unmatched value, including
            // one with different accents or casing, falls through to radioFormat3.
            if (valueRegistrySeparateurItalique == "Séparateur avec italique")
            {
                radioFormat4.Checked = true;
            }
            else if (valueRegistrySeparateurItalique == "Séparateur sans italique")
            {
                radioFormat5.Checked = true;
            }
            else
            {
                radioFormat3.Checked = true;
            }

            // coche le choix de format selon la valeur du registre
            var valueRegistrySeparateurPoint = PluginWord.Classes.RegistryHelpers.GetValue("FormatSeparateurPoint");
            // Same scheme for the point group: only the two exact Tag strings select radioFormat7
            // or radioFormat8, and everything else checks radioFormat6.
            if (valueRegistrySeparateurPoint == "Séparateur avec un point")
            {
                radioFormat7.Checked = true;
            }
            else if (valueRegistrySeparateurPoint == "Séparateur sans point")
            {
                radioFormat8.Checked = true;
            }
            else
            {
                radioFormat6.Checked = true;
            }

            // Récupérer les informations sur le système
            using System.Windows.Forms.WebBrowser navigateur = new System.Windows.Forms.WebBrowser();
            // The WebBrowser exists only to read its Version, and the using declaration disposes
            // it when the constructor returns; the lines are joined with CRLF so the multiline
            // text box shows one item per line.
            txtInfosSystem.Text =
                "Windows : " + PluginWord.Classes.DiagnosticHelpers.GetOSName() + "\r\n" +
                "Office  : " + PluginWord.Classes.DiagnosticHelpers.GetOfficeName(wordApplication.Version) + "\r\n" +
                "Langue  : " + System.Globalization.CultureInfo.InstalledUICulture.DisplayName + "\r\n" +
                "IE      : " + navigateur.Version;
        }

        // méthode pour bouton Annuler
        private void butAnnuler_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved or logged here; the designer also sets this button's DialogResult
            // to Cancel and makes it the form's CancelButton, so Escape takes the same path.
            Close();
        }

        // méthode pour bouton OK
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // journaliser
            PluginWord.Business.AideRedaction.JournaliserConfiguration(this, radioFormat1.Checked ? radioFormat1.Tag.ToString() : radioFormat2.Tag.ToString(), ObtenirChoixRadioSeparateurItalique().Tag.ToString(), ObtenirChoixRadioSeparateurPoint().Tag.ToString());

            // Sauvegarder les informations dans la base de registre
            PluginWord.Classes.RegistryHelpers.SetValue("FormatMcGillPoints", radioFormat1.Checked ? "1" : _codeFormatMcGillPoints);
            // Logging happens before these writes, and the stored separator values are the radios'
            // Tag strings, so they round-trip: choosing radioFormat5 writes "Séparateur sans
            // italique", and the constructor then checks radioFormat5 next time. The points value
            // above is "1" for radioFormat1, otherwise the code given to the constructor.
            PluginWord.Classes.RegistryHelpers.SetValue("FormatSeparateurItalique", ObtenirChoixRadioSeparateurItalique().Tag.ToString());
            PluginWord.Classes.RegistryHelpers.SetValue("FormatSeparateurPoint", ObtenirChoixRadioSeparateurPoint().Tag.ToString());

            // fermer la boite
            Close();
        }

        // méthode utilitaire pour déterminer le format sélectionné
        public System.Windows.Forms.RadioButton ObtenirChoixRadioSeparateurItalique()
        {
            // Returns the first checked radio among 3, 4 and 5 in that order, and radioFormat3
            // when none is checked, so callers can read Tag without a null check.
            if (radioFormat3.Checked)
            {
                return radioFormat3;
            }
            else if (radioFormat4.Checked)
            {
                return radioFormat4;
            }
            else if (radioFormat5.Checked)
            {
                return radioFormat5;
            }
            else
            {
                return radioFormat3;
            }
        }

        // méthode utilitaire pour déterminer le format sélectionné
        public System.Windows.Forms.RadioButton ObtenirChoixRadioSeparateurPoint()
        {
            // Same order and fallback for the point group, with radioFormat6 as the default.
            if (radioFormat6.Checked)
            {
                return radioFormat6;
            }
            else if (radioFormat7.Checked)
            {
                return radioFormat7;
            }
            else if (radioFormat8.Checked)
            {
                return radioFormat8;
            }
            else
            {
                return radioFormat6;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal and only when it exists;
            // base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // méthode utilisée par le designer pour InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginWord.frmConfiguration));
            this.butAnnuler = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblFormat2 = new System.Windows.Forms.Label();
            this.lblFormat1 = new System.Windows.Forms.Label();
            this.radioFormat2 = new MaterialSkin.Controls.MaterialRadioButton();
            this.radioFormat1 = new MaterialSkin.Controls.MaterialRadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioFormat5 = new MaterialSkin.Controls.MaterialRadioButton();
            this.lblFormat5 = new System.Windows.Forms.Label();
            this.lblFormat3 = new System.Windows.Forms.Label();
            this.radioFormat3 = new MaterialSkin.Controls.MaterialRadioButton();
            this.lblFormat4 = new System.Windows.Forms.Label();
            this.radioFormat4 = new MaterialSkin.Controls.MaterialRadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioFormat8 = new MaterialSkin.Controls.MaterialRadioButton();
            this.lblFormat8 = new System.Windows.Forms.Label();
            this.lblFormat6 = new System.Windows.Forms.Label();
            this.radioFormat6 = new MaterialSkin.Controls.MaterialRadioButton();
            this.lblFormat7 = new System.Windows.Forms.Label();
            this.radioFormat7 = new MaterialSkin.Controls.MaterialRadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtInfosSystem = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // butAnnuler
            // 
            this.butAnnuler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(124)))), ((int)(((byte)(183)))));
            this.butAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butAnnuler.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.butAnnuler.FlatAppearance.BorderSize = 0;
            this.butAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butAnnuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butAnnuler.ForeColor = System.Drawing.Color.White;
            this.butAnnuler.Location = new System.Drawing.Point(480, 398);
            this.butAnnuler.Name = "butAnnuler";
            this.butAnnuler.Size = new System.Drawing.Size(99, 29);
            this.butAnnuler.TabIndex = 7;
            this.butAnnuler.Text = "Annuler";
            this.butAnnuler.UseVisualStyleBackColor = false;
            this.butAnnuler.Click += new System.EventHandler(this.butAnnuler_Click);
            // 
            // butOK
            // 
            this.butOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(75)))), ((int)(((byte)(19)))));
            this.butOK.FlatAppearance.BorderSize = 0;
            this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butOK.ForeColor = System.Drawing.Color.White;
            this.butOK.Location = new System.Drawing.Point(375, 398);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(99, 29);
            this.butOK.TabIndex = 6;
            this.butOK.Text = "Ok";
            this.butOK.UseVisualStyleBackColor = false;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.lblFormat2);
            this.groupBox1.Controls.Add(this.lblFormat1);
            this.groupBox1.Controls.Add(this.radioFormat2);
            this.groupBox1.Controls.Add(this.radioFormat1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(537, 266);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Afficher ou non les points dans les noms des parties avec la norme McGill :";
            // 
            // lblFormat2
            // 
            this.lblFormat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat2.Location = new System.Drawing.Point(41, 105);
            this.lblFormat2.Name = "lblFormat2";
            this.lblFormat2.Size = new System.Drawing.Size(430, 23);
            this.lblFormat2.TabIndex = 7;
            this.lblFormat2.Tag = "";
            this.lblFormat2.Text = "lblFormat2";
            // 
            // lblFormat1
            // 
            this.lblFormat1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat1.Location = new System.Drawing.Point(41, 59);
            this.lblFormat1.Name = "lblFormat1";
            this.lblFormat1.Size = new System.Drawing.Size(430, 23);
            this.lblFormat1.TabIndex = 6;
            this.lblFormat1.Tag = "";
            this.lblFormat1.Text = "lblFormat1";
            // 
            // radioFormat2
            // 
            this.radioFormat2.AutoSize = true;
            this.radioFormat2.Depth = 0;
            this.radioFormat2.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat2.Location = new System.Drawing.Point(7, 98);
            this.radioFormat2.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat2.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat2.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat2.Name = "radioFormat2";
            this.radioFormat2.Ripple = true;
            this.radioFormat2.Size = new System.Drawing.Size(25, 30);
            this.radioFormat2.TabIndex = 5;
            this.radioFormat2.TabStop = true;
            this.radioFormat2.Tag = "Sans Point";
            this.radioFormat2.UseVisualStyleBackColor = true;
            // 
            // radioFormat1
            // 
            this.radioFormat1.AutoSize = true;
            this.radioFormat1.Depth = 0;
            this.radioFormat1.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat1.Location = new System.Drawing.Point(7, 52);
            this.radioFormat1.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat1.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat1.Name = "radioFormat1";
            this.radioFormat1.Ripple = true;
            this.radioFormat1.Size = new System.Drawing.Size(25, 30);
            this.radioFormat1.TabIndex = 4;
            this.radioFormat1.TabStop = true;
            this.radioFormat1.Tag = "Avec point";
            this.radioFormat1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.tabControl1.Location = new System.Drawing.Point(12, 76);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(567, 316);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(559, 286);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Préférence nom des parties";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(559, 286);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Préférence séparateur";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioFormat5);
            this.groupBox3.Controls.Add(this.lblFormat5);
            this.groupBox3.Controls.Add(this.lblFormat3);
            this.groupBox3.Controls.Add(this.radioFormat3);
            this.groupBox3.Controls.Add(this.lblFormat4);
            this.groupBox3.Controls.Add(this.radioFormat4);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(537, 130);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Afficher le séparateur en italique :";
            // 
            // radioFormat5
            // 
            this.radioFormat5.AutoSize = true;
            this.radioFormat5.Depth = 0;
            this.radioFormat5.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat5.Location = new System.Drawing.Point(7, 83);
            this.radioFormat5.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat5.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat5.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat5.Name = "radioFormat5";
            this.radioFormat5.Ripple = true;
            this.radioFormat5.Size = new System.Drawing.Size(25, 30);
            this.radioFormat5.TabIndex = 18;
            this.radioFormat5.TabStop = true;
            this.radioFormat5.Tag = "Séparateur sans italique";
            this.radioFormat5.UseVisualStyleBackColor = true;
            // 
            // lblFormat5
            // 
            this.lblFormat5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat5.Location = new System.Drawing.Point(41, 92);
            this.lblFormat5.Name = "lblFormat5";
            this.lblFormat5.Size = new System.Drawing.Size(428, 23);
            this.lblFormat5.TabIndex = 17;
            this.lblFormat5.Text = "lblFormat5";
            // 
            // lblFormat3
            // 
            this.lblFormat3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat3.Location = new System.Drawing.Point(41, 34);
            this.lblFormat3.Name = "lblFormat3";
            this.lblFormat3.Size = new System.Drawing.Size(430, 23);
            this.lblFormat3.TabIndex = 10;
            this.lblFormat3.Text = "lblFormat3";
            // 
            // radioFormat3
            // 
            this.radioFormat3.AutoSize = true;
            this.radioFormat3.Depth = 0;
            this.radioFormat3.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat3.Location = new System.Drawing.Point(7, 27);
            this.radioFormat3.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat3.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat3.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat3.Name = "radioFormat3";
            this.radioFormat3.Ripple = true;
            this.radioFormat3.Size = new System.Drawing.Size(25, 30);
            this.radioFormat3.TabIndex = 8;
            this.radioFormat3.TabStop = true;
            this.radioFormat3.Tag = "Respecter la norme choisie";
            this.radioFormat3.UseVisualStyleBackColor = true;
            // 
            // lblFormat4
            // 
            this.lblFormat4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat4.Location = new System.Drawing.Point(41, 64);
            this.lblFormat4.Name = "lblFormat4";
            this.lblFormat4.Size = new System.Drawing.Size(428, 23);
            this.lblFormat4.TabIndex = 11;
            this.lblFormat4.Text = "lblFormat4";
            // 
            // radioFormat4
            // 
            this.radioFormat4.AutoSize = true;
            this.radioFormat4.Depth = 0;
            this.radioFormat4.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat4.Location = new System.Drawing.Point(7, 55);
            this.radioFormat4.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat4.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat4.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat4.Name = "radioFormat4";
            this.radioFormat4.Ripple = true;
            this.radioFormat4.Size = new System.Drawing.Size(25, 30);
            this.radioFormat4.TabIndex = 9;
            this.radioFormat4.TabStop = true;
            this.radioFormat4.Tag = "Séparateur avec italique";
            this.radioFormat4.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioFormat8);
            this.groupBox2.Controls.Add(this.lblFormat8);
            this.groupBox2.Controls.Add(this.lblFormat6);
            this.groupBox2.Controls.Add(this.radioFormat6);
            this.groupBox2.Controls.Add(this.lblFormat7);
            this.groupBox2.Controls.Add(this.radioFormat7);
            this.groupBox2.Location = new System.Drawing.Point(12, 148);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(537, 130);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Afficher le séparateur avec un point :";
            // 
            // radioFormat8
            // 
            this.radioFormat8.AutoSize = true;
            this.radioFormat8.Depth = 0;
            this.radioFormat8.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat8.Location = new System.Drawing.Point(7, 83);
            this.radioFormat8.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat8.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat8.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat8.Name = "radioFormat8";
            this.radioFormat8.Ripple = true;
            this.radioFormat8.Size = new System.Drawing.Size(25, 30);
            this.radioFormat8.TabIndex = 21;
            this.radioFormat8.TabStop = true;
            this.radioFormat8.Tag = "Séparateur sans point";
            this.radioFormat8.UseVisualStyleBackColor = true;
            // 
            // lblFormat8
            // 
            this.lblFormat8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat8.Location = new System.Drawing.Point(42, 91);
            this.lblFormat8.Name = "lblFormat8";
            this.lblFormat8.Size = new System.Drawing.Size(428, 23);
            this.lblFormat8.TabIndex = 20;
            this.lblFormat8.Text = "lblFormat8";
            // 
            // lblFormat6
            // 
            this.lblFormat6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat6.Location = new System.Drawing.Point(41, 35);
            this.lblFormat6.Name = "lblFormat6";
            this.lblFormat6.Size = new System.Drawing.Size(428, 23);
            this.lblFormat6.TabIndex = 16;
            this.lblFormat6.Text = "lblFormat6";
            // 
            // radioFormat6
            // 
            this.radioFormat6.AutoSize = true;
            this.radioFormat6.Depth = 0;
            this.radioFormat6.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat6.Location = new System.Drawing.Point(7, 27);
            this.radioFormat6.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat6.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat6.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat6.Name = "radioFormat6";
            this.radioFormat6.Ripple = true;
            this.radioFormat6.Size = new System.Drawing.Size(25, 30);
            this.radioFormat6.TabIndex = 19;
            this.radioFormat6.TabStop = true;
            this.radioFormat6.Tag = "Respecter la norme choisie";
            this.radioFormat6.UseVisualStyleBackColor = true;
            // 
            // lblFormat7
            // 
            this.lblFormat7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat7.Location = new System.Drawing.Point(41, 63);
            this.lblFormat7.Name = "lblFormat7";
            this.lblFormat7.Size = new System.Drawing.Size(428, 23);
            this.lblFormat7.TabIndex = 17;
            this.lblFormat7.Text = "lblFormat7";
            // 
            // radioFormat7
            // 
            this.radioFormat7.AutoSize = true;
            this.radioFormat7.Depth = 0;
            this.radioFormat7.Font = new System.Drawing.Font("Arial", 10F);
            this.radioFormat7.Location = new System.Drawing.Point(7, 55);
            this.radioFormat7.Margin = new System.Windows.Forms.Padding(0);
            this.radioFormat7.MouseLocation = new System.Drawing.Point(-1, -1);
            this.radioFormat7.MouseState = MaterialSkin.MouseState.HOVER;
            this.radioFormat7.Name = "radioFormat7";
            this.radioFormat7.Ripple = true;
            this.radioFormat7.Size = new System.Drawing.Size(25, 30);
            this.radioFormat7.TabIndex = 18;
            this.radioFormat7.TabStop = true;
            this.radioFormat7.Tag = "Séparateur avec un point";
            this.radioFormat7.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtInfosSystem);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(559, 286);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Informations sur le système";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtInfosSystem
            // 
            this.txtInfosSystem.BackColor = System.Drawing.Color.White;
            this.txtInfosSystem.Location = new System.Drawing.Point(5, 4);
            this.txtInfosSystem.Multiline = true;
            this.txtInfosSystem.Name = "txtInfosSystem";
            this.txtInfosSystem.Size = new System.Drawing.Size(558, 168);
            this.txtInfosSystem.TabIndex = 1;
            // 
            // frmConfiguration
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.butAnnuler;
            this.ClientSize = new System.Drawing.Size(590, 440);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.butAnnuler);
            this.Controls.Add(this.butOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
