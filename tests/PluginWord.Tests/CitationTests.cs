/*
 * Tests of citation building for the pane, run on the single UI thread: each case resets the
 * workstation, opens the pane, writes registry settings, searches, picks the first result and
 * selects a norm, optionally toggles reference boxes, then reads the HTML citation. Assertions
 * match HTML fragments with Contains, so only the part shown must appear. The last test instead
 * reads back the reference preferences stored in the registry after a result is chosen.
 */
using System.Linq;
using System.Windows.Forms;
using PluginWord.Classes;
using PluginWord.WSAideCitation;
using Xunit;

namespace PluginWord.Tests
{
    /// <summary>
    /// Règles de construction de la citation et des préférences de références.
    /// </summary>
    public class CitationTests
    {
        /// <summary>
        /// Citation du premier résultat de la recherche dans la norme donnée, avec ces réglages
        /// (nom, valeur), après avoir coché ou décoché les références données (+CODE / -CODE).
        /// </summary>
        private static string Citer(string recherche, string source, string norme, string[] reglages, params string[] coches)
        {
            return Ui.Executer(() =>
            {
                // Clears CALVOTO settings and the session, so every call starts unauthenticated
                // and Volet below goes through the login form again.
                Poste.Reinitialiser();
                ADXWordTaskPane1 volet = Hote.Volet();
                // Settings come as name/value pairs: the name at an even index, its value right
                // after, so the array must have an even length.
                for (int i = 0; i < reglages.Length; i += 2)
                {
                    // Written after the pane opens and before the search and the choice of result,
                    // so they are already stored when the citation is built.
                    RegistryHelpers.SetValue(reglages[i], reglages[i + 1]);
                }
                Hote.Volet(recherche, source);
                Hote.ChoisirResultat(volet, 0);
                // "RECO" maps to rdoRecommande and "LLUELLES" to rdoLluelles; any other value
                // falls back to rdoMcgill.
                RadioButton bouton = Ui.Trouver<RadioButton>(volet, norme == "RECO" ? "rdoRecommande" : norme == "LLUELLES" ? "rdoLluelles" : "rdoMcgill");
                // Volet with a search has just selected Recommandé, so only LLUELLES or MCGILL
                // need a click here.
                if (!bouton.Checked)
                {
                    // PerformClick raises the button's Click event as a user click would, rather
                    // than only changing Checked.
                    bouton.PerformClick();
                }
                foreach (string coche in coches)
                {
                    // Each entry is a sign then a reference code, e.g. "+AZ_MCGILL" gives code
                    // AZ_MCGILL, checked. Single throws if no item, or more than one, carries that
                    // code.
                    ListViewItem item = Hote.References(volet).Items.Cast<ListViewItem>().Single(i => ((ReferenceOAR)i.Tag).Code == coche.Substring(1));
                    item.Focused = true;
                    item.Checked = coche[0] == '+';
                }
                // Read from the Tag of lblReferenceFinale; null when no citation was built.
                return Hote.Citation(volet);
            });
        }

        /// <summary>
        /// Settings list for cases that keep the defaults.
        /// </summary>
        private static readonly string[] Aucun = new string[0];

        [Fact]
        public void LesReglagesDuSeparateurDesPartiesSontAppliques()
        {
            Assert.Contains("<strong>Tremblay c. Gagnon, 2019", Citer("tremblay gagnon", "J", "RECO", new[] { "FormatSeparateurItalique", "Séparateur sans italique" }));
            Assert.Contains("<strong>Tremblay <em>c</em> Gagnon, 2019", Citer("tremblay gagnon", "J", "RECO", new[] { "FormatSeparateurPoint", "Séparateur sans point" }));
            // McGill écrit « c » sans point : le réglage l'ajoute, et garde l'italique de la norme.
            Assert.Contains("<strong>Tremblay <em>c.</em> Gagnon, 2019", Citer("tremblay gagnon", "J", "MCGILL", new[] { "FormatSeparateurPoint", "Séparateur avec un point", "FormatMcGillPoints", "1" }));
        }

        [Fact]
        public void LaNormeMcGillRetireLesPointsDesNomsSaufAuSeparateur()
        {
            // With FormatMcGillPoints at "2", the dots in names go (J.-P. becomes J-P), but the
            // separator keeps "c."; at "1" the dots stay.
            Assert.Contains("<strong>Banque Nationale du Canada <em>c.</em> J-P Côté, 2014 QCCS 2875", Citer("banque cote", "J", "MCGILL", new[] { "FormatMcGillPoints", "2" }));
            Assert.Contains("<strong>Banque Nationale du Canada <em>c.</em> J.-P. Côté, 2014 QCCS 2875", Citer("banque cote", "J", "MCGILL", new[] { "FormatMcGillPoints", "1" }));
        }

