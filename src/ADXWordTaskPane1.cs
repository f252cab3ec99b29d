/*
 * Runs a Word task pane that looks up citation suggestions as the user types, lets the user pick a
 * source and a norme, tick the parts of a reference to keep, and insert the assembled reference
 * into the document. Typing at least three characters restarts timerAutocomplete. Its tick starts
 * backgroundWorker, whose handlers post the search and its completion back to the UI thread to
 * fill lsvReferences. Picking a suggestion fills lsvSelection with the parts for the checked norme
 * and ticks the ones remembered in the registry value "Champs" plus the source name.
 * ConstruireReference then joins the ticked parts into HTML, kept in lblReferenceFinale.Tag and
 * drawn as an image. Sources and normes are initialised in the constructor, before any suggestion
 * is shown, because the handlers read and rewrite the selected suggestion, the source list and the
 * per-source preferences.
 */
using AddinExpress.WD;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.Classes.Winform;
using PluginWord.WSAideCitation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Application = Word.Application;
using ListView = System.Windows.Forms.ListView;
using ListViewItem = System.Windows.Forms.ListViewItem;
using PluginWord.Properties;

namespace PluginWord
{

    internal partial class ADXWordTaskPane1 : ADXWordTaskPane

    {

        /// <summary>
        /// Win32 SendMessage, used by AjusterCurseurListView to send a cursor handle straight to
        /// the list view control.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]

        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// List-view message base 0x1000 plus 62, the standard LVM_SETHOTCURSOR message that sets
        /// the cursor shown over hot items.
        /// </summary>
        public const uint LVM_SETHOTCURSOR = 0x1000 + 62;

        #region CST

        /// <summary>
        /// Longest operational message AfficherMessageOperationnel will display; longer text is cut
        /// to its first 1000 characters.
        /// </summary>
        private const int tailleMaximumMessageOperationnel = 1000;

        private const int nombreEspaceEntrePointExclamationetMessageOperationnel = 6;

        /// <summary>
        /// Trimmed search text must have at least this many characters, 3, before the timer is
        /// started or the search body runs.
        /// </summary>
        private const int longueurMinimaleChaineRecherchee = 3;

        /// <summary>
        /// Holds the link colour read from linkQuitter in the constructor, so linkColor_MouseLeave
        /// can restore it after the hover colour.
        /// </summary>
        private Color couleurBABABA;

        /// <summary>
        /// Cap on the length of the tag-stripped reference text passed to JournalisationInsertion
        /// when a reference is inserted.
        /// </summary>
        private const int MaxCaracteresJournalisation = 100;

        /// <summary>
        /// Delegate posted with BeginInvoke from backgroundWorker_DoWork so that the search body
        /// runs on the UI thread that owns the controls.
        /// </summary>
        private Delegate_backgroundWorker_DoWork_CrossThread backgroundWorker_DoWork_CrossThread;

        /// <summary>
        /// Delegate posted from backgroundWorker_RunWorkerCompleted to stop the animation and set
        /// the result label on the UI thread.
        /// </summary>
        private Delegate_backgroundWorker_RunWorkerCompleted backgroundWorker_RunCompleted_CrossThread;

        #endregion CST

        #region Différentiel UI

        /// <summary>
        /// Comparer given to lsvReferences on the first column click; its ByColumn is set to the
        /// clicked column before each Sort.
        /// </summary>
        private readonly ListViewSorter listSorter = new ListViewSorter();

        /// <summary>
        /// Sources returned by AideService.InitialiserSourcesOac; static, so all instances of the
        /// pane share them. ChangementSource looks up the current source in this array.
        /// </summary>
        private static SourceOAC[] sourcesOAC;

        /// <summary>
        /// Source whose ListeDeNormes drives the three norme radios; static and rewritten by
        /// InitialiserLesSources and ChangementSource.
        /// </summary>
        private static SourceOAC SourceSelectionnee;

        /// <summary>
        /// Suggestion whose reference parts are shown in lsvSelection. It is set from clicks, arrow
        /// keys and the norme radios, and cleared whenever the search text or the results change.
        /// </summary>
        private Suggestion suggestionSelectionne;

        /// <summary>
        /// Last lsvReferences item under the mouse, so its TIHover flag can be cleared when the
        /// pointer moves to another item or zone.
        /// </summary>
        private ListViewItem lastItem;

        /// <summary>
        /// True while the pointer is in the first-column zone of an item with TI; the list is
        /// redrawn only when this flag flips, not on every mouse move.
        /// </summary>
        private bool hoverDejaActif;

        /// <summary>
        /// True while the pane is collapsed to its short height by retract(true).
        /// </summary>
        private bool retracted;

        /// <summary>
        /// Tooltip used by lsvSelection_MouseMove for the warning icon on references whose norme is
        /// not respected.
        /// </summary>
        private ToolTip mTooltip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Last mouse position seen over lsvSelection; starts at (-1, -1) so the first move is
        /// always evaluated.
        /// </summary>
        private Point mLastPos = new Point(-1, -1);

        #endregion Différentiel UI

        /// <summary>
        /// Builds the pane: expanded size, click-to-expand on every child, cross-thread delegates,
        /// event subscriptions, registry defaults, sources and normes, messages, and a fixed
        /// keyboard tab order.
        /// </summary>
        public ADXWordTaskPane1()

        {

            InitializeComponent();

            // Starts expanded at 1024 x 421, with the collapse arrow visible.
            retract(false);

            //connect event on all children controls of winForm

            this.BindExtendEventToOtherControls(this);

            // Delegates are created once here and reused by every background run, instead of being
            // allocated per search.
            this.backgroundWorker_DoWork_CrossThread = new Delegate_backgroundWorker_DoWork_CrossThread(this.BackgroundWorker_DoWork_CrossThread);

            this.backgroundWorker_RunCompleted_CrossThread = new Delegate_backgroundWorker_RunWorkerCompleted(this.BackgroundWorker_RunCompleted_CrossThread);

            // Captured before any hover handler can change the link colour.
            this.couleurBABABA = linkQuitter.LinkColor;

            // Lets AideRedaction start or stop the logo animation and toggle the lists from
            // outside this pane, for example during authentication.
            AideRedaction.DemandeActivationControlesAnimationLogo += AideRedaction_DemandeActivationControlesAnimationLogo;

            AideRedaction.ModifierMessageOperationnel += AideRedaction_ModifierMessageOperationnel;

            // Double buffering reduces flicker, since both lists are owner drawn and redrawn on
            // hover.
            ListViewHelpers.SetDoubleBuffered(lsvReferences, true);

            ListViewHelpers.SetDoubleBuffered(lsvSelection, true);

            //Bonné la première fois

            if (RegistryHelpers.GetValue("FormatMcGillPoints") == "")

            {

                // Registry defaults are written only when the value is an empty string, so a
                // user's existing choice survives later openings.
                RegistryHelpers.SetValue("FormatMcGillPoints", Aide.CodeFormatMcGillPoints);

            }

            if (RegistryHelpers.GetValue("FormatSeparateur") == "")

            {

                RegistryHelpers.SetValue("FormatSeparateur", "1");

            }

            // Sources must be loaded before ChangementSource, which looks up the checked source in
            // sourcesOAC and rebuilds the norme radios from it.
            InitialiserLesSources();

            ChangementSource();

            AfficherMessages();

            // No reference is built yet, so the insert button starts disabled with its grey
            // colours.
            GererBoutonInserer(false);

            //Les messages dans les labels changent selon le fichier XML

            AideRedaction.InitialiserLectureMessageOperationnel();

            txtChaineRecherche.UseBaseBackColor = true;

            // Every direct child first loses its tab stop; only the controls numbered below are
            // reachable with Tab, in the order the counter i gives them.
            foreach (Control control in this.Controls)
            {
                control.TabStop = false;
            }
            int i = 0;
            lnkAide.TabIndex = i++;
            linkConfiguration.TabIndex = i++;
            lnkCommentaires.TabIndex = i++;
            lnkNousJoindre.TabIndex = i++;
            linkQuitter.TabIndex = i++;

            txtChaineRecherche.TabStop = true;
            txtChaineRecherche.TabIndex = i++;

            btnAideBoiteRecherche.TabStop = true;
            btnAideBoiteRecherche.TabIndex = i++;

            rdoSourceJuris.TabStop = true;
            rdoSourceJuris.TabIndex = i++;
            rdoSourceLegis.TabStop = true;
            rdoSourceLegis.TabIndex = i++;
            rdoSourceDoctrine.TabStop = true;
            rdoSourceDoctrine.TabIndex = i++;


            lsvReferences.TabStop = true;
            lsvReferences.TabIndex = i++;

            // Each norme radio inside tlpNormes gets its own consecutive tab index, in the order
            // of that panel's Controls collection.
            foreach (Control control in this.tlpNormes.Controls)
            {
                control.TabStop = true;
                control.TabIndex = i++;
            }

            btnAideCheckboxReference.TabStop = true;
            btnAideCheckboxReference.TabIndex = i++;

            lsvSelection.TabStop = true;
            lsvSelection.TabIndex = i++;

            butInserer.TabStop = true;
            butInserer.TabIndex = i++;

            // Applies the checked or unchecked look to each norme radio after InitialiserLesNormes
            // has decided which one is checked.
            NormeRadioButtonApparence(rdoRecommande);
            NormeRadioButtonApparence(rdoLluelles);
            NormeRadioButtonApparence(rdoMcgill);
        }

        /// <summary>
        /// Fills the title, user label and operational message, and sets the tooltips of the five
        /// menu links from message keys read through AideRedaction.
        /// </summary>
        private void AfficherMessages()

        {

            AfficherTitreEtUtilisateur();

            AfficherMessageOperationnel(AideRedaction.ObtenirMessageOperationnel());

            ttAide.SetToolTip(lnkAide, AideRedaction.ObtenirMessage("ECPRAIDE"));

            ttAide.SetToolTip(linkConfiguration, AideRedaction.ObtenirMessage("ECPRCONFIGURATI"));

            ttAide.SetToolTip(lnkCommentaires, AideRedaction.ObtenirMessage("ECPRCOMMENTAIRE"));

            ttAide.SetToolTip(lnkNousJoindre, AideRedaction.ObtenirMessage("ECPRNOUSJOINDRE"));

            ttAide.SetToolTip(linkQuitter, AideRedaction.ObtenirMessage("ECPRQUITTER"));
        }

