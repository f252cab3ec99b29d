/*
 * Adds a CALVOTO citation tool to Word through three entry points: a ribbon tab, an entry in
 * Word's document context menus, and a popup in the classic menu bar. Every button calls
 * AfficherPlugIn. AfficherPlugIn authenticates through AideRedaction if needed, then opens a
 * right-side task pane and copies the filtered current selection into the pane's search field.
 * Once startup completes, a certificate check is added to ServicePointManager. Word quitting
 * closes the AideRedaction session, and both registering and unregistering delete a registry tree.
 */
namespace PluginWord
{
    using PluginWord.Business;
    using PluginWord.Classes;
    using AddinExpress.MSO;
    using AddinExpress.WD;
    using MaterialSkin.Controls;
    using System;
    using System.ComponentModel;
    using System.Net;
    using System.Net.Security;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Word;

    /// <summary>
    /// AddinRegister and AddinUnregister pass this type to ADXRegister and ADXUnregister, and COM
    /// identifies the class that Office loads by this Guid and ProgId.
    /// </summary>
    [Guid("B6ED8785-51BE-4629-A464-2B19AB43CD90"), ProgId("PluginWord.AddinModule")]
    public class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Limits how many characters of the selection reach the search field; a 130-character
        /// selection shows a warning and keeps only its first 100 characters.
        /// </summary>
        private const int MaxCaracteresMenuContextuel = 100;
        private IContainer components;
        private ADXRibbonContextMenu adxRibbonContextMenuWord2010EtPlus;
        private ImageList imageList;
        private ADXRibbonMenu adxRibbonMenu1;
        private ADXRibbonButton butAideRedactionMenuContextuelWord2010EtPlus;
        private ADXRibbonTab adxRibbonTab;
        private ADXRibbonGroup adxRibbonGroup1;
        private ADXRibbonButton butInsererReferenceRibbon;
        private ADXWordTaskPanesManager adxWordTaskPanesManager1;
        private ADXWordTaskPanesCollectionItem panPanelAideRedaction;
        private ADXMainMenu adxMainMenu1;
        private ADXCommandBarPopup adxCommandBarPopup1;
        private ADXCommandBarButton butMenuPrincipalInsererReference;
        private ImageList imageList1;
        private ADXWordAppEvents adxWordAppEvents1;

