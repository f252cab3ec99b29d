/*
 * Tests the add-in's rules for reaching the service, all on the shared UI thread: message lookup
 * from the startup parameters, retry and re-login after a failed call, when the licence is shown
 * again, and version checks. Each test first calls Poste.Reinitialiser, so registry values and
 * session state from earlier tests do not carry over. Every dialog the code opens must be answered
 * by a reaction queued beforehand with Ui.Quand or Ui.QuandMessage, or Ui.Executer fails the test.
 * Values captured inside the action are asserted after Executer returns.
 */
using System.Linq;
using System.Windows.Forms;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.Properties;
using PluginWord.WSAideCitation;
using Xunit;

namespace PluginWord.Tests
{
    /// <summary>
    /// Règles d'accès au service : messages, reprise des appels, licence, version.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// Builds one code/text pair shaped like the entries the startup parameters carry in their
        /// Messages array.
        /// </summary>
        private static MessageSAC Message(string code, string valeur)
        {
            return new MessageSAC { Code = code, Valeur = valeur };
        }

        /// <summary>
        /// Covers three stages: no startup parameters at all, parameters with no Messages array,
        /// and a filled array. In the first two, lookups return "" and the communication header
        /// falls back to its fixed text. In the third, a code listed twice resolves to its first
        /// entry ("Premier", not "Second"), and an unknown code still gives "".
        /// </summary>
        [Fact]
        public void LesMessagesAbsentsDonnentUneChaineVideOuLEnteteFixe()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                Assert.Equal("", AideRedaction.ObtenirMessage("ECPRTITRE"));
                Assert.Equal("Communication avec le serveur CALVOTO", AideService.EnteteMessageCommunication);
                AideRedaction.ParametresGeneraux = new ReponseParametresDemarrage();
                Assert.Equal("", AideRedaction.ObtenirMessage("ECPRTITRE"));
                AideRedaction.ParametresGeneraux.Messages = new[] { Message("ENTETE_MESSAGE_COMMUNICATION_SERVICE_WEB", "Entête du service"), Message("ECPRTITRE", "Premier"), Message("ECPRTITRE", "Second") };
                Assert.Equal("Entête du service", AideService.EnteteMessageCommunication);
                Assert.Equal("Premier", AideRedaction.ObtenirMessage("ECPRTITRE"));
                Assert.Equal("", AideRedaction.ObtenirMessage("INCONNU"));
            });
        }

        /// <summary>
        /// Port 9 on the loopback address is used so the call cannot connect. The two message-box
        /// answers are matched in queue order: Retry answers the first failure and Cancel the
        /// second. The login form that follows is then closed without logging in. The test expects
        /// a null result, the user logged out, and exactly two communication messages, one per
        /// attempt.
        /// </summary>
        [Fact]
        public void UnAppelSansReseauOffreDeRecommencerPuisRedemandeLaConnexion()
        {
            string adresse = Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
            // Starts non-null, so the null assertion proves the call itself returned null.
            object resultat = "";
            try
            {
                Ui.Executer(() =>
                {
                    Poste.Reinitialiser();
                    AideRedaction.IsAuthentifie = true;
                    Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = "http://127.0.0.1:9/WSAideCitation/ServiceOAC.asmx";
                    Ui.QuandMessage(DialogResult.Retry);
                    Ui.QuandMessage(DialogResult.Cancel);
                    Ui.Quand<frmAuthentification>(f => f.Close());
                    resultat = AideService.AppelSynchrone(null, "GetTI", 1001L);
                });
            }
            finally
            {
                // Restored in finally so the tests that follow reach the test service even if this
                // one throws.
                Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = adresse;
            }
            Assert.Null(resultat);
            Assert.False(AideRedaction.IsAuthentifie);
            Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("Communication avec le serveur CALVOTO")));
        }

        /// <summary>
        /// With the accepted URL equal to the current one and the second argument true, the call
        /// returns true with no form; no reaction is queued, so an unexpected form would fail the
        /// test. With false, the form opens even though the URLs match, and refusing gives false.
        /// Once the stored URL differs, the form opens again, and closing it without accepting also
        /// gives false.
        /// </summary>
        [Fact]
        public void LaLicenceEstRedemandeeQuandElleNEstPasAccepteeOuQueSonAdresseChange()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                AideRedaction.ParametresGeneraux = new ReponseParametresDemarrage { UrlLicense = "http://127.0.0.1:48080/licence", Messages = new MessageSAC[0] };
                RegistryHelpers.SetValue("UrlLicenseAcceptee", "http://127.0.0.1:48080/licence");
                Assert.True(AideRedaction.AfficherLicenseUtilisation(null, true));

                Ui.Quand<frmLicense>(f => Ui.Trouver<Button>(f, "butRefuser").PerformClick());
                Assert.False(AideRedaction.AfficherLicenseUtilisation(null, false));

                RegistryHelpers.SetValue("UrlLicenseAcceptee", "http://127.0.0.1:48080/ancienne-licence");
                Ui.Quand<frmLicense>(f => f.Close());
                Assert.False(AideRedaction.AfficherLicenseUtilisation(null, true));
            });
        }

        [Fact]
        public void LaVersionEstAnnonceeOuRefusee()
        {
            string[] bulles = new string[2];
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                MessageSAC[] messages = { Message("ECAUDERNVERSION", "Nouvelle version [VERSION]"), Message("ECAUVERSNONSUPP", "Version [VERSION] refusée") };
                AideRedaction.ParametresGeneraux = new ReponseParametresDemarrage { Messages = messages, DerniereVersionDisponible = AideRedaction.VersionPluginWord, VersionMinimaleExigee = "1.0" };
                Assert.True(AideRedaction.VerifieVersion());

                AideRedaction.ParametresGeneraux.DerniereVersionDisponible = "9.9.0.0";
                Ui.Quand<frmBulleAide>(f => { bulles[0] = (string)Ui.Trouver<Label>(f, "lblMessage").Tag; f.Close(); });
                Assert.True(AideRedaction.VerifieVersion());

                AideRedaction.ParametresGeneraux.DerniereVersionDisponible = AideRedaction.VersionPluginWord;
                AideRedaction.ParametresGeneraux.VersionMinimaleExigee = "9.0";
                Ui.Quand<frmBulleAide>(f => { bulles[1] = (string)Ui.Trouver<Label>(f, "lblMessage").Tag; f.Close(); });
                Assert.False(AideRedaction.VerifieVersion());
            });
            Assert.Equal("Nouvelle version 9.9.0.0", bulles[0]);
            Assert.Equal("Version 4.2.0.0 refusée", bulles[1]);
        }
    }
}