        /// <summary> AfficherTitreEtUtilisateur fonction permetant récupèrer le titre dans fichier XML et l'utilisateur </summary>
        private void AfficherTitreEtUtilisateur()
        {
            // The trimmed title message gets " v{0}", which string.Format fills with
            // AideRedaction.VersionPluginWord.
            var titre = AideRedaction.ObtenirMessage("ECPRTITRE").Trim() + " v{0}";
            titre = string.Format(titre, AideRedaction.VersionPluginWord);
            var utilisateur = string.Empty;
            lblNomUsager.Text = string.Empty;
            // The user label stays empty unless AideRedaction.IsAuthentifie. When authenticated,
            // it reads "user connecté à host", where host is taken from the Url of a ServiceOAC
            // instance that is disposed right after.
            if (AideRedaction.IsAuthentifie)
            {
                utilisateur = "{0} connecté à {1}";
                using (var serviceWebOAC = new ServiceOAC())
                {
                    Uri uri = new Uri(serviceWebOAC.Url);
                    utilisateur = string.Format(utilisateur, AideRedaction.NomUsager, uri.Host);
                    lblNomUsager.Text = utilisateur;
                }
            }
            this.Text = titre;
        }

        /// <summary>
        /// Handles AideRedaction's request: animation first, then the list state, then the title,
        /// which can change once authentication completes.
        /// </summary>
        private void AideRedaction_DemandeActivationControlesAnimationLogo(bool activerControles, bool animerLogo)
        {
            AnimationPicLogo(animerLogo);
            ActiverDesactiverControles(activerControles);
            AfficherTitreEtUtilisateur();
        }

        private void AideRedaction_ModifierMessageOperationnel(string message)
        {
            AfficherMessageOperationnel(message);
        }

        /// <summary>
        /// Only the two lists follow the flag; the three source radios are enabled whatever value
        /// is passed.
        /// </summary>
        private void ActiverDesactiverControles(bool activer)
        {
            lsvReferences.Enabled = activer;
            lsvSelection.Enabled = activer;

            rdoSourceDoctrine.Enabled = true;
            rdoSourceLegis.Enabled = true;
            rdoSourceJuris.Enabled = true;
        }

        private void butAnnuler_Click(object sender, EventArgs e)

        {

            this.Hide();

        }

        /// <summary>
        /// Finds the source with this code, copies its name and active flag onto the radio button,
        /// and places the radio in the column given by the source's Ordre; the found source is
        /// returned.
        /// </summary>
        private SourceOAC InitialiserSource(SourceOAC[] sources, string codeSource, TableLayoutPanel tpl, RadioButton rdo)
        {
            SourceOAC sourceSelectionnee = AideService.ObtenirSourceParCode(sources, codeSource);
            rdo.Text = sourceSelectionnee.Nom;
            rdo.Enabled = sourceSelectionnee.Active;
            tpl.SetColumn(rdo, sourceSelectionnee.Ordre);
            return sourceSelectionnee;
        }

        /// <summary>
        /// Sets a norme radio from the norme with this code. The check parameter is honoured only
        /// for an active norme; an inactive norme is always unchecked and disabled. The radio's
        /// column in tpl comes from OrdreNorme.
        /// </summary>
        private void InitialiserNorme(Norme[] normes, string codeNorme, TableLayoutPanel tpl, RadioButton rdo, bool check = false)
        {
            Norme normeSelectionnee = AideService.ObtenirNormeParCode(normes, codeNorme);
            rdo.Text = normeSelectionnee.DescriptionNorme;
            if (normeSelectionnee.NormeActive)
            {
                rdo.Checked = check;
            }
            else
            {
                rdo.Checked = false;
            }
            rdo.Enabled = normeSelectionnee.NormeActive;
            tpl.SetColumn(rdo, normeSelectionnee.OrdreNorme);
        }

        /// <summary>
        /// Loads the sources from the service, makes the J source current and sets up the three
        /// source radios, then builds the norme radios in opening mode.
        /// </summary>
        private void InitialiserLesSources()
        {
            sourcesOAC = AideService.InitialiserSourcesOac();
            SourceSelectionnee = InitialiserSource(sourcesOAC, "J", tlpSources, rdoSourceJuris);
            InitialiserSource(sourcesOAC, "L", tlpSources, rdoSourceLegis);
            InitialiserSource(sourcesOAC, "D", tlpSources, rdoSourceDoctrine);

            InitialiserLesNormes(true);
        }

        /// <summary>
        /// When ouverture is true, checks the norme stored in the registry value NormeChoisi (RECO
        /// if empty or null). Otherwise each radio keeps its current check, but inactive normes are
        /// forced off. If nothing ends up checked, rdoRecommande is checked.
        /// </summary>
        private void InitialiserLesNormes(bool ouverture = false)
        {
            string normeChoisi = RegistryHelpers.GetValue("NormeChoisi");
            normeChoisi = normeChoisi == null || normeChoisi == string.Empty ? "RECO" : normeChoisi;
            InitialiserNorme(SourceSelectionnee.ListeDeNormes, "RECO", tlpNormes, rdoRecommande, ouverture ? normeChoisi == "RECO" : rdoRecommande.Checked);
            InitialiserNorme(SourceSelectionnee.ListeDeNormes, "LLUELLES", tlpNormes, rdoLluelles, ouverture ? normeChoisi == "LLUELLES" : rdoLluelles.Checked);
            InitialiserNorme(SourceSelectionnee.ListeDeNormes, "MCGILL", tlpNormes, rdoMcgill, ouverture ? normeChoisi == "MCGILL" : rdoMcgill.Checked);
            if (!rdoRecommande.Checked && !rdoLluelles.Checked && !rdoMcgill.Checked)
            {
                rdoRecommande.Checked = true;
            }
        }

        /// <summary>
        /// Fires once typing pauses; LancerRecherche stops the timer so the tick runs only once per
        /// pause.
        /// </summary>
        private void timerAutocomplete_Tick(object sender, EventArgs e)

        {

            LancerRecherche();

        }

        /// <summary>
        /// Stops the debounce timer, starts the logo animation and runs the worker. If the worker
        /// is still busy, RunWorkerAsync throws InvalidOperationException, and the empty catch
        /// swallows it, so that call starts no search.
        /// </summary>
        private void LancerRecherche()
        {
            try
            {
                timerAutocomplete.Stop();
                AnimationPicLogo(true);
                backgroundWorker.RunWorkerAsync();

            }
            catch { }
        }

        /// <summary>
        /// Runs on a worker thread and only posts the real work to the UI thread, because the
        /// search body reads and fills controls.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BeginInvoke(this.backgroundWorker_DoWork_CrossThread);
        }

        /// <summary>
        /// Search body, run on the UI thread. It clears both lists and the current suggestion, then
        /// asks AideRedaction for suggestions for the text and the checked source, and adds one row
        /// per suggestion. Texts shorter than three trimmed characters leave the lists untouched.
        /// </summary>
        private void BackgroundWorker_DoWork_CrossThread()
        {
            // The enabled state is saved first and restored in finally, so the list comes back in
            // the state it had before, even when the search throws.
            var enabled = lsvReferences.Enabled;
            try
            {
                lsvReferences.Enabled = false;
                if (txtChaineRecherche.Text.Trim().Length >= longueurMinimaleChaineRecherchee)
                {
                    lsvSelection.Items.Clear();
                    lsvReferences.Items.Clear();
                    suggestionSelectionne = null;
                    CentrerReferenceAInserer(" ");
                    // Source code sent to the service: J if jurisprudence is checked, L if
                    // legislation, otherwise D.
                    var source = rdoSourceJuris.Checked ? "J" : rdoSourceLegis.Checked ? "L" : "D";
                    List<Suggestion> suggestions = AideRedaction.GetSuggestions(txtChaineRecherche.Text, source, this);
                    if (suggestions != null)
                    {
                        foreach (Suggestion suggestion in suggestions)
                        {
                            // The first column stays empty because lsvReferences_DrawSubItem draws
                            // an icon there; the formatted suggestion goes in the second column,
                            // and the Tag wraps the suggestion for later clicks and hover.
                            var item = new ListViewItem();
                            item.SubItems.Add(suggestion.SuggestionFormattee);
                            item.Tag = new ListViewItemReference(suggestion);
                            lsvReferences.Items.Add(item);
                        }
                    }
                    // The first column is sized to its header, and the second takes the rest of
                    // the list width minus 20 pixels.
                    lsvReferences.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
                    lsvReferences.Columns[1].Width = lsvReferences.Width - lsvReferences.Columns[0].Width - 20; //on retire aussi 20 pixels pour la grille


                }
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user and then rethrown unchanged.
                MessageBox.Show(ex.ToString());
                throw;
            }
            finally
            {
                lsvReferences.Enabled = enabled;
            }
        }

        /// <summary>
        /// Also posted to the UI thread; it stops the animation and sets the result message once
        /// the search is done.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)

        {
            BeginInvoke(this.backgroundWorker_RunCompleted_CrossThread);
        }

        private void BackgroundWorker_RunCompleted_CrossThread()

        {
            this.AnimationPicLogo(false);

            // Returns focus to the search box, taken away by AnimationPicLogo, but only when the
            // box holds text.
            if (!string.IsNullOrEmpty(txtChaineRecherche.Text))
            {
                txtChaineRecherche.Focus();

            }

            // The result label text is one of two messages, depending on whether lsvReferences has
            // rows. When not authenticated, the label is blanked. The label's rendered image is
            // cleared in both cases.
            if (AideRedaction.IsAuthentifie)
            {
                string resultatOk = AideRedaction.ObtenirMessage("ECPRRESULTATTRO");
                string resultatAucun = AideRedaction.ObtenirMessage("ECPRRESULTATAUC");

                lblReferenceFinale.Text = lsvReferences.Items.Count == 0 ? resultatAucun : resultatOk;
            }
            else
            {
                lblReferenceFinale.Text = string.Empty;
            }
            lblReferenceFinale.Image = null;
        }