        /// <summary>
        /// The Quit handler is attached only after InitializeComponent, because adxWordAppEvents1
        /// is created there and would still be null before it.
        /// </summary>
        public AddinModule()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            base.InsureCommandBarsSaved = false;
            this.InitializeComponent();
            this.adxWordAppEvents1.Quit += new EventHandler(this.adxWordAppEvents1_Quit);
        }

        private void adxWordAppEvents1_Quit(object sender, EventArgs e)
        {
            // Ends the AideRedaction session when Word raises Quit.
            AideRedaction.FermerSession();
        }

        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            // The handler is attached with +=, so it combines with any callback already set on
            // this process-wide ServicePointManager setting.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(this.ValidateRemoteCertificate);
        }

        private void AddinModule_OnRegisterOnUnregister(object sender, EventArgs e)
        {
            // Bound to both OnRegister and OnUnregister, so registering and unregistering both
            // remove the registry tree.
            RegistryHelpers.DeleteCalvotoTree();
        }

        private bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors policyErrors)
        {
            // Added to any callback already set, so every combined callback must accept the
            // certificate. This one accepts only a chain with no errors whose text contains
            // "calvoto" in any case.
            return policyErrors == SslPolicyErrors.None && certificate.ToString().ToLower().Contains("calvoto");
        }

        public override IContainer GetContainer()
        {
            // Creates the container lazily if none exists yet; InitializeComponent always assigns
            // a fresh one.
            if (this.components == null)
            {
                this.components = new Container();
            }
            return this.components;
        }

        [ComRegisterFunction]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        [ComUnregisterFunction]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        public static AddinModule CurrentInstance
        {
            get
            {
                // Is null when the current add-in instance is not an AddinModule.
                return (ADXAddinModule.CurrentInstance as AddinModule);
            }
        }

        public Word._Application WordApp
        {
            get
            {
                // Is null when the host is not a Word _Application.
                return (base.HostApplication as Word._Application);
            }
        }

        private void butMenuPrincipalInsererReference_Click(object sender)
        {
            // The main-menu, ribbon and context-menu buttons all end up in AfficherPlugIn.
            this.AfficherPlugIn();
        }

        private void butInsererReferenceRibbon_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.AfficherPlugIn();
        }

        private void butAideRedactionMenuContextuelWord2010EtPlus_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            this.AfficherPlugIn();
        }

        private void AfficherPlugIn()
        {
            // Authentication is tried once. If it still fails, the pane is never shown and stays
            // disabled, as InitializeComponent left it.
            if (!AideRedaction.IsAuthentifie)
            {
                AideRedaction.Authentification(null, false, false, null, false);
            }
            if (AideRedaction.IsAuthentifie)
            {
                this.panPanelAideRedaction.Enabled = true;
                this.panPanelAideRedaction.ShowTaskPane();
                this.panPanelAideRedaction.CurrentTaskPaneInstance.RegionState = ADXRegionState.Opened;
                // Text is copied only when the trimmed selection has at least one non-space
                // character.
                if (((this.WordApp.Selection != null) && (this.panPanelAideRedaction.CurrentTaskPaneInstance != null)) && (this.WordApp.Selection.Text.Trim().Length > 0))
                {
                    // Finds the search field by name, searching the pane's child controls
                    // recursively, and uses the first match.
                    MaterialSingleLineTextField box = (MaterialSingleLineTextField) this.panPanelAideRedaction.CurrentTaskPaneInstance.Controls.Find("txtChaineRecherche", true)[0];
                    string source = this.FiltrerTexte(this.WordApp.Selection.Text.Trim());
                    // The length is checked after filtering, so removed characters do not count
                    // toward the limit.
                    if (source.Length > MaxCaracteresMenuContextuel)
                    {
                        using Form proprietaire = new Form { TopMost = true };
                        MessageBox.Show(proprietaire, string.Format(AideRedaction.ObtenirMessage("ECPRRECMAXCARAC"), MaxCaracteresMenuContextuel));
                        source = source.Substring(0, MaxCaracteresMenuContextuel);
                    }
                    box.Text = source;
                }
                // Focus goes to the search field whether or not selection text was copied.
                MaterialSingleLineTextField control = (MaterialSingleLineTextField) this.panPanelAideRedaction.CurrentTaskPaneInstance.Controls.Find("txtChaineRecherche", true)[0];
                if (control != null)
                {
                    control.Focus();
                }
            }
        }

        private string FiltrerTexte(string source)
        {
            return source.Replace(((char) 7).ToString(), "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposing the container also disposes every component that was created with it.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every component is created with this.components so that Dispose releases it. The context
        /// menu attaches to each listed Word context menu, and the task pane is built from the
        /// ADXWordTaskPane1 class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AddinModule));
            this.adxRibbonContextMenuWord2010EtPlus = new ADXRibbonContextMenu(this.components);
            this.adxRibbonMenu1 = new ADXRibbonMenu(this.components);
            this.butAideRedactionMenuContextuelWord2010EtPlus = new ADXRibbonButton(this.components);
            this.imageList = new ImageList(this.components);
            this.adxRibbonTab = new ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new ADXRibbonGroup(this.components);
            this.butInsererReferenceRibbon = new ADXRibbonButton(this.components);
            this.imageList1 = new ImageList(this.components);
            this.adxWordTaskPanesManager1 = new ADXWordTaskPanesManager(this.components);
            this.panPanelAideRedaction = new ADXWordTaskPanesCollectionItem(this.components);
            this.adxMainMenu1 = new ADXMainMenu(this.components);
            this.adxCommandBarPopup1 = new ADXCommandBarPopup(this.components);
            this.butMenuPrincipalInsererReference = new ADXCommandBarButton(this.components);
            this.adxWordAppEvents1 = new ADXWordAppEvents(this.components);
            this.adxRibbonContextMenuWord2010EtPlus.ContextMenuNames.AddRange(new string[] { 
                "Word.ContextMenuXmlError", "Word.ContextMenuTextTable", "Word.ContextMenuTextLinked", "Word.ContextMenuTextEffect", "Word.ContextMenuTextEdit", "Word.ContextMenuText", "Word.ContextMenuTableWholeLinked", "Word.ContextMenuTableWhole", "Word.ContextMenuTableCell", "Word.ContextMenuTable", 
                "Word.ContextMenuSpell", "Word.ContextMenuSmartArtEditText", "Word.ContextMenuSmartArtEditSmartArt", "Word.ContextMenuSmartArtEdit1DShapeText", "Word.ContextMenuSmartArtEdit1DShape", "Word.ContextMenuSmartArtContentPane", "Word.ContextMenuSmartArtBackground", "Word.ContextMenuShapeFreeform", "Word.ContextMenuShapeConnector", "Word.ContextMenuShape", 
                "Word.ContextMenuScriptAnchor", "Word.ContextMenuRichTextFontParagraph", "Word.ContextMenuRichTextFont", "Word.ContextMenuRevision", "Word.ContextMenuReadOnlyMailTextTable", "Word.ContextMenuReadOnlyMailText", "Word.ContextMenuReadOnlyMailTableWhole", "Word.ContextMenuReadOnlyMailTableCell", "Word.ContextMenuReadOnlyMailTable", "Word.ContextMenuReadOnlyMailPictureTable", 
                "Word.ContextMenuReadOnlyMailListTable", "Word.ContextMenuReadOnlyMailList", "Word.ContextMenuReadOnlyMailHyperlink", "Word.ContextMenuPictureTable", "Word.ContextMenuPicture", "Word.ContextMenuPageNumberingOptions", "Word.ContextMenuOrganizationChart", "Word.ContextMenuOleObject", "Word.ContextMenuOfficePreviewHandlerWord", "Word.ContextMenuObjectsGroup", 
                "Word.ContextMenuObjectEditSegment", "Word.ContextMenuObjectEditPoint", "Word.ContextMenuNavigationPane", "Word.ContextMenuLockedReadingMode", "Word.ContextMenuListTable", "Word.ContextMenuList", "Word.ContextMenuInlinePicture", "Word.ContextMenuInlineBusinessCard", "Word.ContextMenuInkComment", "Word.ContextMenuInk", 
                "Word.ContextMenuHyperlink", "Word.ContextMenuHeadingTable", "Word.ContextMenuHeadingLinked", "Word.ContextMenuHeading", "Word.ContextMenuHeaderArea", "Word.ContextMenuGreetingLine", "Word.ContextMenuGrammarReading", "Word.ContextMenuGrammar", "Word.ContextMenuFramesetBorder", "Word.ContextMenuFrame", 
                "Word.ContextMenuFootnote", "Word.ContextMenuFooterArea", "Word.ContextMenuFloatingPicture", "Word.ContextMenuFieldForm", "Word.ContextMenuFieldDisplayListNumbers", "Word.ContextMenuFieldDisplay", "Word.ContextMenuFieldAutoTextList", "Word.ContextMenuFieldAutoSignatureList", "Word.ContextMenuField", "Word.ContextMenuEquation", 
                "Word.ContextMenuEndnote", "Word.ContextMenuDropCap", "Word.ContextMenuDocumentStructureNode", "Word.ContextMenuDiagram", "Word.ContextMenuCurveSegment", "Word.ContextMenuCurve", "Word.ContextMenuConnectorClassic", "Word.ContextMenuConflicts", "Word.ContextMenuComment", "Word.ContextMenuCoAuthoringState", 
                "Word.ContextMenuChartWalls", "Word.ContextMenuChartUpBars", "Word.ContextMenuChartTrendlineLabel", "Word.ContextMenuChartTrendline", "Word.ContextMenuChartTitle", "Word.ContextMenuChartSketchMode", "Word.ContextMenuChartSideWall", "Word.ContextMenuChartSeriesLine", "Word.ContextMenuChartPlotArea", "Word.ContextMenuChartLegendEntry", 
                "Word.ContextMenuChartLegend", "Word.ContextMenuChartLeaderLines", "Word.ContextMenuChartHighLowLine", "Word.ContextMenuChartGridlines", "Word.ContextMenuChartFloor", "Word.ContextMenuChartErrorBars", "Word.ContextMenuChartDisplayUnit", "Word.ContextMenuChartDataTable", "Word.ContextMenuChartDataSeries", "Word.ContextMenuChartDataPoint", 
                "Word.ContextMenuChartDataLabels", "Word.ContextMenuChartDataLabel", "Word.ContextMenuChartBackWall", "Word.ContextMenuChartAxis", "Word.ContextMenuChartAxisTitle", "Word.ContextMenuChartArea", "Word.ContextMenuCanvasClassic", "Word.ContextMenuCanvas", "Word.ContextMenuAddressBlock", "Word.ContextMenuActiveXControl"
             });
            this.adxRibbonContextMenuWord2010EtPlus.Controls.Add(this.adxRibbonMenu1);
            this.adxRibbonContextMenuWord2010EtPlus.Ribbons = ADXRibbons.msrWordDocument;
            this.adxRibbonMenu1.Caption = "CALVOTO";
            this.adxRibbonMenu1.Controls.Add(this.butAideRedactionMenuContextuelWord2010EtPlus);
            this.adxRibbonMenu1.Id = "adxRibbonMenu_e95d96dd0cf043158672ef0d9dc1f415";
            this.adxRibbonMenu1.Image = 0;
            this.adxRibbonMenu1.ImageList = this.imageList;
            this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonMenu1.Ribbons = ADXRibbons.msrWordDocument;
            this.butAideRedactionMenuContextuelWord2010EtPlus.Caption = "Outil d'aide à la citation";
            this.butAideRedactionMenuContextuelWord2010EtPlus.Id = "adxRibbonButton_b26a4296fa5940a6b308b7ea5e269006";
            this.butAideRedactionMenuContextuelWord2010EtPlus.Image = 0;
            this.butAideRedactionMenuContextuelWord2010EtPlus.ImageList = this.imageList;
            this.butAideRedactionMenuContextuelWord2010EtPlus.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.butAideRedactionMenuContextuelWord2010EtPlus.Ribbons = ADXRibbons.msrWordDocument;
            this.butAideRedactionMenuContextuelWord2010EtPlus.OnClick += new ADXRibbonOnAction_EventHandler(this.butAideRedactionMenuContextuelWord2010EtPlus_OnClick);
            this.imageList.ImageStream = ((ImageListStreamer)manager.GetObject("imageList.ImageStream"));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "CALVOTO");
            this.imageList.Images.SetKeyName(1, "Crayon");
            this.adxRibbonTab.Caption = "     CALVOTO     ";
            this.adxRibbonTab.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab.Id = "adxRibbonTab_845512c6134b4171a276ca8d2cd557d7";
            this.adxRibbonTab.Ribbons = ADXRibbons.msrWordDocument;
            this.adxRibbonGroup1.Controls.Add(this.butInsererReferenceRibbon);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_13498ed388b1475e8f1a37dffd154c3a";
            this.adxRibbonGroup1.Image = 0;
            this.adxRibbonGroup1.ImageList = this.imageList;
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = ADXRibbons.msrWordDocument;
            this.butInsererReferenceRibbon.Caption = "Outil d'aide à la citation";
            this.butInsererReferenceRibbon.Id = "adxRibbonButton_d42171ab1b7a47de96640cdfe1441ac1";
            this.butInsererReferenceRibbon.Image = 0;
            this.butInsererReferenceRibbon.ImageList = this.imageList1;
            this.butInsererReferenceRibbon.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.butInsererReferenceRibbon.Ribbons = ADXRibbons.msrWordDocument;
            this.butInsererReferenceRibbon.Size = ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.butInsererReferenceRibbon.OnClick += new ADXRibbonOnAction_EventHandler(this.butInsererReferenceRibbon_OnClick);
            this.imageList1.ImageStream = ((ImageListStreamer)manager.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LogoCALVOTOBouton.ico");
            this.adxWordTaskPanesManager1.Items.Add(this.panPanelAideRedaction);
            this.adxWordTaskPanesManager1.SetOwner(this);
            this.panPanelAideRedaction.AlwaysShowHeader = true;
            this.panPanelAideRedaction.CloseButton = true;
            this.panPanelAideRedaction.Enabled = false;
            this.panPanelAideRedaction.Position = ADXWordTaskPanePosition.Right;
            this.panPanelAideRedaction.Splitter = ADXWordSplitter.None;
            this.panPanelAideRedaction.TaskPaneClassName = "PluginWord.ADXWordTaskPane1";
            this.adxMainMenu1.CommandBarName = "Menu Bar";
            this.adxMainMenu1.CommandBarTag = "91068ba0-5f46-47e1-b286-5befa902a69a";
            this.adxMainMenu1.Controls.Add(this.adxCommandBarPopup1);
            this.adxMainMenu1.SupportedApp = ADXOfficeHostApp.Microsoft_Word;
            this.adxMainMenu1.SupportedApps = ADXOfficeHostApp.Microsoft_Word;
            this.adxMainMenu1.UpdateCounter = 7;
            this.adxCommandBarPopup1.BeforeID = 30003;
            this.adxCommandBarPopup1.Caption = "CALVOTO";
            this.adxCommandBarPopup1.Controls.Add(this.butMenuPrincipalInsererReference);
            this.adxCommandBarPopup1.ControlTag = "c5dedd86-1626-4c54-be78-8fbfbebad679";
            this.adxCommandBarPopup1.UpdateCounter = 2;
            this.butMenuPrincipalInsererReference.Caption = "Outil d'aide à la citation";
            this.butMenuPrincipalInsererReference.ControlTag = "2992dad1-f1cc-47b1-97ff-e1bef53deba9";
            this.butMenuPrincipalInsererReference.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.butMenuPrincipalInsererReference.UpdateCounter = 10;
            this.butMenuPrincipalInsererReference.Click += new ADXClick_EventHandler(this.butMenuPrincipalInsererReference_Click);
            base.AddinName = "Outil d'aide à la citation";
            base.SupportedApps = ADXOfficeHostApp.Microsoft_Word;
            base.AddinStartupComplete += new ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            base.OnRegister += new EventHandler(this.AddinModule_OnRegisterOnUnregister);
            base.OnUnregister += new EventHandler(this.AddinModule_OnRegisterOnUnregister);
        }
    }
}