        [Fact]
        public void LAnneeDeLaDecisionParaitSelonLaNorme()
        {
            // Lluelles : publié plus de trois ans après la décision.
            Assert.Contains("J.-P. Côté (2014), [2019] R.J.Q. 88 (C.S.)</strong>", Citer("banque cote", "J", "LLUELLES", Aucun));
            // Lluelles, publié l'année de la décision : pas d'année.
            Assert.Contains("<strong>Tremblay <em>c.</em> Gagnon, [2019] R.J.Q. 1501 (C.A.)</strong>", Citer("tremblay gagnon", "J", "LLUELLES", Aucun));
            // Une référence AZ Lluelles retire l'année.
            Assert.Contains("J.-P. Côté, [2019] R.J.Q. 88 (C.S.), AZ-51078123 (C.S.)</strong>", Citer("banque cote", "J", "LLUELLES", Aucun, "+AZ_LLUELLES"));
            // McGill avec la référence neutre : pas d'année.
            Assert.Contains("<strong>Tremblay <em>c</em> Gagnon, 2019 QCCA 1234, [2019] RJQ 1501 (CA)</strong>", Citer("tremblay gagnon", "J", "MCGILL", new[] { "FormatMcGillPoints", "1" }));
        }

        [Fact]
        public void UneReferenceAZMcGillDonneLAnneeEtLIndicationGeographique()
        {
            // With only the AZ reference checked, McGill puts the year in parentheses after the
            // parties and adds (QC).
            Assert.Contains("<strong>Tremblay <em>c</em> Gagnon (2019), AZ-51612345 (CA) (QC)</strong>", Citer("tremblay gagnon", "J", "MCGILL", new[] { "FormatMcGillPoints", "1" }, "-REFN_NEUTRE_MCGILL", "-REFREC_MCGILL", "+AZ_MCGILL"));
            // Une seule référence cochée sans indication géographique l'écarte.
            Assert.Contains("<strong>Tremblay <em>c</em> Gagnon (2019), [2019] RJQ 1501 (CA), AZ-51612345 (CA)</strong>", Citer("tremblay gagnon", "J", "MCGILL", new[] { "FormatMcGillPoints", "1" }, "-REFN_NEUTRE_MCGILL", "-REFREC_MCGILL", "+AZ_MCGILL", "+REFREC_MCGILL"));
        }

        [Fact]
        public void LaLegislationRetireLesParenthesesDeSaReference()
        {
            Assert.Contains("<strong>Loi sur la protection du consommateur, RLRQ, c. P-40.1</strong>", Citer("protection consommateur", "L", "RECO", Aucun));
        }

        [Fact]
        public void ChoisirUnResultatRetablitLesPreferencesDesNormes()
        {
            // The stored value lists references that choosing a result replaces; the assertion
            // below shows what it becomes.
            Citer("tremblay gagnon", "J", "RECO", new[] { "ChampsJurisprudence", "[PARTIES][REFN][AZ_LLUELLES][REFJE_LLUELLES][AZ_MCGILL]" });
            Assert.Equal("[PARTIES][REFN][PARTIES_LLUELLES][REFREC_LLUELLES][PARTIES_MCGILL][REFN_NEUTRE_MCGILL][REFREC_MCGILL]", Ui.Executer(() => RegistryHelpers.GetValue("ChampsJurisprudence")));
            // Une référence sans rang (ordre 0) après les références classées ne prend pas leur place.
            Citer("procureur", "J", "RECO", Aucun);
            Assert.EndsWith("[PARTIES_LLUELLES][REFREC_LLUELLES][PARTIES_MCGILL][REFREC_MCGILL][AZ_MCGILL]", Ui.Executer(() => RegistryHelpers.GetValue("ChampsJurisprudence")));
            // Same check for legislation, starting from a setting with only two references.
            Citer("code civil", "L", "RECO", new[] { "ChampsLegislation", "[TITRE][REF_MCGILL]" });
            Assert.Equal("[TITRE][REF_MCGILL][TITRE_LLUELLES][REF_LLUELLES][TITRE_MCGILL]", Ui.Executer(() => RegistryHelpers.GetValue("ChampsLegislation")));
        }
    }
}