        /// <summary>
        /// Shows or hides the animated logo and passes true or false with the same list of control
        /// names to WinformHelpers.ChangeEnabled.
        /// </summary>
        private void AnimationPicLogo(bool animerPicLogo)

        {

            if (animerPicLogo)
            {
                this.picLogoAnime.Enabled = true;
                this.picLogoAnime.Visible = true;
                WinformHelpers.ChangeEnabled(this, false, "txtMessageOperationnel", "txtMessageOperationnelImage", "picLogoAnime", "tableLayoutPanel1", "TxtKeepFocus", "panel4", "butInserer", "lsvReferences");
                // Focus goes to txtKeepFocus while the search runs.
                txtKeepFocus.Focus();
            }

            else
            {
                this.picLogoAnime.Enabled = false;
                this.picLogoAnime.Visible = false;
                WinformHelpers.ChangeEnabled(this, true, "txtMessageOperationnel", "txtMessageOperationnelImage", "picLogoAnime", "tableLayoutPanel1", "TxtKeepFocus", "panel4", "butInserer", "lsvReferences");
            }
        }

        /// <summary>
        /// Fills lsvSelection with the reference parts of the suggestion for the checked norme. It
        /// finds the best-ranked parts of the LLUELLES and MCGILL normes, optionally rewrites the
        /// per-source registry preferences from them, then ticks the remembered parts and builds
        /// the final reference. rdoBouton is true when called from a norme radio change;
        /// preferences are then left as they are.
        /// </summary>
        private void ReferenceSelectionnee(Suggestion suggestion, bool rdoBouton)

        {
            //Initialisation des préférences

            int LluellesTop1 = 0;
            int MCGillTop1 = 0;
            int MCGillTop2 = 0;
            string top1ReferenceLluelles = string.Empty;
            string top1ReferenceMcGill = string.Empty;
            string top2ReferenceMcGill = string.Empty;

            // The list is cleared first so that parts from the previous suggestion or norme never
            // mix with the new ones.
            lsvSelection.Items.Clear();
            //Alimentation des références à sélectionner (fonctionne pour les TROIS SOURCES)
            foreach (var norme in suggestion.ListeDeNormes)

            {
                // The checked norme radio's Tag holds the code compared with each norme's
                // CodeNorme; only that norme's references are listed.
                if (norme.CodeNorme == ObtenirNormeSelectionnees().Tag.ToString())

                {
                    foreach (var references in norme.References)
                    {
                        // References with empty text are skipped and never appear in the list.
                        if (!string.IsNullOrEmpty(references.Texte))
                        {
                            if (references.Code.Contains("PARTIES"))
                            {
                                // Names of parties go through the separator and point settings
                                // before their tags are stripped for display; other parts only
                                // have their tags stripped. Periods are removed from the
                                // description in both cases.
                                string nomParties = ConstruireNomDesPartiesSelonConfiguration(references.Texte, references.Code);
                                lsvSelection.Items.Add(ListViewHelpers.BuildListViewItem(references, references.Description.Replace(".", ""), new[] { StringHelpers.StripTagsCharArray(nomParties, false) }));
                            }
                            else
                            {
                                lsvSelection.Items.Add(ListViewHelpers.BuildListViewItem(references, references.Description.Replace(".", ""), new[] { StringHelpers.StripTagsCharArray(references.Texte, false) }));
                            }
                        }
                    }
                }
            }

            //Alimentation des préférences selon la première référence McGill et LLuelles
            foreach (var norme in suggestion.ListeDeNormes)
            {
                LluellesTop1 = 0;
                MCGillTop1 = 0;
                MCGillTop2 = 0;

                //Récupération de la référence avec le rang le plus bas (Première Lluelles (LL en MCGill) et deuxième MCGill)
                foreach (var references in norme.References)
                {
                    if (norme.CodeNorme == "LLUELLES")
                    {
                        if (LluellesTop1 == 0 && references.Ordre != 0)
                        {
                            LluellesTop1 = references.Ordre;
                            top1ReferenceLluelles = references.Code;
                        }
                        else if (references.Ordre != 0 && references.Ordre < LluellesTop1)
                        {
                            LluellesTop1 = references.Ordre;
                            top1ReferenceLluelles = references.Code;
                        }
                    }
                    else if (norme.CodeNorme == "MCGILL")
                    {
                        // Trace for MCGILL with Ordre 3, 1, 2: 3 becomes top1; 1 < 3 replaces
                        // top1; 2 is not < 1 and top2 is 0, so top2 = 2. Result: top1 = 1, top2 =
                        // 2. With 2, 3, 1 the result is top1 = 1, top2 = 3, because a new top1
                        // does not move the old one down to top2.
                        if (MCGillTop1 == 0 && references.Ordre != 0)
                        {
                            MCGillTop1 = references.Ordre;
                            top1ReferenceMcGill = references.Code;
                        }
                        else if (references.Ordre != 0 && references.Ordre < MCGillTop1)
                        {
                            MCGillTop1 = references.Ordre;
                            top1ReferenceMcGill = references.Code;
                        }
                        else if (MCGillTop2 == 0 && references.Ordre != 0)
                        {
                            MCGillTop2 = references.Ordre;
                            top2ReferenceMcGill = references.Code;
                        }
                        else if (references.Ordre != 0 && references.Ordre < MCGillTop2)
                        {
                            MCGillTop2 = references.Ordre;
                            top2ReferenceMcGill = references.Code;
                        }
                    }
                }
            }

            // Rewritten only on a suggestion selection, not on a norme radio change. This must
            // happen before CocherSelectionAutomatiquement, which ticks items from the registry
            // string InitialiserPreferences has just updated.
            if (!rdoBouton)
            {
                InitialiserPreferences(top1ReferenceLluelles, top1ReferenceMcGill, top2ReferenceMcGill);
            }

            // The label column fits its content, and the text column takes the rest of the list
            // width.
            lsvSelection.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            lsvSelection.Columns[1].Width = lsvSelection.Width - lsvSelection.Columns[0].Width;

            CocherSelectionAutomatiquement();
            ConstruireReference();
        }

        /// <summary>
        /// Rewrites the separator written between &lt;sep&gt; tags in a parties string, following
        /// the registry settings for a period and for italics. Then, for PARTIES_MCGILL when
        /// FormatMcGillPoints equals Aide.CodeFormatMcGillPoints, it removes every period outside
        /// the separator.
        /// </summary>
        private string ConstruireNomDesPartiesSelonConfiguration(string nomDesParties, string code)
        {
            // The three settings come from the registry values named FormatMcGillPoints,
            // FormatSeparateurItalique and FormatSeparateurPoint.
            string mcGillPoints = RegistryHelpers.GetValue(string.Format("FormatMcGillPoints", GetSourceCodeSelectionne()));
            string separateurItalique = RegistryHelpers.GetValue(string.Format("FormatSeparateurItalique", GetSourceCodeSelectionne()));
            string separateurPoint = RegistryHelpers.GetValue(string.Format("FormatSeparateurPoint", GetSourceCodeSelectionne()));

            //Pour l'aspect italique
            string expressionRecherchee = "(.+)(<sep>)(.+)(<\\/sep>)(.+)";
            string separateur = string.Empty;
            // The pattern needs at least one character before <sep> and after </sep>. Replacing
            // the whole match with $3 leaves only the inner separator, so "X <sep>c</sep> Y" gives
            // "c". Without a match the separator stays empty.
            if (Regex.IsMatch(nomDesParties, expressionRecherchee))
            {
                separateur = Regex.Replace(nomDesParties, expressionRecherchee, "$3");
            }

            string separateurParam = separateur;

            // With the period setting, a period is added after the tag-stripped separator unless
            // it already ends with one, is "and" or "et" in any case, or is empty. So "c" becomes
            // "c.", while "et" is left alone.
            if (separateurPoint == "Séparateur avec un point")
            {
                //Le séparateur contient déjà un point ou est vide : on ajoute pas un point
                if (!StringHelpers.StripTagsCharArray(separateur, false).EndsWith(".") && !StringHelpers.StripTagsCharArray(separateur, false).ToLower().Equals("and") && !StringHelpers.StripTagsCharArray(separateur, false).ToLower().Equals("et") && StringHelpers.StripTagsCharArray(separateur, false).Length > 0)
                {
                    separateurParam = separateurParam.Replace(StringHelpers.StripTagsCharArray(separateur, false), StringHelpers.StripTagsCharArray(separateur, false) + ".");
                }
            }
            else if (separateurPoint == "Séparateur sans point")
            {
                separateurParam = separateurParam.Replace(".", "");
            }

            // With the italic setting, the separator is wrapped in <em> unless it already contains
            // that tag; with the non-italic setting, all <em> and </em> tags are removed.
            if (separateurItalique == "Séparateur avec italique")
            {
                if (!separateurParam.Contains("<em>"))
                {
                    separateurParam = "<em>" + separateurParam + "</em>";
                }
            }
            else if (separateurItalique == "Séparateur sans italique")
            {
                separateurParam = separateurParam.Replace("<em>", "").Replace("</em>", "");
            }
            // The original tagged separator, <sep>c</sep>, is replaced with the adjusted one, for
            // example "<em>c.</em>", in the parties string.
            nomDesParties = nomDesParties.Replace("<sep>" + separateur + "</sep>", separateurParam);

            if (code == "PARTIES_MCGILL" && mcGillPoints == Aide.CodeFormatMcGillPoints)
            {
                // The separator is swapped for a placeholder so its own period survives. For
                // example, "A.B. <em>c.</em> C.D." becomes "AB <em>c.</em> CD". Every occurrence
                // of the separator text is protected, not just the first.
                if (!string.IsNullOrEmpty(separateurParam))
                {
                    nomDesParties = nomDesParties.Replace(separateurParam, "@NePasoucher@");
                }
                nomDesParties = nomDesParties.Replace(".", "");
                nomDesParties = nomDesParties.Replace("@NePasoucher@", separateurParam);
            }
            return nomDesParties;
        }

