/*
 * These tests drive a simulated Word window (HoteWord.FenetreWord) together with the add-in
 * module, and run each scenario inside Ui.Executer. They cover registration and unregistration in
 * the current user's registry, and opening the task pane from the ribbon, the main menu and the
 * document's context menu with the selection copied into the search box. They also cover inserting
 * a formatted citation at the selection, closing the session when Word closes, and the certificate
 * check the add-in installs. The tests share process-wide state: the registry, the Poste fixture
 * and the ServicePointManager callback.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using PluginWord.Business;
using PluginWord.Classes;
using Xunit;

namespace PluginWord.Tests
{
    /// <summary>
    /// Ce que Word fait avec le complément : inscription, chargement, commandes, sélection,
    /// insertion, fermeture.
    /// </summary>
    public class WordTests
    {
        /// <summary>
        /// Current-user registry key for the add-in's registration, whose "Assembly" value must
        /// point to the tested assembly and which unregistration must delete.
        /// </summary>
        private const string CleComplement = @"Software\Microsoft\Office\Word\Addins\PluginWord.AddinModule";

        [Fact]
        public void InscriptionEtDesinscriptionVidentLesReglagesCalvoto()
        {
            Ui.Executer(() =>
            {
                // A setting is written just before each call, so the later false result proves the
                // call itself removed the settings tree rather than finding it already absent.
                RegistryHelpers.SetValue("NormeChoisi", "MCGILL");
                AddinModule.AddinRegister(typeof(AddinModule));
                Assert.False(RegistryHelpers.ExistsCalvotoTree());
                using (RegistryKey cle = Registry.CurrentUser.OpenSubKey(CleComplement))
                {
                    Assert.Equal(typeof(AddinModule).Assembly.Location, cle.GetValue("Assembly"));
                }

                RegistryHelpers.SetValue("NormeChoisi", "MCGILL");
                AddinModule.AddinUnregister(typeof(AddinModule));
                Assert.False(RegistryHelpers.ExistsCalvotoTree());
                Assert.Null(Registry.CurrentUser.OpenSubKey(CleComplement));
                // Word ne charge plus le complément : pas d'onglet CALVOTO.
                using (HoteWord.FenetreWord word = new HoteWord.FenetreWord())
                {
                    word.Show();
                    // Single requires exactly one tab control in the Word window, and none of its
                    // pages may carry the add-in's tab name once it is unregistered.
                    Assert.DoesNotContain(word.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>(), p => p.Text.Trim() == "CALVOTO");
                    word.Hide();
                }
            });
        }

        [Fact]
        public void ChaqueCommandeDeWordOuvreLeVoletAvecLaSelection()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                HoteWord.FenetreWord word = Hote.Word();
                RichTextBox document = Hote.Document(word);
                // Select(5, 16) covers "Tremblay " (9), the control character (1) and "Gagnon"
                // (6), so the expected search text shows the control character is dropped while
                // the space is kept.
                document.Text = "Voir Tremblay " + (char)7 + "Gagnon.";
                document.Select(5, 16);
                // The fixture is prepared for a connection before each ribbon click in these
                // tests.
                Poste.PrevoirConnexion();
                Hote.CliquerRuban(word);
                ADXWordTaskPane1 volet = Ui.Ouvert<ADXWordTaskPane1>();
                Control recherche = Ui.Trouver<Control>(volet, "txtChaineRecherche");
                Assert.Equal("Tremblay Gagnon", recherche.Text);

                // Menu principal, puis menu contextuel du document ; une sélection de plus de 100
                // caractères est annoncée puis tronquée.
                volet.Hide();
                // A 120-character selection exceeds the limit: a message is answered with OK, the
                // search text keeps the first 100 characters, and the message mentions 100.
                document.Text = new string('x', 120);
                document.SelectAll();
                Ui.QuandMessage(DialogResult.OK);
                // Single fails unless the window has exactly one menu strip with exactly one
                // matching top-level item; its first entry opens the pane.
                word.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "CALVOTO").DropDownItems[0].PerformClick();
                Assert.True(volet.Visible);
                Assert.Equal(new string('x', 100), recherche.Text);
                Assert.Contains("100", Ui.Messages.Single());

                volet.Hide();
                document.Text = "Code civil";
                document.SelectAll();
                // The same command is reached through the document's context menu, whose first
                // entry's label is checked before it is clicked.
                ToolStripMenuItem menu = (ToolStripMenuItem)document.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(m => m.Text == "CALVOTO");
                Assert.Equal("Outil d'aide à la citation", menu.DropDownItems[0].Text);
                menu.DropDownItems[0].PerformClick();
                Assert.True(volet.Visible);
                Assert.Equal("Code civil", recherche.Text);
            });
        }

        [Fact]
        public void InsererPlaceLaCitationAvecSaMiseEnFormeALaSelection()
        {
            Ui.Executer(() =>
            {
                // Opens the pane on a search and picks the first result, so the insert button has
                // a citation to place.
                ADXWordTaskPane1 volet = Hote.Volet("tremblay gagnon");
                Hote.ChoisirResultat(volet, 0);
                RichTextBox document = Hote.Document(Hote.Word());
                document.Text = "Selon [ici].";
                // Select(6, 5) covers "[ici]" after "Selon ", so insertion replaces only the
                // placeholder and the trailing period must survive.
                document.Select(6, 5);
                Ui.Trouver<Button>(volet, "butInserer").PerformClick();

                Assert.StartsWith("Selon Tremblay c. Gagnon, 2019 QCCA 1234", document.Text);
                Assert.EndsWith(".", document.Text);
                // Characters 6 to 13 are "Tremblay" (bold); characters 15 and 16 are "c."
                // (italic), so formatting is checked per run.
                document.Select(6, 8);
                Assert.True(document.SelectionFont.Bold);
                document.Select(15, 2);
                Assert.True(document.SelectionFont.Italic);
                // The insertion must also be recorded in the fixture's log as an action line.
                Assert.Contains(Poste.Journal(), l => l.EndsWith("Action=InsererReference"));
            });
        }

        [Fact]
        public void FermerWordFermeLaSession()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                HoteWord.FenetreWord word = Hote.Demarrer();
                Poste.PrevoirConnexion();
                Hote.CliquerRuban(word);
                // The session identifier is read after the ribbon click has opened a session, so
                // it can be checked before and after closing.
                string session = AideRedaction.GUIDSession;
                Assert.True(Poste.SessionOuverte(Poste.Code, session));
                word.Close();
                // Closing may finish after Close returns, so the test waits for the session to end
                // and the window to be disposed.
                Ui.Attendre(() => !Poste.SessionOuverte(Poste.Code, session));
                Ui.Attendre(() => word.IsDisposed);
            });
        }

        [Fact]
        public void SeulUnCertificatSansErreurNommantCalvotoEstAccepte()
        {
            Ui.Executer(() =>
            {
                // Clearing the callback first ensures the one read after Word starts and closes is
                // the one the add-in installed.
                ServicePointManager.ServerCertificateValidationCallback = null;
                Hote.Demarrer().Close();
                RemoteCertificateValidationCallback verification = ServicePointManager.ServerCertificateValidationCallback;
                X509Certificate2 calvoto = new X509Certificate2(Convert.FromBase64String(CertificatCalvoto));
                X509Certificate2 autre = new X509Certificate2(Convert.FromBase64String(CertificatAutre));
                // Only the expected certificate with no policy errors passes; chain errors reject
                // it, and another subject is rejected even without errors. Sender and chain are
                // passed as null.
                Assert.True(verification(null, calvoto, null, SslPolicyErrors.None));
                Assert.False(verification(null, calvoto, null, SslPolicyErrors.RemoteCertificateChainErrors));
                Assert.False(verification(null, autre, null, SslPolicyErrors.None));
            });
        }

        // Certificats autosignés (openssl, EC P-256) : CN=service.calvoto.example et CN=service.exemple.org.
        private const string CertificatCalvoto = "MIIBmzCCAUGgAwIBAgIUdnl3iaRfvcLP4r5iwbybzgKgcXUwCgYIKoZIzj0EAwIwIjEgMB4GA1UEAwwXc2VydmljZS5jYWx2b3RvLmV4YW1wbGUwIBcNMjYxMjE0MTI1MjAxWhgPMjEyNjExMjAxMjUyMDFaMCIxIDAeBgNVBAMMF3NlcnZpY2UuY2Fsdm90by5leGFtcGxlMFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAE3rjf2P2jm6p78MjYC7CxmN/WT+sLNj+ft+Yb1anrxnpqYGNuJ4xNdaIiNijrFCUgKG78wmMOvJ7OLHYJpzJA86NTMFEwHQYDVR0OBBYEFJIc6PukC8D943GSmeq7m07WPEVBMB8GA1UdIwQYMBaAFJIc6PukC8D943GSmeq7m07WPEVBMA8GA1UdEwEB/wQFMAMBAf8wCgYIKoZIzj0EAwIDSAAwRQIhAKGEm+wdiua7hO8Xb6WxRbpTXyhmaydKZbElT+QgVROcAiAX8nIsXNS7CIOlRtf2N8r7IsS6fEONoNDxrQaOQiTGag==";
        /// <summary>
        /// Second self-signed certificate, used only for the rejection case.
        /// </summary>
        private const string CertificatAutre = "MIIBkjCCATmgAwIBAgIUQotxzIkeYbdDeTsZnE7EQycC2o0wCgYIKoZIzj0EAwIwHjEcMBoGA1UEAwwTc2VydmljZS5leGVtcGxlLm9yZzAgFw0yNjEyMTQxMzA0MTJaGA8yMTI2MTEyMDEzMDQxMlowHjEcMBoGA1UEAwwTc2VydmljZS5leGVtcGxlLm9yZzBZMBMGByqGSM49AgEGCCqGSM49AwEHA0IABDiUa+jiHJGAEgFYCWgF/9Mch3M04U9YoqxNbMhNNAA0ecfjBm2M7tEtP12km4q6YHC2Pt5cxYaFdYX749rLLrejUzBRMB0GA1UdDgQWBBTutlzF1O1Fv7fVswNAK6u/CBCKxDAfBgNVHSMEGDAWgBTutlzF1O1Fv7fVswNAK6u/CBCKxDAPBgNVHRMBAf8EBTADAQH/MAoGCCqGSM49BAMCA0cAMEQCID1YrJZ/mE3ESlXGi5xWUaIwu+GdaRzrezu7VSI2pVZYAiAYEfm78XQaKPs4G9ammefoAlQRkHgirmReulN7Wf5FGQ==";
    }
}
