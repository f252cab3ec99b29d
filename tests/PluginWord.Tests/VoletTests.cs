/*
 * Uses the citation task pane inside the test Word host the way a user would: searching each
 * source, choosing a result, ticking references, changing the norm, sorting, the full-text viewer,
 * help bubbles, links, configuration, quitting, the operational message, reopening an expired
 * session and collapsing the pane. Results are checked in the pane's controls, in registry values
 * read through RegistryHelpers, and in the journal the test service writes. The expected titles
 * and codes therefore depend on the fixed data in the folder named by CALVOTO_TESTS. Hote.Volet
 * reuses a pane that is already open and logs in only when not authenticated, so the same pane
 * instance can pass from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.WSAideCitation;
using Xunit;

namespace PluginWord.Tests
{
    /// <summary>
    /// Le volet d'aide à la citation, utilisé comme le fait l'usager.
    /// </summary>
    public class VoletTests
    {
        /// <summary>
        /// Returns the text of one column for every row, in display order; column 1 holds the
        /// document title in the result list.
        /// </summary>
        private static string[] Textes(ListView liste, int colonne)
        {
            return liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[colonne].Text).ToArray();
        }

        /// <summary>
        /// Each Hote.Volet call picks the source radio button (J, L or D) and goes back to the
        /// Recommandé norm before it types the query. The status label shows the "found" message
        /// when there are hits and the "none" message for an empty list. The upper-case
        /// "PROTECTION" still matches the statute title.
        /// </summary>
        [Fact]
        public void LaRechercheListeLesDocumentsDeLaSourceChoisie()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                ListView resultats = Ui.Trouver<ListView>(volet, "lsvReferences");
                Label ligne = Ui.Trouver<Label>(volet, "lblReferenceFinale");
                Assert.Equal(new[] { "Tremblay c. Gagnon, 2019 QCCA 1234" }, Textes(resultats, 1));
                Assert.Equal(AideRedaction.ObtenirMessage("ECPRRESULTATTRO"), ligne.Text);

                Hote.Volet("PROTECTION consommateur", "L");
                Assert.Equal(new[] { "Loi sur la protection du consommateur, RLRQ, c. P-40.1" }, Textes(resultats, 1));

                Hote.Volet("introuvable", "D");
                Assert.Empty(resultats.Items);
                Assert.Equal(AideRedaction.ObtenirMessage("ECPRRESULTATAUC"), ligne.Text);

                // Moins de trois caractères : la liste est vidée et rien n'est cherché.
                Hote.Volet("Lapointe", "D");
                // One hit first, so the emptying below is caused by the two-letter query and not
                // by a search with no results.
                Assert.Single(resultats.Items);
                Hote.Rechercher(volet, "La");
                Assert.Empty(resultats.Items);
            });
        }

        /// <summary>
        /// Choosing the first result fills the reference list with the codes PARTIES, REFN, REC,
        /// REC0, REFN0 in that order, all ticked by default. It also builds a bold HTML citation
        /// that joins every part, and it enables the insert button.
        /// </summary>
        [Fact]
        public void ChoisirUnResultatListeSesReferencesEtConstruitLaCitation()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                Hote.ChoisirResultat(volet, 0);
                ListView references = Hote.References(volet);
                Assert.Equal(new[] { "PARTIES", "REFN", "REC", "REC0", "REFN0" }, references.Items.Cast<ListViewItem>().Select(i => ((ReferenceOAR)i.Tag).Code));
                Assert.True(references.Items.Cast<ListViewItem>().All(i => i.Checked));
                Assert.Equal("Tremblay c. Gagnon", references.Items[0].SubItems[1].Text);
                Assert.Contains("<strong>Tremblay <em>c.</em> Gagnon, 2019 QCCA 1234, [2019] R.J.Q. 1501 (C.A.), J.E. 2019-1402 (C.A.), AZ-51612345</strong>", Hote.Citation(volet));
                Assert.True(Ui.Trouver<Button>(volet, "butInserer").Enabled);
            });
        }

        /// <summary>
        /// Index 3 is REC0 in the order checked by the previous test. Unticking it removes that
        /// reporter from the citation and the [REC0] marker from the stored ChampsJurisprudence
        /// value, and the journal records the remaining codes joined by dashes.
        /// </summary>
        [Fact]
        public void CocherUneReferenceRefaitLaCitationEtLaRetient()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                Hote.ChoisirResultat(volet, 0);
                ListViewItem recueil = Hote.References(volet).Items[3];
                recueil.Focused = true;
                recueil.Checked = false;
                Assert.DoesNotContain("J.E. 2019-1402", Hote.Citation(volet));
                Assert.DoesNotContain("[REC0]", RegistryHelpers.GetValue("ChampsJurisprudence"));
                Assert.Contains(Poste.Journal(), l => l.EndsWith("PersonnaliserReference=PARTIES-REFN-REC-REFN0"));

                // Ticking it again restores the citation. Splitting on "[REC0]" and skipping the
                // first piece leaves one piece per occurrence, so Single proves the marker was
                // added back exactly once, not duplicated.
                recueil.Checked = true;
                Assert.Contains("J.E. 2019-1402", Hote.Citation(volet));
                Assert.Single(RegistryHelpers.GetValue("ChampsJurisprudence").Split(new[] { "[REC0]" }, StringSplitOptions.None).Skip(1));
            });
        }

        /// <summary>
        /// The McGill norm replaces the references with four codes of its own. It is saved as
        /// NormeChoisi in the registry and reported to the journal.
        /// </summary>
        [Fact]
        public void ChangerDeNormeListeSesReferencesEtLaRetient()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                Hote.ChoisirResultat(volet, 0);
                Ui.Trouver<RadioButton>(volet, "rdoMcgill").PerformClick();
                Assert.Equal(new[] { "PARTIES_MCGILL", "REFN_NEUTRE_MCGILL", "REFREC_MCGILL", "AZ_MCGILL" }, Hote.References(volet).Items.Cast<ListViewItem>().Select(i => ((ReferenceOAR)i.Tag).Code));
                Assert.Equal("MCGILL", RegistryHelpers.GetValue("NormeChoisi"));
                Assert.Contains(Poste.Journal(), l => l.EndsWith("Norme=MCGILL"));
                // Puts the open pane back on Recommandé, because the same pane can be reused by
                // later tests that do not search.
                Ui.Trouver<RadioButton>(volet, "rdoRecommande").PerformClick();
            });
        }

        /// <summary>
        /// "gagnon" returns two rows, Tremblay first. The first click on column 1 sorts ascending,
        /// so Gagnon comes first, and journals the sort preference. The second click on the same
        /// column reverses the order. The clicks are raised through the protected OnColumnClick by
        /// reflection.
        /// </summary>
        [Fact]
        public void CliquerUneColonneTrieLesResultats()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("gagnon");
                ListView resultats = Ui.Trouver<ListView>(volet, "lsvReferences");
                Assert.Equal(new[] { "Tremblay c. Gagnon, 2019 QCCA 1234", "Gagnon c. Procureur général du Québec, [1994] R.J.Q. 2215 (C.A.)" }, Textes(resultats, 1));
                Hote.Evenement(resultats, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.StartsWith("Gagnon", Textes(resultats, 1)[0]);
                Assert.Contains(Poste.Journal(), l => l.EndsWith("PreferenceTri=Source : Jurisprudence - Ascendant - Colonne : Jurisprudence"));
                Hote.Evenement(resultats, "OnColumnClick", new ColumnClickEventArgs(1));
                Assert.StartsWith("Tremblay", Textes(resultats, 1)[0]);
            });
        }

        /// <summary>
        /// An x of 20 lands on the full-text icon column. Clicking there opens the viewer for
        /// document 1001, and a second click on the same row must not open another viewer for it.
        /// </summary>
        [Fact]
        public void LIconeTIOuvreLeTexteIntegralEtSesAutresFormats()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                // Le survol de l'icône pose le curseur de la liste (SendMessage de user32).
                ListView resultats = Ui.Trouver<ListView>(volet, "lsvReferences");
                Hote.Evenement(resultats, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, resultats.Items[0].Bounds.Y + 2, 0));
                Assert.Same(Cursors.Hand, resultats.Cursor);
                Hote.ChoisirResultat(volet, 0, true);
                frmVoirTexteIntegral texte = Ui.Ouvert<frmVoirTexteIntegral>();
                Assert.Equal(1001, texte.DocumentCode);
                Hote.ChoisirResultat(volet, 0, true);
                Assert.Single(Application.OpenForms.OfType<frmVoirTexteIntegral>(), f => f.DocumentCode == 1001);

                // Le format est écrit dans le dossier temporaire puis ouvert ; sous Mono, l'ouverture
                // par le shell échoue et le message du service le dit.
                LinkLabel pdf = texte.Controls.Find("flpAutresFormats", true).Single().Controls.OfType<LinkLabel>().First();
                Ui.QuandMessage(DialogResult.OK);
                Hote.Evenement(pdf, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(pdf.Links[0]));
                // The expected path is the temp folder plus TexteIntegralCALVOTO0.pdf. Its bytes
                // must equal the fixture file, and the single message box must be the
                // ECTIEXTENSION text with [EXTENSION] replaced by "pdf".
                string fichier = string.Format("{0}\\TexteIntegralCALVOTO{1}.{2}", Path.GetTempPath(), 0, "pdf");
                Assert.Equal(File.ReadAllBytes(Path.Combine(Poste.Dossier, "Donnees", "Formats", "1001.pdf")), File.ReadAllBytes(fichier));
                Assert.Equal(AideRedaction.ObtenirMessage("ECTIEXTENSION").Replace("[EXTENSION]", "pdf"), Ui.Messages.Single());

                // Une fois fermé, le visualiseur est oublié : le suivant est neuf.
                texte.Close();
                // Another icon click after closing must give a new viewer instance. It is closed
                // so no viewer stays open for the tests that follow.
                Hote.ChoisirResultat(volet, 0, true);
                Assert.NotSame(texte, Ui.Ouvert<frmVoirTexteIntegral>());
                Ui.Ouvert<frmVoirTexteIntegral>().Close();
            });
        }

        /// <summary>
        /// Two help buttons each open a bubble; each reaction is queued just before its own click
        /// and closes the bubble once read. The message Tag must start with the bold section title,
        /// and the link must be the help address for that section. They are asserted after
        /// Executer, since the bubbles write into the captured array.
        /// </summary>
        [Fact]
        public void LesBullesDAideMontrentLeTexteEtLeLienDuService()
        {
            string[] bulles = new string[4];
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet();
                Ui.Quand<frmBulleAide>(f =>
                {
                    bulles[0] = (string)Ui.Trouver<Control>(f, "lblMessage").Tag;
                    bulles[1] = Ui.Trouver<Control>(f, "lnkUrl").Text;
                    f.Close();
                });
                Ui.Trouver<Button>(volet, "btnAideBoiteRecherche").PerformClick();
                Ui.Quand<frmBulleAide>(f =>
                {
                    bulles[2] = (string)Ui.Trouver<Control>(f, "lblMessage").Tag;
                    bulles[3] = Ui.Trouver<Control>(f, "lnkUrl").Text;
                    f.Close();
                });
                Ui.Trouver<Button>(volet, "btnAideCheckboxReference").PerformClick();
            });
            Assert.StartsWith("<b>Recherche</b>", bulles[0]);
            Assert.Equal("http://127.0.0.1:48080/aide/recherche", bulles[1]);
            Assert.StartsWith("<b>Références</b>", bulles[2]);
            Assert.Equal("http://127.0.0.1:48080/aide/references", bulles[3]);
        }

        /// <summary>
        /// The expected order is the three pane links, then the three links on the login form. Each
        /// click queues an OK for the message box that shows the address. The address is taken as
        /// the last line of each recorded message, trimmed.
        /// </summary>
        [Fact]
        public void LesLiensOuvrentLeursAdresses()
        {
            string[] adresses =
            {
                "http://127.0.0.1:48080/aide", "http://127.0.0.1:48080/commentaires", "http://127.0.0.1:48080/nous-joindre",
                "https://portal.example/identification/acces_recup.aspx?typePage=0", "https://portal.example/identification/motdepasse_recup.aspx?typePage=0",
                "https://help.portal.example/robohelp/robo/server/OAC/projects/OAC/Comment_obtenir_un_nouveau_code_d_acces.htm"
            };
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet();
                // Sous Mono, l'ouverture par le shell échoue : chaque adresse est alors montrée.
                foreach (string lien in new[] { "lnkAide", "lnkCommentaires", "lnkNousJoindre" })
                {
                    Ui.QuandMessage(DialogResult.OK);
                    LinkLabel menu = Ui.Trouver<LinkLabel>(volet, lien);
                    Hote.Evenement(menu, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(menu.Links[0]));
                }
                // The login form is only constructed, never shown; its links are found in its
                // control tree and clicked through OnLinkClicked.
                using (frmAuthentification connexion = new frmAuthentification(""))
                {
                    foreach (string lien in new[] { "lnkCodeOublie", "lnkPasswordOublie", "lnkCreerCodeAcces" })
                    {
                        Ui.QuandMessage(DialogResult.OK);
                        LinkLabel lienConnexion = Ui.Trouver<LinkLabel>(connexion, lien);
                        Hote.Evenement(lienConnexion, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(lienConnexion.Links[0]));
                    }
                }
            });
            Assert.Equal(adresses, Ui.Messages.Select(m => m.Split('\n').Last().Trim()));
        }

        /// <summary>
        /// The configuration dialog is filled by its reaction: it reads the system-info text,
        /// selects formats 1, 5 and 7, and confirms with OK. The test then checks the three
        /// registry values, the Action=Configuration journal line, and that the citation for the
        /// chosen result is still built.
        /// </summary>
        [Fact]
        public void LaConfigurationEstEnregistreeJourniseeEtAppliquee()
        {
            string infos = null;
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                Hote.ChoisirResultat(volet, 0);
                Ui.Quand<frmConfiguration>(f =>
                {
                    infos = Ui.Trouver<Control>(f, "txtInfosSystem").Text;
                    Ui.Trouver<RadioButton>(f, "radioFormat1").Checked = true;
                    Ui.Trouver<RadioButton>(f, "radioFormat5").Checked = true;
                    Ui.Trouver<RadioButton>(f, "radioFormat7").Checked = true;
                    Ui.Trouver<Button>(f, "butOK").PerformClick();
                });
                LinkLabel configuration = Ui.Trouver<LinkLabel>(volet, "linkConfiguration");
                Hote.Evenement(configuration, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(configuration.Links[0]));

                Assert.Equal("1", RegistryHelpers.GetValue("FormatMcGillPoints"));
                Assert.Equal("Séparateur sans italique", RegistryHelpers.GetValue("FormatSeparateurItalique"));
                Assert.Equal("Séparateur avec un point", RegistryHelpers.GetValue("FormatSeparateurPoint"));
                Assert.Contains(Poste.Journal(), l => l.EndsWith("Action=Configuration"));
                Assert.Contains("Tremblay c. Gagnon, 2019 QCCA 1234", Hote.Citation(volet));
                // A second dialog, built directly and never shown, must read back the three
                // choices from the registry.
                using (frmConfiguration relue = new frmConfiguration((Word.Application)volet.WordAppObj, "2"))
                {
                    Assert.True(Ui.Trouver<RadioButton>(relue, "radioFormat1").Checked);
                    Assert.True(Ui.Trouver<RadioButton>(relue, "radioFormat5").Checked);
                    Assert.True(Ui.Trouver<RadioButton>(relue, "radioFormat7").Checked);
                }
            });
            // The captured system information must contain this exact Office line, double space
            // included.
            Assert.Contains("Office  : Office 2016 / 2019 / 365 (16.0)", infos);
        }

        /// <summary>
        /// Quitting hides the pane and empties the search box. Ui.Attendre then pumps messages
        /// until the service no longer authorizes the old session and the add-in is logged out.
        /// </summary>
        [Fact]
        public void QuitterFermeLaSessionEtMasqueLeVolet()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                string session = AideRedaction.GUIDSession;
                LinkLabel quitter = Ui.Trouver<LinkLabel>(volet, "linkQuitter");
                Hote.Evenement(quitter, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(quitter.Links[0]));
                Assert.False(volet.Visible);
                Assert.Equal("", Ui.Trouver<Control>(volet, "txtChaineRecherche").Text);
                Ui.Attendre(() => !Poste.SessionOuverte(Poste.Code, session) && !AideRedaction.IsAuthentifie);
            });
        }

        /// <summary>
        /// Rewrites the operational-information fixture, replacing the number 60000 with 300 and
        /// the notice text with "Premier avis". The test waits until the pane shows that notice,
        /// then rewrites it with "Second avis" and waits again. The finally block puts the original
        /// file back for later tests.
        /// </summary>
        [Fact]
        public void LeMessageOperationnelEstReluAIntervalle()
        {
            string fichier = Path.Combine(Poste.Dossier, "Donnees", "InformationOperationnelle.xml");
            string original = File.ReadAllText(fichier);
            try
            {
                Ui.Executer(() =>
                {
                    Poste.Reinitialiser();
                    File.WriteAllText(fichier, original.Replace("60000", "300").Replace("Entretien planifié", "Premier avis"));
                    ADXWordTaskPane1 volet = Hote.Volet();
                    Control message = Ui.Trouver<Control>(volet, "txtMessageOperationnel");
                    Ui.Attendre(() => message.Text.StartsWith("Premier avis"));
                    File.WriteAllText(fichier, original.Replace("60000", "300").Replace("Entretien planifié", "Second avis"));
                    Ui.Attendre(() => message.Text.StartsWith("Second avis"));
                });
            }
            finally
            {
                File.WriteAllText(fichier, original);
            }
        }

        /// <summary>
        /// The session is closed directly on the service while the add-in still believes it is
        /// logged in. No login reaction is queued, so any login form would fail the test. The next
        /// search must still return the expected row under a new session GUID that the service
        /// reports as open.
        /// </summary>
        [Fact]
        public void UneSessionExpireeEstRouverteEtLAppelRepris()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet();
                string session = AideRedaction.GUIDSession;
                using (ServiceOAC service = new ServiceOAC())
                {
                    service.FermerSession(new InformationClient { Code = Poste.Code, SessionGuid = session });
                }
                // « Se souvenir de moi » : la reconnexion se fait sans redemander les accès.
                Hote.Volet("tremblay gagnon");
                Assert.Equal(new[] { "Tremblay c. Gagnon, 2019 QCCA 1234" }, Textes(Ui.Trouver<ListView>(volet, "lsvReferences"), 1));
                Assert.NotEqual(session, AideRedaction.GUIDSession);
                Assert.True(Poste.SessionOuverte(Poste.Code, AideRedaction.GUIDSession));
            });
        }

        /// <summary>
        /// Starts without Poste.Reinitialiser and uses whatever pane is open or opens one. Clicking
        /// the arrow collapses the pane to a height of 146, and clicking the user-name label brings
        /// it back to 421.
        /// </summary>
        [Fact]
        public void LaFlecheReplieLeVoletEtUnClicLeDeplie()
        {
            Ui.Executer(() =>
            {
                ADXWordTaskPane1 volet = Hote.Volet();
                Hote.Evenement(Ui.Trouver<PictureBox>(volet, "pic_box_up"), "OnClick", EventArgs.Empty);
                Assert.Equal(146, volet.Height);
                Hote.Evenement(Ui.Trouver<Label>(volet, "lblNomUsager"), "OnClick", EventArgs.Empty);
                Assert.Equal(421, volet.Height);
            });
        }
    }
}