        /// <summary>
        /// With the arrow keys, the item that now has focus becomes the current suggestion and its
        /// parts are reloaded, as a click does. Other keys are ignored.
        /// </summary>
        private void lsvReferences_KeyUpAndDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                var vListView = (ListView)sender;
                for (int i = 0; i < vListView.Items.Count; i++)
                {
                    if (vListView.Items[i].Focused)
                    {
                        suggestionSelectionne = ((ListViewItemReference)vListView.Items[i].Tag).Suggestion;
                        ReferenceSelectionnee(suggestionSelectionne, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Effectue la même chose que la méthode lsvReferences_KeyUpAndDown() mais mis en fonction à part,
        /// pour être utilisé lors de la modification d'une source ou lors de l'affichage de la configuration.
        /// </summary>
        private void Actualiser_lsvReferences()
        {
            for (int i = 0; i < lsvReferences.Items.Count; i++)
            {
                if (lsvReferences.Items[i].Focused)
                {
                    suggestionSelectionne = ((ListViewItemReference)lsvReferences.Items[i].Tag).Suggestion;
                    ReferenceSelectionnee(suggestionSelectionne, false);
                    return;
                }
            }
        }

        /// <summary>
        /// Ticks each lsvSelection item whose code, in brackets, appears in the registry string
        /// Champs plus the source name. For example, "[TITRE_MCGILL][REF_MCGILL]" ticks exactly
        /// those two parts.
        /// </summary>
        private void CocherSelectionAutomatiquement()
        {
            var code = RegistryHelpers.GetValue(string.Format("Champs{0}", GetSourceCodeSelectionne()));
            foreach (ListViewItem item in lsvSelection.Items)
            {
                if (code.Contains("[" + TagToReferenceOAR(item.Tag).Code + "]"))
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Source name used in registry keys: Jurisprudence or Legislation when those radios are
        /// checked, otherwise Doctrine.
        /// </summary>
        private string GetSourceCodeSelectionne()
        {
            if (rdoSourceJuris.Checked)
            {
                return "Jurisprudence";
            }
            if (rdoSourceLegis.Checked)
            {
                return "Legislation";
            }
            return "Doctrine";
        }

        /// <summary>
        /// Inserts the HTML held in lblReferenceFinale.Tag into the Word document, then logs the
        /// insertion with the tag-stripped text (at most 100 characters), the checked norme code,
        /// the document code and the dash-joined codes of the ticked parts.
        /// </summary>
        private void butInserer_Click(object sender, EventArgs e)
        {
            if (lblReferenceFinale.Tag != null)
            {

                PluginExpressHelpers.InsererTexteDansDocument((Application)this.WordAppObj, lblReferenceFinale.Tag.ToString());
                var referenceFormateeAJournaliser = StringHelpers.StripTagsCharArray(lblReferenceFinale.Tag.ToString(), true);
                if (referenceFormateeAJournaliser.Length > MaxCaracteresJournalisation)
                {
                    referenceFormateeAJournaliser = referenceFormateeAJournaliser.Substring(0, MaxCaracteresJournalisation);
                }
                AideRedaction.JournalisationInsertion(this, "InsererReference", "InsererReference", referenceFormateeAJournaliser, ObtenirNormeSelectionnees().Tag.ToString(), suggestionSelectionne.DocumentCode.ToString(), ContruireReferenceAJournaliser());
            }
        }

        /// <summary>
        /// Rebuilds the reference, stores the item's tick in the registry and logs the ticked
        /// parts, but only when lsvSelection has a focused item. Programmatic ticks made when the
        /// list has no focused item therefore change neither the preview nor the preferences.
        /// </summary>
        private void lsvSelection_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lsvSelection.FocusedItem != null)
            {
                ConstruireReference();
                StockerPreferences(TagToReferenceOAR(e.Item.Tag).Code, e.Item.Checked);
                JournaliserReferences();
            }
        }

        /// <summary>
        /// Logs the ticked part codes unless no part is ticked.
        /// </summary>
        private void JournaliserReferences()

        {

            var strReferencesCochees = ContruireReferenceAJournaliser();
            if (!string.IsNullOrEmpty(strReferencesCochees))
            {
                AideRedaction.JournalisationAjouterItem(this, "PersonnaliserReference", "PersonnaliserReference", strReferencesCochees);
            }
        }

        /// <summary>
        /// Joins the codes of the ticked parts with "-", in list order: ticking A and C gives
        /// "A-C"; nothing ticked gives an empty string.
        /// </summary>
        private string ContruireReferenceAJournaliser()
        {
            var referencesCochees = string.Empty;
            foreach (ListViewItem item in lsvSelection.Items)
            {
                if (item.Checked)
                {
                    if (referencesCochees.Length > 0)
                    {
                        referencesCochees += "-";
                    }
                    referencesCochees += TagToReferenceOAR(item.Tag).Code;
                }
            }
            return referencesCochees;
        }

        /// <summary>
        /// Builds the final reference from the ticked parts, joined by ", ". A year placeholder
        /// after party names is replaced or dropped depending on the year checks. A geographic
        /// indication may be appended. The HTML result goes in lblReferenceFinale.Tag and is
        /// rendered onto the label.
        /// </summary>
        private void ConstruireReference()
        {
            bool indGeo = false;
            int nbIndGeoFalse = 0;
            string indGeoTexte = string.Empty;
            var referenceFinale = string.Empty;

            // The selected row of lsvReferences, when there is one, takes over from the stored
            // suggestion, so the year and the indication text come from the row the user sees as
            // selected.
            if (lsvReferences.SelectedItems.Count > 0)
            {
                suggestionSelectionne = ((ListViewItemReference)lsvReferences.SelectedItems[0].Tag).Suggestion;
            }

            foreach (ListViewItem item in lsvSelection.Items)
            {
                ReferenceOAR reference = item.Tag as ReferenceOAR;
                if (item.Checked)
                {
                    // A space after an apostrophe is removed, so "l' arrêt" becomes "l'arrêt".
                    var valeur = reference.Texte.Trim().Replace("' ", "'");
                    if (referenceFinale != string.Empty)
                    {
                        referenceFinale += ", ";
                    }

                    // For legislation, a REF part wrapped in parentheses is added without them:
                    // "(art. 5)" becomes "art. 5".
                    if (rdoSourceLegis.Checked && TagToReferenceOAR(item.Tag).Code == "REF" && valeur.StartsWith("(") && valeur.EndsWith(")"))
                    {
                        referenceFinale += valeur.Replace("(", "").Replace(")", "");
                    }
                    else if (rdoSourceDoctrine.Checked && reference.Code == "REF")
                    {
                        referenceFinale += valeur;
                    }
                    else if (reference.Code.Contains("PARTIES"))
                    {
                        referenceFinale += ConstruireNomDesPartiesSelonConfiguration(valeur, reference.Code);
                        // The " @annee" marker is added only when the party code's norme matches
                        // the checked norme radio: PARTIES_MCGILL with rdoMcgill, PARTIES_LLUELLES
                        // with rdoLluelles.
                        if (reference.Code == "PARTIES_MCGILL" && rdoMcgill.Checked || reference.Code == "PARTIES_LLUELLES" && rdoLluelles.Checked)
                        {
                            referenceFinale += " @annee";
                        }
                    }
                    else
                    {
                        referenceFinale += valeur;
                    }

                    // Parts with a null indication leave the flag alone. Each true sets it, and
                    // each false is counted. The flag therefore ends true only if at least one
                    // ticked part says true and none says false.
                    if (reference != null && reference.IndicationGeographique != null)
                    {
                        if (reference.IndicationGeographique != null && reference.IndicationGeographique == true)
                        {
                            indGeo = reference.IndicationGeographique != null ? reference.IndicationGeographique == true : true;
                        }
                        else
                        {
                            indGeo = reference.IndicationGeographique != null ? reference.IndicationGeographique == true : false;
                            nbIndGeoFalse++;
                        }
                    }
                }
            }

            if (nbIndGeoFalse > 0)
            {
                indGeo = false;
            }

            bool verifyDate = false;

            bool hasNeutreMcGill = false;
            bool hasAZLluelles = false;

            // Second pass over the ticked parts. It notes whether a neutral McGill or AZ Lluelles
            // reference is ticked, and runs the norme year check on each non-party part until one
            // check returns true.
            foreach (ListViewItem reftest in lsvSelection.Items)
            {
                ReferenceOAR refOar = reftest.Tag as ReferenceOAR;
                if (reftest.Checked)
                {

                    if (refOar.Code == "REFN_NEUTRE_MCGILL")
                    {
                        hasNeutreMcGill = true;
                    }
                    if (refOar.Code == "AZ_LLUELLES")
                    {
                        hasAZLluelles = true;
                    }

                    if (!refOar.Code.Contains("PARTIES") && verifyDate == false)
                    {
                        if (refOar.Code.Contains("MCGILL"))
                        {
                            verifyDate = ConstruireChaineMcGill(refOar, suggestionSelectionne.AnneeDecision);
                        }
                        else if (refOar.Code.Contains("LLUELLES"))
                        {
                            verifyDate = ConstruireChaineLluelles(refOar, suggestionSelectionne.AnneeDecision);
                        }
                    }
                }
            }

            // A ticked neutral McGill or AZ Lluelles reference removes the year marker before the
            // year check can fill it in.
            if (hasNeutreMcGill | hasAZLluelles)
            {
                referenceFinale = referenceFinale.Replace(" @annee", "");
            }
            // A year check that returned true puts the decision year in parentheses in place of
            // "@annee". For example, "A c. B @annee" with year 2010 gives "A c. B (2010)".
            // Otherwise the marker and its leading space are removed.
            if (verifyDate)
            {
                referenceFinale = referenceFinale.Replace("@annee", "(" + suggestionSelectionne.AnneeDecision + ")");
            }
            else
            {
                referenceFinale = referenceFinale.Replace(" @annee", "");
            }
            // The insert button is enabled only when at least one ticked part produced text.
            if (string.IsNullOrEmpty(referenceFinale))
            {
                GererBoutonInserer(false);
            }
            else
            {
                GererBoutonInserer(true);
            }

            // The geographic indication text is read from the suggestion's norme at index 1 for
            // LLUELLES and at index 2 for MCGILL. It is appended only when the flag computed above
            // is true.
            if (rdoLluelles.Checked && suggestionSelectionne != null)
            {
                indGeoTexte = suggestionSelectionne.ListeDeNormes[1].IndicationGeographiqueTxt ?? "";
            }
            else if (rdoMcgill.Checked && suggestionSelectionne != null)
            {
                indGeoTexte = suggestionSelectionne.ListeDeNormes[2].IndicationGeographiqueTxt ?? "";
            }

            // The HTML wrapper is always stored, even when the reference text is empty; the insert
            // button state set above is what stops an empty insert.
            referenceFinale = "<body style='font: 10pt Arial; margin-top: 2px;'><strong>" + referenceFinale.Replace(" @annee", "") + (indGeo ? " " + indGeoTexte : "") + "</strong></body>";
            lblReferenceFinale.Tag = referenceFinale;
            // The label's Text is emptied because the reference is shown as the image rendered by
            // CentrerReferenceAInserer.
            lblReferenceFinale.Text = ""; //Laissser cette ligne
            CentrerReferenceAInserer(lblReferenceFinale.Tag != null ? lblReferenceFinale.Tag.ToString() : " ");
        }

        /// <summary>
        /// Returns true when the part's publication year is more than 3 after the decision year.
        /// For example, decision 2010 and publication 2015 gives 5, so true. A missing publication
        /// year counts as equal to the decision year (false), and a missing decision year counts as
        /// 0.
        /// </summary>
        private bool ConstruireChaineLluelles(ReferenceOAR reference, string AnneeDecision)
        {
            int dateSource;
            int dateNorme;
            if (AnneeDecision != null)
            {
                dateSource = Convert.ToInt32(AnneeDecision);
            }
            else
            {
                dateSource = 0;
            }

            if (reference.AnneePublication != null)
            {
                dateNorme = Convert.ToInt32(reference.AnneePublication);
            }
            else
            {
                dateNorme = dateSource;
            }

            if ((dateNorme - dateSource) > 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for a neutral McGill reference and true for AZ_MCGILL. Otherwise it
        /// returns true when the publication year string differs from the decision year string,
        /// compared as text rather than as numbers.
        /// </summary>
        private bool ConstruireChaineMcGill(ReferenceOAR reference, string AnneeDecision)
        {
            if (reference.Code == "REFN_NEUTRE_MCGILL")
            {
                return false;
            }
            if (reference.Code == "AZ_MCGILL")
            {
                return true;
            }
            if ((reference.AnneePublication) != AnneeDecision)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds or removes "[code]" in the registry string for the current source. With "[A][B]",
        /// ticking C gives "[A][B][C]" and unticking B gives "[A][C]". Adding skips a code already
        /// present, and removing deletes every occurrence.
        /// </summary>
        private void StockerPreferences(string valeur, bool actif)
        {
            var prefRegSelectionnee = string.Format("Champs{0}", GetSourceCodeSelectionne());
            var prefRegActuelle = RegistryHelpers.GetValue(prefRegSelectionnee);

            valeur = "[" + valeur + "]";
            if (actif && !prefRegActuelle.Contains(valeur))
            {
                prefRegActuelle += valeur;
            }
            if (!actif && prefRegActuelle.Contains(valeur))
            {
                prefRegActuelle = prefRegActuelle.Replace(valeur, string.Empty);
            }

            RegistryHelpers.SetValue(prefRegSelectionnee, prefRegActuelle);
        }

        /// <summary>
        /// Rewrites the per-source tick preferences after a suggestion is chosen. For
        /// jurisprudence, the stored LLUELLES and MCGILL codes are replaced with the party codes
        /// and the best-ranked codes found by ReferenceSelectionnee. For legislation, the title and
        /// REF codes of both normes are added if missing. For doctrine, nothing is written.
        /// </summary>
        private void InitialiserPreferences(string top1ReferenceLluelles, string top1ReferenceMcGill, string top2ReferenceMcGill)
        {
            // Matches bracketed codes such as "[PARTIES_LLUELLES]" or "[REFN_NEUTRE_LLUELLES]":
            // uppercase letters, optional underscores and more letters, then _LLUELLES and
            // optional digits. The second pattern does the same for _MCGILL.
            string TagLLsFoundBySource = "\\[[A-Z]*?_*[A-Z]*?_LLUELLES[0-9]*\\]";
            string tagMCGillsFoundBySource = "\\[[A-Z]*?_*[A-Z]*?_MCGILL[0-9]*\\]";
            System.Text.RegularExpressions.Regex rxLL = new System.Text.RegularExpressions.Regex(TagLLsFoundBySource);
            System.Text.RegularExpressions.Regex oRxMG = new System.Text.RegularExpressions.Regex(tagMCGillsFoundBySource);

            var prefRegSelectionnee = string.Format("Champs{0}", GetSourceCodeSelectionne());
            var prefRegActuelle = RegistryHelpers.GetValue(prefRegSelectionnee);

            if (GetSourceCodeSelectionne() == "Jurisprudence")
            {
                // The empty tags written for a missing reference are removed too.
                prefRegActuelle = prefRegActuelle.Replace("[]", string.Empty);
                foreach (System.Text.RegularExpressions.Match LLsFoundBySource in rxLL.Matches(prefRegActuelle, 0))
                {
                    prefRegActuelle = prefRegActuelle.Replace(LLsFoundBySource.ToString(), "");
                }
                // An empty best-ranked code appends "[]", which the removal at the start of the
                // next call cleans up.
                prefRegActuelle = prefRegActuelle + "[PARTIES_LLUELLES]" + "[" + top1ReferenceLluelles + "]";

                foreach (System.Text.RegularExpressions.Match MGlsFoundBySource in oRxMG.Matches(prefRegActuelle, 0))
                {
                    prefRegActuelle = prefRegActuelle.Replace(MGlsFoundBySource.ToString(), "");
                }
                prefRegActuelle = prefRegActuelle + "[PARTIES_MCGILL]" + "[" + top1ReferenceMcGill + "]" + "[" + top2ReferenceMcGill + "]";
                RegistryHelpers.SetValue(prefRegSelectionnee, prefRegActuelle);
            }

            if (GetSourceCodeSelectionne() == "Legislation")
            {
                if (!prefRegActuelle.Contains("[TITRE_LLUELLES]"))
                {
                    prefRegActuelle = prefRegActuelle + "[TITRE_LLUELLES]";
                }
                if (!prefRegActuelle.Contains("[REF_LLUELLES]"))
                {
                    prefRegActuelle = prefRegActuelle + "[REF_LLUELLES]";
                }
                if (!prefRegActuelle.Contains("[TITRE_MCGILL]"))
                {
                    prefRegActuelle = prefRegActuelle + "[TITRE_MCGILL]";
                }
                if (!prefRegActuelle.Contains("[REF_MCGILL]"))
                {
                    prefRegActuelle = prefRegActuelle + "[REF_MCGILL]";
                }
                RegistryHelpers.SetValue(prefRegSelectionnee, prefRegActuelle);
            }
        }

        /// <summary>
        /// Sorts lsvReferences by the clicked column, alternating the direction, and logs the
        /// choice. The direction is kept in the column header's Tag: null or "D" sorts ascending
        /// and stores "A"; "A" sorts descending and stores "D". Clicking a different column clears
        /// the other Tags, so it always starts ascending.
        /// </summary>
        private void lsvReferences_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lsvReferences.ListViewItemSorter = listSorter;
            // The log text is "Source : " plus the second column's header, then the direction and
            // the clicked column's header, filled in by the loop below.
            var reference = lsvReferences.Columns.Count > 0 ? "Source : " + lsvReferences.Columns[1].Text + " - " : string.Empty;

            if (lsvReferences.Columns[e.Column].Tag == null || lsvReferences.Columns[e.Column].Tag.ToString() == "D")
            {
                lsvReferences.Sorting = SortOrder.Ascending;
                reference += "Ascendant - Colonne : {0}";
            }
            else
            {
                lsvReferences.Sorting = SortOrder.Descending;
                reference += "Descendant - Colonne : {0}";
            }

            foreach (ColumnHeader item in lsvReferences.Columns)
            {
                if (item.Index == e.Column)
                {
                    reference = string.Format(reference, item.Text);
                }
                item.Tag = null;
            }

            lsvReferences.Columns[e.Column].Tag = lsvReferences.Sorting == SortOrder.Ascending ? "A" : "D";
            listSorter.ByColumn = e.Column;
            lsvReferences.Sort();

            AideRedaction.JournalisationAjouterItem(this, "PreferenceTri", "PreferenceTri", reference);
        }

        /// <summary>
        /// Owner drawing of a selected row: a half-transparent grey band (alpha 128) across the
        /// row's width, starting from x = 0.
        /// </summary>
        private void lsvReferences_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                var bounds = e.Bounds;
                var rcBot = new Rectangle(0, bounds.Top, bounds.Width, bounds.Height);
                using (Brush brush = new SolidBrush(Color.FromArgb(128, 192, 192, 192)))
                {
                    e.Graphics.FillRectangle(brush, rcBot);
                }
            }
        }

        /// <summary>
        /// Draws a lighter grey band (alpha 64) over hot rows that are not selected. It renders the
        /// second column as HTML, bolding the search text, and draws in the first column one of
        /// three images from imageList1, chosen by the suggestion's TI and TIHover flags.
        /// </summary>
        private void lsvReferences_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if ((e.ItemState & ListViewItemStates.Hot) != 0 && (e.ItemState & ListViewItemStates.Selected) == 0)
            {
                var bounds = e.Bounds;
                var rcBot = new Rectangle(0, bounds.Top, lsvReferences.Width, bounds.Height);
                using (Brush brush = new SolidBrush(Color.FromArgb(64, 192, 192, 192)))
                {
                    e.Graphics.FillRectangle(brush, rcBot);
                }
            }

            if (e.ColumnIndex == 1)
            {
                // The colour name is chosen by selection state, so text contrasts with the
                // selection band.
                var couleurDuTexte = !e.Item.Selected ? Color.Black.ToString() : Color.White.ToString();
                var strReference = e.SubItem.Text;   //pour les (s), les parenthèses, etc
                strReference = StringHelpers.InsererTagsPourChaineRecherchee(strReference, txtChaineRecherche.Text, "<strong>", "</strong>", false);
                strReference = string.Format("<body style='font: 9pt Tahoma; margin-top: 2px; color: {1}'>{0}</body>", strReference, couleurDuTexte);
                // The large maximum width, 10000, keeps HtmlRenderer from wrapping the text inside
                // the cell.
                HtmlRenderer.HtmlRender.Render(e.Graphics, strReference, e.Bounds.X, e.Bounds.Y, 10000);
            }
            else
            //e.ColumnIndex == 0 (TI)
            {
                var item = (ListViewItemReference)e.Item.Tag;
                if (item.Suggestion.TI)
                {
                    if (item.TIHover)
                    {
                        // Image 1 while the pointer is over the first column of a TI row, image 0
                        // for a TI row otherwise, image 2 for a row without TI.
                        e.Graphics.DrawImage(imageList1.Images[1], e.Bounds.X + 10, e.Bounds.Y);
                    }
                    else
                    {
                        e.Graphics.DrawImage(imageList1.Images[0], e.Bounds.X + 10, e.Bounds.Y);
                    }
                }
                else
                {
                    e.Graphics.DrawImage(imageList1.Images[2], e.Bounds.X + 10, e.Bounds.Y);
                }
            }
        }

        /// <summary>
        /// Headers use the standard drawing; only items and sub-items are custom drawn.
        /// </summary>
        private void lsvReferences_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {

            e.DrawDefault = true;

        }

        /// <summary>
        /// A click in the first column, at least 5 pixels from both edges, on a TI suggestion also
        /// opens AideRedaction.AfficherTI. With the first column fixed at 40 pixels, the zone is x
        /// from 5 to 35. Every click reloads the parts of the selected suggestion.
        /// </summary>
        private void lsvReferences_MouseClick(object sender, MouseEventArgs e)
        {
            suggestionSelectionne = ((ListViewItemReference)lsvReferences.SelectedItems[0].Tag).Suggestion;
            const int margeCaracteres = 5;

            if (e.X >= margeCaracteres && e.X <= lsvReferences.Columns[0].Width - margeCaracteres && suggestionSelectionne.TI)
            {
                AideRedaction.AfficherTI(suggestionSelectionne.SuggestionFormattee, suggestionSelectionne.DocumentCode, this);
            }

            ReferenceSelectionnee(suggestionSelectionne, false);
        }

        /// <summary>
        /// Applies the checked source: it names the results column after it, sets the search hint,
        /// makes it the current source, rebuilds the norme radios from its normes without reading
        /// the registry, restyles them, and forgets the built reference.
        /// </summary>
        private void ChangementSource()
        {
            lsvReferences.Columns[1].Text = rdoSourceJuris.Checked ? rdoSourceJuris.Text : rdoSourceLegis.Checked ? rdoSourceLegis.Text : rdoSourceDoctrine.Text;
            if (rdoSourceJuris.Checked)
            {
                txtChaineRecherche.Hint = AideRedaction.ObtenirMessage("ECPRTEXTHINTJUR");
                SourceSelectionnee = AideService.ObtenirSourceParCode(sourcesOAC, "J");
                InitialiserLesNormes(false);

            }
            else if (rdoSourceLegis.Checked)
            {
                txtChaineRecherche.Hint = AideRedaction.ObtenirMessage("ECPRTEXTHINTLEG");
                SourceSelectionnee = AideService.ObtenirSourceParCode(sourcesOAC, "L");
                InitialiserLesNormes(false);
            }
            else
            {
                txtChaineRecherche.Hint = AideRedaction.ObtenirMessage("ECPRTEXTHINTDOC");
                SourceSelectionnee = AideService.ObtenirSourceParCode(sourcesOAC, "D");
                InitialiserLesNormes(false);
            }

            // Every control in tlpNormes is cast to RadioButton here, so that panel must hold only
            // radio buttons.
            foreach (RadioButton control in tlpNormes.Controls)
            {
                NormeRadioButtonApparence(control);
            }
            lblReferenceFinale.Tag = null;
            GererBoutonInserer(false);
        }

        /// <summary>
        /// Refreshes the general parameters, then shows the search help text and link in a modal
        /// bubble centred on the pane.
        /// </summary>
        private void btnAideBoiteRecherche_Click(object sender, EventArgs e)
        {
            AideRedaction.ObtenirParametresGeneraux(this);
            string textAideRecherche = AideRedaction.ObtenirMessage("AIDERECHERCHE");
            string urlAideRecherche = AideRedaction.ObtenirMessage("AIDERECHERCHEURL");
            using (var frmBulle = new frmBulleAide(textAideRecherche, urlAideRecherche))
            {
                frmBulle.StartPosition = FormStartPosition.CenterParent;
                frmBulle.ShowDialog();
            }
        }

        /// <summary>
        /// Same as the search help button, but with the message keys for the reference parts.
        /// </summary>
        private void btnAideCheckboxReference_Click(object sender, EventArgs e)
        {
            AideRedaction.ObtenirParametresGeneraux(this);
            string textAideReference = AideRedaction.ObtenirMessage("AIDEREFERENCE");
            string urlAideReference = AideRedaction.ObtenirMessage("AIDEREFERENCEURL");
            using (var frmBulle = new frmBulleAide(textAideReference, urlAideReference))
            {
                frmBulle.StartPosition = FormStartPosition.CenterParent;
                frmBulle.ShowDialog();
            }
        }

        #region Evenements natifs DEACTIF/ACTIF/DISPOSING?

        /// <summary>
        /// Losing activation is when client-side events are sent to the log.
        /// </summary>
        private void ADXWordTaskPane1_Deactivate(object sender, EventArgs e)

        {

            AideRedaction.JournaliseEvenementsCoteClient(this);

        }

        private void ADXWordTaskPane1_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)

        {

        }

        private void ADXWordTaskPane1_ADXCloseButtonClick(object sender, ADXCloseButtonClickEventArgs e)

        {



        }

        #endregion Evenements natifs DEACTIF/ACTIF/DISPOSING?

        /// <summary>

        /// Methode permettant de convertir un object en ReferenceOAR

        /// </summary>

        /// <param name="o">Object object a convertir en ReferenceOAR</param>

        private ReferenceOAR TagToReferenceOAR(object o)

        {

            // Direct cast, so a Tag holding anything other than a ReferenceOAR throws
            // InvalidCastException.
            return (ReferenceOAR)o;

        }

        /// <summary>
        /// Copies the HTML markup of the built reference, not the plain text, to the clipboard.
        /// </summary>
        private void butCopier_Click(object sender, EventArgs e)
        {
            if (lblReferenceFinale.Tag != null)
            {
                Clipboard.SetText(lblReferenceFinale.Tag.ToString());
            }
        }

        /// <summary>
        /// Does nothing during authentication. Otherwise it expands the pane, clears both lists,
        /// the suggestion and the built reference, and restarts the timer when the trimmed text has
        /// at least three characters. Stop followed by Start restarts the interval, so a search
        /// only fires after typing pauses.
        /// </summary>
        private void txtChaineRecherche_TextChanged(object sender, EventArgs e)
        {
            if (AideRedaction.EnAuthentification)
            {
                return;
            }
            if (retracted)
            {
                retract(false);
            }
            lsvReferences.Items.Clear();
            lsvSelection.Items.Clear();
            suggestionSelectionne = null;
            lblReferenceFinale.Tag = null;
            GererBoutonInserer(false);
            CentrerReferenceAInserer(" ");
            if (txtChaineRecherche.Text.Trim().Length >= longueurMinimaleChaineRecherchee)
            {
                timerAutocomplete.Stop();
                timerAutocomplete.Start();
            }
        }

        private void rdoSourceDoctrine_Click(object sender, EventArgs e)
        {
            ExecuterTraitement();
        }

        private void rdoSourceLegis_Click(object sender, EventArgs e)
        {
            ExecuterTraitement();
        }

        private void rdoSourceJuris_Click(object sender, EventArgs e)
        {
            ExecuterTraitement();
        }

        /// <summary>
        /// During authentication, the checked source radio is disabled and the two others are
        /// enabled.
        /// </summary>
        private void ActiverRadioBoutonEnModeConnecte()
        {
            rdoSourceDoctrine.Enabled = !rdoSourceDoctrine.Checked;
            rdoSourceLegis.Enabled = !rdoSourceLegis.Checked;
            rdoSourceJuris.Enabled = !rdoSourceJuris.Checked;
        }

        /// <summary>
        /// Shared by the three source radios: while authenticating, only the radio states change;
        /// otherwise the new source is applied and a search starts at once. The search body still
        /// ignores texts under three characters.
        /// </summary>
        private void ExecuterTraitement()
        {
            if (AideRedaction.EnAuthentification)
            {
                ActiverRadioBoutonEnModeConnecte();
                return;
            }
            ChangementSource();
            LancerRecherche();
        }

        /// <summary>
        /// Text longer than 1000 characters is cut. The text label and its icon label are shown
        /// only when the trimmed text is not empty.
        /// </summary>
        private void AfficherMessageOperationnel(string messageOperationnel)
        {
            if (messageOperationnel.Length > tailleMaximumMessageOperationnel)
            {
                messageOperationnel = messageOperationnel.Substring(0, tailleMaximumMessageOperationnel);
            }
            this.txtMessageOperationnel.Text = messageOperationnel;
            this.txtMessageOperationnel.Visible = !string.IsNullOrEmpty(txtMessageOperationnel.Text.Trim());
            this.txtMessageOperationnelImage.Visible = !string.IsNullOrEmpty(txtMessageOperationnel.Text.Trim());
        }

        #region Menu

        /// <summary>
        /// Link labels turn white on hover; the leave handler restores the colour saved from
        /// linkQuitter.
        /// </summary>
        private void linkColor_MouseHover(object sender, EventArgs e)
        {
            ((LinkLabel)sender).LinkColor = Color.White;
            ((LinkLabel)sender).ForeColor = Color.White;
        }

        private void linkColor_MouseLeave(object sender, EventArgs e)
        {
            ((LinkLabel)sender).LinkColor = couleurBABABA;
            ((LinkLabel)sender).ForeColor = couleurBABABA;
        }

        private void lnkAide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CliquerMenu(aide: true);
        }

