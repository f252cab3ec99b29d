/*
 * Exercises the add-in's sign-in path on the UI thread through Ui.Executer: one test lets a
 * prepared first sign-in succeed and checks what is stored in the registry for the next session,
 * the other drives the sign-in form by its control names through empty, wrong and
 * unreachable-service attempts and checks the messages and the refusal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PluginWord.Business;
using PluginWord.Classes;
using PluginWord.Properties;
using Xunit;

namespace PluginWord.Tests
{
    public class ConnexionTests
    {
        [Fact]
        public void PremiereConnexionMontreLaLicenceEtMemoriseLesAcces()
        {
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                // Premier poste : la licence est montrée même si le service la dit acceptée.
                Poste.PrevoirConnexion(false);
                AideRedaction.Authentification(null, false, false, null, false);

                Assert.True(AideRedaction.IsAuthentifie);
                Assert.Equal("Marie Demo", AideRedaction.NomUsager);
                Assert.Equal(AideRedaction.ParametresGeneraux.UrlLicense, RegistryHelpers.GetValue("UrlLicenseAcceptee"));
                // The remembered credentials under sourceOAC must exist but must not hold the
                // plain password, yet a new form still fills both boxes, so the password is kept
                // in another form and read back.
                string memorise = RegistryHelpers.GetValue("sourceOAC");
                Assert.NotEqual("", memorise);
                Assert.DoesNotContain(Poste.MotDePasse, memorise);
                using (frmAuthentification suivante = new frmAuthentification(""))
                {
                    Assert.Equal(Poste.Code, Ui.Trouver<Control>(suivante, "txtCodeUsager").Text);
                    Assert.Equal(Poste.MotDePasse, Ui.Trouver<Control>(suivante, "txtMotDePasse").Text);
                }
            });
        }

        [Fact]
        public void ConnexionImpossibleAfficheLaRaison()
        {
            // Filled inside the form handler and checked after Ui.Executer returns, in the order:
            // empty password, wrong password, unreachable service.
            string[] messages = new string[3];
            Ui.Executer(() =>
            {
                Poste.Reinitialiser();
                // The handler drives the form that the Authentification call below opens, reads
                // the message label after each click, and closes the form so that call can return.
                Ui.Quand<frmAuthentification>(f =>
                {
                    Control code = Ui.Trouver<Control>(f, "txtCodeUsager");
                    Control motDePasse = Ui.Trouver<Control>(f, "txtMotDePasse");
                    Button acceder = Ui.Trouver<Button>(f, "butAcceder");
                    Control message = Ui.Trouver<Control>(f, "reinitialiserPassMessage");
                    code.Text = Poste.Code;
                    motDePasse.Text = "";
                    acceder.PerformClick();
                    messages[0] = message.Text;
                    motDePasse.Text = "mauvais";
                    acceder.PerformClick();
                    messages[1] = message.Text;
                    string adresse = Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
                    // A loopback address makes the third attempt fail on the call itself; the
                    // setting is restored before the form closes.
                    Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = "http://127.0.0.1:9/WSAideCitation/ServiceOAC.asmx";
                    acceder.PerformClick();
                    messages[2] = message.Text;
                    Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = adresse;
                    f.Close();
                });
                AideRedaction.Authentification(null, false, false, null, false);
                Assert.False(AideRedaction.IsAuthentifie);

                // Le service ne répond plus à l'appel et l'usager ne recommence pas : l'accès n'est pas accordé.
                string adresseService = Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
                Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = "http://127.0.0.1:9/WSAideCitation/ServiceOAC.asmx";
                // The message box raised by the failed call is answered with Cancel, so there is
                // no retry and a refusal text comes back.
                Ui.QuandMessage(DialogResult.Cancel);
                string refus = AideRedaction.Authentification(null, Poste.Code, Poste.MotDePasse, out bool licenceAcceptee);
                Settings.Default["PluginWord_WSAideCitation_ServiceOAC"] = adresseService;
                Assert.NotNull(refus);
            });
            Assert.Equal("Veuillez inscrire votre code d’accès et votre mot de passe.", messages[0]);
            Assert.StartsWith("Le code d'accès ou le mot de passe est invalide", messages[1]);
            Assert.NotEqual("", messages[2]);
        }
    }
}