        private void lnkAide_Click(object sender, EventArgs e)
        {
            CliquerMenu(aide: true);
        }

        private void linkConfiguration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CliquerMenu(configuration: true);
        }

        private void linkConfiguration_Click(object sender, EventArgs e)
        {
            CliquerMenu(configuration: true);
        }

        private void lnkCommentaires_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CliquerMenu(commentaires: true);
        }

        private void lnkCommentaires_Click(object sender, EventArgs e)
        {
            CliquerMenu(commentaires: true);
        }

        private void lnkNousJoindre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CliquerMenu(nousJoindre: true);
        }

        private void lnkNousJoindre_Click(object sender, EventArgs e)
        {
            CliquerMenu(nousJoindre: true);
        }

        private void linkQuitter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CliquerMenu(quitter: true);
        }

        private void linkQuitter_Click(object sender, EventArgs e)
        {
            CliquerMenu(quitter: true);
        }

        /// <summary>
        /// Each menu link passes one flag; they are tested in the order aide, configuration,
        /// commentaires, nousJoindre, quitter, and the first true one runs and returns.
        /// </summary>
        private void CliquerMenu(bool aide = false, bool configuration = false, bool commentaires = false, bool nousJoindre = false, bool quitter = false)
        {
            if (aide)
            {
                ProcessHelpers.ExecuterProcessus(AideRedaction.ParametresGeneraux.UrlAide);
                return;
            }

            if (configuration)
            {
                // After the configuration dialog closes, the focused suggestion is reloaded and
                // the reference rebuilt, so changed formats and preferences show at once.
                AideRedaction.AfficherConfiguration((Application)this.WordAppObj);
                this.Actualiser_lsvReferences();
                this.ConstruireReference();
                return;
            }

            if (commentaires)
            {
                ProcessHelpers.ExecuterProcessus(AideRedaction.ParametresGeneraux.UrlCommentaires);
                return;
            }

            if (nousJoindre)
            {
                ProcessHelpers.ExecuterProcessus(AideRedaction.ParametresGeneraux.UrlNousJoindre);
                return;
            }
            if (quitter)
            {
                // Clearing the text raises txtChaineRecherche_TextChanged, which also empties the
                // lists and the built reference.
                txtChaineRecherche.Text = "";
                lsvReferences.Items.Clear();
                lsvSelection.Items.Clear();
                CentrerReferenceAInserer(" ");

                //Boutton juridique par défaut
                InitialiserLesSources();
                rdoSourceJuris.Checked = true;
                InitialiserLesNormes(false);
                AideService.AppelAsynchrone(this, "FermerSession", null);
                Hide();

                return;
            }
        }

        #endregion Menu

        private void tabNormes_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Raised for both the radio being unchecked and the one being checked. It reloads the
        /// parts for the checked norme without rewriting preferences and restyles all norme radios.
        /// Only the newly checked radio stores its Tag in NormeChoisi and is logged.
        /// </summary>
        private void rdoNormes_CheckedChanged(object sender, EventArgs e)
        {
            if (lsvReferences.SelectedItems != null && lsvReferences.SelectedItems.Count > 0 && ((RadioButton)sender).Checked)
            {
                suggestionSelectionne = ((ListViewItemReference)lsvReferences.SelectedItems[0].Tag).Suggestion;
            }

            if (suggestionSelectionne != null)
            {
                ReferenceSelectionnee(suggestionSelectionne, true);
            }

            foreach (RadioButton control in tlpNormes.Controls)
            {
                NormeRadioButtonApparence(control);
            }

            var radio = sender as RadioButton;
            if (radio.Checked)
            {
                RegistryHelpers.SetValue("NormeChoisi", radio.Tag.ToString());
                AideRedaction.JournaliserNorme(this, "Norme", radio.Tag.ToString());
            }
        }

        /// <summary>
        /// Checked norme: bold font on white with a thick dark border. Unchecked: regular font,
        /// grey with a hover colour when enabled, and a paler background and border when disabled.
        /// </summary>
        private void NormeRadioButtonApparence(RadioButton radioButton)
        {
            if (radioButton.Checked)
            {
                radioButton.Font = new Font("Tahoma", 10, FontStyle.Bold);
                radioButton.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                radioButton.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#2D2D2D");
                radioButton.FlatAppearance.BorderSize = 3;
                radioButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            else
            {
                if (radioButton.Enabled)
                {
                    radioButton.BackColor = ColorTranslator.FromHtml("#BDBDBD");
                    radioButton.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#6A6A6A");
                    radioButton.FlatAppearance.BorderSize = 1;
                    radioButton.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#E0E0E0");
                }
                else
                {
                    radioButton.BackColor = ColorTranslator.FromHtml("#F5F5F5");
                    radioButton.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#9E9E9E");
                    radioButton.FlatAppearance.BorderSize = 1;
                }
                radioButton.Font = new Font("Tahoma", 10, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Returns the first checked norme radio, or rdoRecommande when none is checked, so callers
        /// always get a radio with a Tag.
        /// </summary>
        private RadioButton ObtenirNormeSelectionnees()
        {
            if (rdoRecommande.Checked)
            {
                return rdoRecommande;
            }
            if (rdoLluelles.Checked)
            {
                return rdoLluelles;
            }
            if (rdoMcgill.Checked)
            {
                return rdoMcgill;
            }
            return rdoRecommande;
        }

        /// <summary>
        /// Under 700 pixels wide, the three source columns share the width at 33% each and the
        /// fourth collapses to 0. Otherwise fixed widths of 155, 125, 125 and 220 are used. The
        /// reference image is re-rendered at the new label size.
        /// </summary>
        private void ADXWordTaskPane1_Resize(object sender, EventArgs e)
        {
            if (this.Size.Width < 700)
            {
                tlpSources.ColumnStyles[0].SizeType = SizeType.Percent;
                tlpSources.ColumnStyles[0].Width = 33;
                tlpSources.ColumnStyles[1].SizeType = SizeType.Percent;
                tlpSources.ColumnStyles[1].Width = 33;
                tlpSources.ColumnStyles[2].SizeType = SizeType.Percent;
                tlpSources.ColumnStyles[2].Width = 33;
                tlpSources.ColumnStyles[3].SizeType = SizeType.Percent;
                tlpSources.ColumnStyles[3].Width = 0;
            }
            else
            {
                tlpSources.ColumnStyles[0].SizeType = SizeType.Absolute;
                tlpSources.ColumnStyles[0].Width = 155;
                tlpSources.ColumnStyles[1].SizeType = SizeType.Absolute;
                tlpSources.ColumnStyles[1].Width = 125;
                tlpSources.ColumnStyles[2].SizeType = SizeType.Absolute;
                tlpSources.ColumnStyles[2].Width = 125;
                tlpSources.ColumnStyles[3].SizeType = SizeType.Absolute;
                tlpSources.ColumnStyles[3].Width = 220;
            }
            CentrerReferenceAInserer(lblReferenceFinale.Tag != null ? lblReferenceFinale.Tag.ToString() : " ");
            butInserer.Invalidate();
        }

        /// <summary>
        /// Renders the HTML into an image the size of the label, on the label's back colour. The
        /// previous image is disposed only after the new one is assigned, so the label never holds
        /// a disposed image. Passing " " renders a blank image.
        /// </summary>
        private void CentrerReferenceAInserer(string reference)
        {
            Image imagePrecedente = lblReferenceFinale.Image;
            lblReferenceFinale.Image = HtmlRenderer.HtmlRender.RenderToImage(reference, new Size(lblReferenceFinale.Width, lblReferenceFinale.Height), new Size(lblReferenceFinale.Width, lblReferenceFinale.Height), lblReferenceFinale.BackColor);
            imagePrecedente?.Dispose();
        }

        private void ADXWordTaskPane1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enabled uses orange with white text, disabled a light grey with silver text.
        /// butInserer_Paint draws the caption in this ForeColor.
        /// </summary>
        private void GererBoutonInserer(bool enabled)
        {
            butInserer.Enabled = enabled;
            if (enabled)
            {
                butInserer.BackColor = Color.FromArgb(206, 75, 19);
                butInserer.ForeColor = Color.White;
            }
            else
            {
                butInserer.BackColor = Color.FromArgb(239, 239, 239);
                butInserer.ForeColor = Color.Silver;
            }
        }

        /// <summary>
        /// Draws a fixed caption centred in the button with the current ForeColor, after emptying
        /// Text, so only this caption shows. The brush and format are disposed at the end of each
        /// paint.
        /// </summary>
        private void butInserer_Paint(object sender, PaintEventArgs e)
        {
            Button btn = ((Button)sender);
            SolidBrush drawBrush = new SolidBrush(btn.ForeColor);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            btn.Text = string.Empty;
            e.Graphics.DrawString("Insérer une référence", btn.Font, drawBrush, btn.ClientRectangle, drawFormat);
            drawBrush.Dispose();
            drawFormat.Dispose();
        }

        /// <summary>
        /// Tracks which lsvReferences item the pointer is over and whether it is in the first
        /// column's inner zone (5 pixels from each edge). It sets the TIHover flags, switches to
        /// the hand cursor for TI rows, and redraws the list only when entering or leaving that
        /// zone.
        /// </summary>
        private void lsvReferences_MouseMove(object sender, MouseEventArgs e)
        {
            const int margeCaracteres = 5;

            var currentItem = lsvReferences.GetItemAt(e.X, e.Y);

            if (currentItem != null)
            {
                if (e.X >= margeCaracteres && e.X <= lsvReferences.Columns[0].Width - margeCaracteres)
                {
                    // Moving straight from one item's zone to another's clears the flag on the
                    // previous item so that only one row shows the hover image.
                    if (!ReferenceEquals(currentItem, lastItem) && lastItem != null)
                    {
                        var referencePrecedente = (ListViewItemReference)lastItem.Tag;
                        referencePrecedente.TIHover = false;
                        lastItem.Tag = referencePrecedente;
                    }
                    var referenceCourante = (ListViewItemReference)currentItem.Tag;
                    referenceCourante.TIHover = true;
                    currentItem.Tag = referenceCourante;
                    if (referenceCourante.Suggestion.TI)
                    {
                        AjusterCurseurListView(lsvReferences, Cursors.Hand);

                        if (!hoverDejaActif)
                        {
                            lsvReferences.Invalidate(true);
                        }
                        hoverDejaActif = true;
                    }
                    else
                    {
                        AjusterCurseurListView(lsvReferences, Cursors.Default);

                    }
                }
                else
                {
                    if (lastItem != null)
                    {
                        var referencePrecedente = (ListViewItemReference)lastItem.Tag;
                        referencePrecedente.TIHover = false;
                        lastItem.Tag = referencePrecedente;
                    }
                    var referenceCourante = (ListViewItemReference)currentItem.Tag;
                    referenceCourante.TIHover = false;
                    currentItem.Tag = referenceCourante;
                    AjusterCurseurListView(lsvReferences, Cursors.Default);

                    if (hoverDejaActif)
                    {
                        lsvReferences.Invalidate(true);
                    }
                    hoverDejaActif = false;
                }
                // lastItem is updated only when the pointer is over an item; over empty space, the
                // old item's flag is cleared but it stays remembered.
                lastItem = currentItem;
            }
            else
            {
                AjusterCurseurListView(lsvReferences, Cursors.Default);
                if (lastItem != null)
                {
                    var referencePrecedente = (ListViewItemReference)lastItem.Tag;
                    referencePrecedente.TIHover = false;
                    lastItem.Tag = referencePrecedente;
                }
            }
        }

        private void lsvReferences_MouseLeave(object sender, EventArgs e)
        {
            AjusterCurseurListView(lsvReferences, Cursors.Default);

        }

        /// <summary>
        /// Sets the cursor on the pane and the list, and sends LVM_SETHOTCURSOR, because the list
        /// view shows its own hot cursor over items.
        /// </summary>
        private void AjusterCurseurListView(ListView listview, Cursor cursor)
        {
            this.Cursor = cursor;
            listview.Cursor = cursor;
            SendMessage(listview.Handle, LVM_SETHOTCURSOR, IntPtr.Zero, cursor.Handle);

        }

        /// <summary>
        /// The first column is held at 40 pixels whenever its width changes, which keeps the click
        /// and hover zones fixed.
        /// </summary>
        private void lsvReferences_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)

        {

            if (e.ColumnIndex == 0)

            {
                lsvReferences.Columns[e.ColumnIndex].Width = 40;

            }
        }

        /// <summary>
        /// Colours are set after the pane is shown: a light grey background and a white search box.
        /// </summary>
        private void ADXWordTaskPane1_ADXAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
        {
            BackColor = ColorTranslator.FromHtml("#FAFAFA");
            txtChaineRecherche.BackColor = ColorTranslator.FromHtml("#FFF");
        }

        private void pic_box_up_MouseEnter(object sender, EventArgs e)
        {
            this.pic_box_up.Image = Resources.arrow_up_drop_circle_hover_hover;
        }

        private void pic_box_up_MouseLeave(object sender, EventArgs e)
        {
            this.pic_box_up.Image = Resources.arrow_up_drop_circle_black_01;
        }

        /// <summary>
        /// Collapses the pane to 1024 x 146 and hides the up arrow when ret is true; otherwise it
        /// restores 1024 x 421 and shows the arrow. The new state is stored in retracted and
        /// returned.
        /// </summary>
        private bool retract(bool ret)
        {
            if (ret == false)
            {
                pic_box_up.Visible = true;
                this.Size = new Size(1024, 421);
                retracted = false;
            }
            else
            {
                pic_box_up.Visible = false;
                this.Size = new Size(1024, 146);
                retracted = true;
            }
            return retracted;
        }

        private void pic_box_up_Click(object sender, EventArgs e)
        {
            retract(true);

        }

        /// <summary>
        /// Wired to the clicks of nearly every control by BindExtendEventToOtherControls, so any
        /// click on a collapsed pane expands it.
        /// </summary>
        private void pic_box_down_Click(object sender, EventArgs e)
        {
            if (retracted == true)
            {
                retract(false);
            }
        }

        //The following method performs the binding
        private void BindExtendEventToOtherControls(Control container)
        {

            if (container.Parent == null)
            {

                container.Click += new EventHandler(pic_box_down_Click);

            }



            foreach (Control ctrl in container.Controls)
            {
                BindExtendEventToOtherControls(ctrl);
                if(ctrl.Name!="pic_box_up")
                ctrl.Click += new EventHandler(pic_box_down_Click);
            }
        }

        /// <summary>
        /// Shows a tooltip when the pointer is over the warning icon of a reference whose norme is
        /// not respected. The icon zone is the first 16 pixels of the sub-item and past the first
        /// column. Moves that do not change position are skipped, and any other position clears the
        /// tooltip text.
        /// </summary>
        private void lsvSelection_MouseMove(object sender, MouseEventArgs e)
        {
            var infoList = lsvSelection.HitTest(e.X, e.Y);
            var text = AideRedaction.ObtenirMessage("OACREFNONTR");
            if (mTooltip == null)
            {
                mTooltip = new ToolTip();
            }
            if (mLastPos != e.Location)
            {
                var tooltipAffiche = false;
                if (infoList.Item != null && infoList.SubItem != null)
                {
                    if (infoList.Item.Tag != null)
                    {
                        if (((ReferenceOAR)infoList.Item.Tag).NormeRespectee == false)
                        {
                            if (e.X <= infoList.SubItem.Bounds.X + 16)
                            {
                                //position sur courbure hyperlien
                                if (e.X > infoList.SubItem.Bounds.X && e.X > lsvSelection.Columns[0].Width)
                                {
                                    // The tooltip is offset 20 pixels to the right of the pointer
                                    // and stays up to 20 seconds.
                                    mTooltip.Show(text, lsvSelection, e.X + 20, e.Y, 20000);
                                    lsvSelection.Invalidate();
                                    tooltipAffiche = true;
                                }
                            }
                        }
                    }
                }
                if (!tooltipAffiche)
                {
                    mTooltip.SetToolTip(lsvSelection, string.Empty);
                }
            }
            mLastPos = e.Location;
        }

        /// <summary>
        /// In the second column of a reference whose norme is not respected, draws the warning
        /// image, then the text shifted right by the image width plus 4 pixels; all other cells use
        /// default drawing.
        /// </summary>
        private void lsvSelection_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (((ReferenceOAR)e.Item.Tag).NormeRespectee == false && e.ColumnIndex == 1)
            {
                e.DrawDefault = false;
                e.Graphics.DrawImage(Resources.img_avertissement, e.SubItem.Bounds.Location.X + 3, e.SubItem.Bounds.Location.Y + 2);
                using (Brush brush = new SolidBrush(e.SubItem.ForeColor))
                {
                    e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brush, e.SubItem.Bounds.Location.X + Resources.img_avertissement.Width + 4, e.SubItem.Bounds.Location.Y);
                }

            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Disposes the designer components container, when present, before the base pane.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container of designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView lsvReferences;
        /// <summary>
        /// Only carries the search to the UI thread; both of its handlers post their work with
        /// BeginInvoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// Debounce timer restarted by each keystroke; its tick runs LancerRecherche.
        /// </summary>
        private System.Windows.Forms.Timer timerAutocomplete;
        private System.Windows.Forms.ColumnHeader Decision;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// Images for the first column of lsvReferences, at indexes 0, 1 and 2, chosen by
        /// lsvReferences_DrawSubItem.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip ttAide;
        private System.Windows.Forms.Button btnAideCheckboxReference;
        private MaterialSkin.Controls.MaterialRadioButton rdoSourceJuris;
        private MaterialSkin.Controls.MaterialRadioButton rdoSourceDoctrine;
        private MaterialSkin.Controls.MaterialRadioButton rdoSourceLegis;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMenu;
        private System.Windows.Forms.LinkLabel lnkCommentaires;
        private System.Windows.Forms.LinkLabel lnkNousJoindre;
        private System.Windows.Forms.LinkLabel lnkAide;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkQuitter;
        private System.Windows.Forms.LinkLabel linkConfiguration;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.TableLayoutPanel tlpSources;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button butInserer;
        /// <summary>
        /// Takes focus while the search animation runs.
        /// </summary>
        private MaterialSkin.Controls.MaterialSingleLineTextField txtKeepFocus;
        private System.Windows.Forms.Panel pnlReferences;
        private System.Windows.Forms.TableLayoutPanel tlpNormes;
        private System.Windows.Forms.RadioButton rdoLluelles;
        private System.Windows.Forms.Label lblNormesCacherBorder;
        private System.Windows.Forms.Label lblInfoReference;
        private System.Windows.Forms.RadioButton rdoMcgill;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private MaterialSkin.Controls.MaterialSingleLineTextField txtChaineRecherche;
        private System.Windows.Forms.Label lblNomUsager;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox picLogoAnime;
        private System.Windows.Forms.Button btnAideBoiteRecherche;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelListReferences;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtMessageOperationnel;
        private System.Windows.Forms.Label txtMessageOperationnelImage;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Its Tag holds the HTML of the built reference, or null when none is built; the reference
        /// is shown as an image, not as Text.
        /// </summary>
        private System.Windows.Forms.Label lblReferenceFinale;
        private System.Windows.Forms.ListView lsvSelection;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Collapse arrow; it is shown only while the pane is expanded and is left out of the
        /// expand-on-click wiring.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_box_up;
        private System.Windows.Forms.Button btnAvertissement1;
        private System.Windows.Forms.RadioButton rdoRecommande;

        #region CST CLASS

        /// <summary>
        /// Signature of the search body posted from backgroundWorker_DoWork.
        /// </summary>
        private delegate void Delegate_backgroundWorker_DoWork_CrossThread();

        /// <summary>
        /// Signature of the completion step posted from backgroundWorker_RunWorkerCompleted.
        /// </summary>
        private delegate void Delegate_backgroundWorker_RunWorkerCompleted();

        #endregion CST CLASS
    }

}
