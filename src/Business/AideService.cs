/*
 * Sends the plug-in's requests to the ServiceOAC web service and keeps the shared session state in
 * AideRedaction current. AppelSynchrone builds an InformationClient from AideRedaction, picks the
 * service method from a function-name string, and checks ResultatAutorisation on the reply; a
 * refusal triggers reauthentication and, when that succeeds, the whole call is repeated. A
 * System.Timers.Timer polls operational information through AppelAsynchrone, and both call paths
 * stop it during a request and start it again afterwards. AuthentifierUtilisateur must succeed
 * first, since it stores the user code and session GUID every later call sends, and
 * InitialiserLectureMessageOperationnel only runs once GetParametresDemarrage has filled
 * ParametresGeneraux.
 */
using PluginWord.Classes;
using PluginWord.WSAideCitation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Threading;
using System.Timers;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace PluginWord.Business
{
    /// <summary>
    /// Static and stateful: the only field is the shared polling timer, and all other state lives
    /// in AideRedaction.
    /// </summary>
    internal static class AideService
    {
        /// <summary>
        /// These strings are the case labels of the two dispatchers. AppelSynchrone accepts all but
        /// GetInformationOperationnelle; AppelAsynchrone accepts only GetInformationOperationnelle
        /// and FermerSession; any other value throws ArgumentException.
        /// </summary>
        internal const String Fonction_GetParametresDemarrage = "GetParametresDemarrage";
        internal const String Fonction_GetSuggestions = "GetSuggestions";
        internal const String Fonction_GetTI = "GetTI";
        internal const String Fonction_GetCFUD = "GetCFUD";
        internal const String Fonction_Journalise = "Journalise";
        internal const String Fonction_AcceptationLicence = "AcceptationLicence";
        internal const String Fonction_GetInformationOperationnelle = "GetInformationOperationnelle";
        internal const String Fonction_FermerSession = "FermerSession";
        /// <summary>
        /// Lookup key for the title used in communication error messages; not itself shown to the
        /// user.
        /// </summary>
        private const String ENTETE_MESSAGE_COMMUNICATION_SERVICE_WEB = "ENTETE_MESSAGE_COMMUNICATION_SERVICE_WEB";
        /// <summary>
        /// Null until InitialiserLectureMessageOperationnel creates it with a non-zero interval,
        /// and set back to null when the session closes; every use checks for null first.
        /// </summary>
        private static System.Timers.Timer _timerLectureInformationOperationnelle;

        internal static String EnteteMessageCommunication
        {
            get
            {
                // Falls back to the built-in header when the message table returns null or an
                // empty string, for example before messages have been loaded.
                String entete = AideRedaction.ObtenirMessage(ENTETE_MESSAGE_COMMUNICATION_SERVICE_WEB);
                if (String.IsNullOrEmpty(entete))
                    entete = EnteteMessageCommunicationServiceWeb;
                return entete;
            }
        }

        private const String EnteteMessageCommunicationServiceWeb = "Communication avec le serveur CALVOTO";
        /// <summary>
        /// Per function, parametres must hold: GetSuggestions two values turned into strings; GetTI
        /// a boxed Int64 (a boxed int fails the unboxing cast); GetCFUD a boxed Int64 then a value
        /// turned into a string; AcceptationLicence one value. Returns the reply object, a
        /// List&lt;Suggestion&gt;, or null for Journalise, AcceptationLicence, FermerSession,
        /// refused suggestions and handled failures.
        /// </summary>
        internal static Object AppelSynchrone(Form formulaire, String fonction, params Object[] parametres)
        {
            // Polling is paused before the first attempt; the finally block restarts it after each
            // pass, retries included.
            DemarrerArreterLectureInformationOperationnelle(false);
            Object resultatAppel = null;
            // Leaves only through the break after the switch or a return in a catch; each continue
            // below starts the whole request again.
            while (true)
            {
                try
                {
                    // Rebuilt on every pass so that a retry after reauthentication sends the new
                    // user code and session GUID.
                    InformationClient informationClient = new InformationClient();
                    informationClient.Code = AideRedaction.CodeUsager;
                    informationClient.SessionGuid = AideRedaction.GUIDSession;
                    informationClient.Version = AideRedaction.VersionPluginWord;
                    informationClient.MessageOperationnel = AideRedaction.ObtenirMessageOperationnel();
                    informationClient.Ententes = AideRedaction.Ententes;
                    if (formulaire != null)
                        formulaire.Cursor = Cursors.WaitCursor;
                    using (ServiceOAC serviceWebOAC = new ServiceOAC())
                    {
                        switch (fonction)
                        {
                            case Fonction_GetParametresDemarrage:
                                resultatAppel = serviceWebOAC.GetParametresDemarrage(informationClient);
                                ReponseParametresDemarrage reponse = (ReponseParametresDemarrage)resultatAppel;
                                // Only an authorized reply is stored as ParametresGeneraux, which
                                // InitialiserLectureMessageOperationnel later reads to size the
                                // polling interval.
                                if (reponse.ResultatAutorisation != null && reponse.ResultatAutorisation.AutorisationAccordee)
                                {
                                    AideRedaction.ParametresGeneraux = reponse;
                                    AideRedaction.DemandeModifierInformationOperationnelle(reponse.InformationOperationnelle);
                                }
                                else
                                {
                                    // Stays empty when the reply carries no ResultatAutorisation,
                                    // so the error label is cleared rather than left with an old
                                    // message.
                                    String messageErreur = "";
                                    if (reponse.ResultatAutorisation != null)
                                        messageErreur = reponse.ResultatAutorisation.Message;
                                    formulaire.Controls["lblMessageErreur"].Text = messageErreur;
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        messageErreur);
                                    // Inside the switch, continue applies to the enclosing while
                                    // loop and repeats the call; if the user is still not
                                    // authenticated, break falls through and the refused reply is
                                    // returned as the result.
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                break;
                            case Fonction_GetSuggestions:
                                resultatAppel = serviceWebOAC.GetSuggestions(informationClient, parametres[0].ToString(), parametres[1].ToString());
                                ReponseGetSuggestions suggestions = (ReponseGetSuggestions)resultatAppel;
                                if (suggestions.ResultatAutorisation.AutorisationAccordee)
                                {
                                    // The array from the reply is copied into a new List, so
                                    // callers get a list rather than the raw reply; a refusal
                                    // yields null instead.
                                    resultatAppel = new List<Suggestion>(suggestions.Suggestions);
                                }
                                else
                                {
                                    resultatAppel = null;
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        suggestions.ResultatAutorisation.Message);
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                break;
                            case Fonction_GetTI:
                                ReponseGetTI repGetTI = serviceWebOAC.GetTI(informationClient, (Int64)parametres[0], true);
                                if (!repGetTI.ResultatAutorisation.AutorisationAccordee)
                                {
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        repGetTI.ResultatAutorisation.Message);
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                // Reached both on success and after a reauthentication that did
                                // not succeed, so callers receive the reply either way and must
                                // check ResultatAutorisation themselves.
                                resultatAppel = repGetTI;
                                break;
                            case Fonction_GetCFUD:
                                ReponseGetCFUD repGetCFUD = serviceWebOAC.GetCFUD(informationClient, (Int64)parametres[0], true, parametres[1].ToString());
                                if (!repGetCFUD.ResultatAutorisation.AutorisationAccordee)
                                {
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        repGetCFUD.ResultatAutorisation.Message);
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                resultatAppel = repGetCFUD;
                                break;
                            case Fonction_Journalise:
                                // Sends everything currently in journalisationsCoteClient as one
                                // array; this method does not empty that list.
                                ReponseJournalisation repJournalisation = serviceWebOAC.Journalise(informationClient, AideRedaction.journalisationsCoteClient.ToArray());
                                if (!repJournalisation.ResultatAutorisation.AutorisationAccordee)
                                {
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        repJournalisation.ResultatAutorisation.Message);
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                resultatAppel = null;
                                break;
                            case Fonction_AcceptationLicence:
                                // Convert.ToString turns a null argument into an empty string
                                // instead of throwing.
                                ReponseAcceptationLicence repAcceptation = serviceWebOAC.AcceptationLicence(informationClient, Convert.ToString(parametres[0]));
                                if (!repAcceptation.ResultatAutorisation.AutorisationAccordee)
                                {
                                    AideRedaction.Reauthentification(formulaire,
                                        Aide.CODE_ECRANAUTHENTIFICATION_MESSAGEREAUTHENTIFICATION,
                                        repAcceptation.ResultatAutorisation.Message);
                                    if (AideRedaction.IsAuthentifie)
                                        continue;
                                }
                                resultatAppel = null;
                                break;
                            case Fonction_FermerSession:
                                resultatAppel = null;
                                // The timer is stopped and dropped before the session closes so no
                                // poll runs during or after the close; polling resumes only once
                                // InitialiserLectureMessageOperationnel runs again.
                                DesactiverTimerLectureMessageOperationnel();
                                // With no session GUID or no user code, no server call is made and
                                // the result is still null.
                                if (!String.IsNullOrEmpty(informationClient.SessionGuid) && !String.IsNullOrEmpty(informationClient.Code))
                                    serviceWebOAC.FermerSession(informationClient);
                                break;
                            default:
                                // This throw is caught by the general catch below and passed to
                                // ExceptionHelpers.TraiteException like any other error.
                                throw new ArgumentException("Fonction invalide : " + fonction);
                        }
                    }
                    // Reached once a case finishes without continue; ends the retry loop and
                    // returns resultatAppel.
                    break;
                }
                catch (WebException ex)
                {
                    // A network failure first marks the session as unauthenticated and disables
                    // the whole interface before the user is asked what to do.
                    AideRedaction.IsAuthentifie = false;
                    AideRedaction.EnAuthentification = true;
                    AideRedaction.DemandeActiverOuDesactiverTout(false, false, false);
                    // When TraiteException returns true, the session is marked authenticated again
                    // and the request is repeated.
                    if (ExceptionHelpers.TraiteException(ex, EnteteMessageCommunication, formulaire))
                    {
                        AideRedaction.IsAuthentifie = true;
                        continue;
                    }
                    else
                    {
                        // Otherwise the login screen is shown with no message code and no text,
                        // and the call returns null.
                        AideRedaction.Reauthentification(formulaire, String.Empty, "");
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is handled the same way: retried when TraiteException
                    // returns true, else null.
                    if (ExceptionHelpers.TraiteException(ex, String.Empty, formulaire))
                        continue;
                    else
                        return null;
                }
                finally
                {
                    // Runs on every exit from a pass, including continue and return, so the cursor
                    // is always reset.
                    if (formulaire != null)
                        formulaire.Cursor = Cursors.Default;

                    // The interface is enabled again only when the session is authenticated; after
                    // a network failure that was not retried it stays disabled unless
                    // Reauthentification set IsAuthentifie.
                    if (AideRedaction.IsAuthentifie)
                    {
                        AideRedaction.EnAuthentification = false;
                        AideRedaction.DemandeActiverOuDesactiverTout(AideRedaction.IsAuthentifie, false, AideRedaction.IsAuthentifie);
                    }

                    // Does nothing if the timer was never created or was dropped by FermerSession.
                    DemarrerArreterLectureInformationOperationnelle(true);
                }
            }
            return resultatAppel;
        }

        /// <summary>
        /// Starts a request without waiting for its reply; results arrive through the completion
        /// handlers below. A clientInformation passed in replaces the one built from AideRedaction,
        /// so its fields are sent exactly as given.
        /// </summary>
        static internal void AppelAsynchrone(Form formulaire, String fonction, InformationClient clientInformation = null)
        {
            try
            {
                DemarrerArreterLectureInformationOperationnelle(false);
                InformationClient informationClient = new InformationClient();
                if (clientInformation == null)
                {
                    informationClient.Code = AideRedaction.CodeUsager;
                    informationClient.SessionGuid = AideRedaction.GUIDSession;
                    informationClient.Version = AideRedaction.VersionPluginWord;
                    informationClient.MessageOperationnel = AideRedaction.ObtenirMessageOperationnel();
                    informationClient.Ententes = AideRedaction.Ententes;
                }
                else
                {
                    informationClient = clientInformation;
                }

                if (formulaire != null)
                    formulaire.Cursor = Cursors.WaitCursor;
                using (ServiceOAC serviceWebOAC = new ServiceOAC())
                {
                    switch (fonction)
                    {
                        case Fonction_GetInformationOperationnelle:
                            // The handler is attached before the asynchronous call starts so the
                            // completion can't fire without it.
                            serviceWebOAC.GetInformationOperationnelleCompleted += new GetInformationOperationnelleCompletedEventHandler(serviceWebOAC_GetInformationOperationnelleCompleted);
                            serviceWebOAC.GetInformationOperationnelleAsync(informationClient);
                            break;
                        case Fonction_FermerSession:
                            DesactiverTimerLectureMessageOperationnel();
                            // Same guard as in AppelSynchrone: without both a session GUID and a
                            // user code nothing is sent, and the completion handler never runs.
                            if (!String.IsNullOrEmpty(informationClient.SessionGuid) && !String.IsNullOrEmpty(informationClient.Code))
                            {
                                serviceWebOAC.FermerSessionCompleted += serviceWebOAC_FermerSessionCompleted;
                                serviceWebOAC.FermerSessionAsync(informationClient);
                            }
                            break;
                        default:
                            throw new ArgumentException("Fonction invalide : " + fonction);
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (SoapException)
            {
            }
            catch (Exception e)
            {
                // Only errors other than WebException and SoapException are reported; network and
                // SOAP failures from these background calls are ignored without a message.
                ExceptionHelpers.TraiteException(e, String.Empty, formulaire);
            }
            finally
            {
                if (formulaire != null)
                    formulaire.Cursor = Cursors.Default;

                // Restarts polling after each asynchronous request; this method is also what the
                // timer calls on each tick.
                DemarrerArreterLectureInformationOperationnelle(true);
            }
        }
        
        static void serviceWebOAC_FermerSessionCompleted(object sender, FermerSessionCompletedEventArgs e)
        {
            // Marks the session closed whatever the server replied, including when the request
            // failed.
            AideRedaction.IsAuthentifie = false;
        }

        static void serviceWebOAC_GetInformationOperationnelleCompleted(object sender, GetInformationOperationnelleCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result calls RaiseExceptionIfNecessary, which throws when the request
                // failed or was cancelled; the catch below ignores that, so a failed poll changes
                // nothing.
                if (e != null && e.Result != null)
                {
                    // Operational information is applied only from an authorized reply; a reply
                    // without ResultatAutorisation throws here and is ignored by the catch.
                    if (e.Result.ResultatAutorisation.AutorisationAccordee)
                    {
                        AideRedaction.DemandeModifierInformationOperationnelle(e.Result.InformationOperationnelle);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null at once, without contacting the server, when the code or password is null
        /// or empty. On an authorized reply the user code, session GUID, user name and Ententes are
        /// stored in AideRedaction for every later call; a refused reply is returned with
        /// AideRedaction left unchanged.
        /// </summary>
        static internal ReponseAuthentification AuthentifierUtilisateur(String codeUsager, String motDePasse)
        {
            ReponseAuthentification reponse = null;
            if (String.IsNullOrEmpty(codeUsager) || String.IsNullOrEmpty(motDePasse))
                return null;
            try
            {
                using ServiceOAC serviceWebOAC = new ServiceOAC();
                // The timeout is in milliseconds: 180000 ms is three minutes.
                serviceWebOAC.Timeout = 180000;
                
                InformationClient informationClient = new InformationClient();
                // No session GUID is set because the session is created by this call.
                informationClient.Code = codeUsager;
                informationClient.Version = AideRedaction.VersionPluginWord;

                reponse = serviceWebOAC.Authentification(informationClient, motDePasse);
                if (reponse != null && reponse.ResultatAutorisation != null && reponse.ResultatAutorisation.AutorisationAccordee)
                {
                    AideRedaction.CodeUsager = codeUsager;
                    AideRedaction.GUIDSession = reponse.ResultatAutorisation.SessionGUID;
                    AideRedaction.NomUsager = reponse.ResultatAutorisation.NomUsager;
                    AideRedaction.Ententes = reponse.Ententes;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return reponse;
        }

        /// <summary>
        /// Uses a new proxy for this single call and returns the server's array as is.
        /// </summary>
        static internal SourceOAC[] InitialiserSourcesOac()
        {
            using (ServiceOAC serviceWebOAC = new ServiceOAC())
            {
                return serviceWebOAC.InitialiserSources();
            }
        }

        /// <summary>
        /// Linear scan that returns the first source whose Code equals code exactly, or null when
        /// none does; sourcesOac must not be null, since foreach over null throws.
        /// </summary>
        static internal SourceOAC ObtenirSourceParCode(SourceOAC[] sourcesOac, String code)
        {
            SourceOAC sourceTemp = null;
            foreach (SourceOAC source in sourcesOac)
            {
                if (source.Code == code)
                {
                    sourceTemp = source;
                    break;
                }
            }
            return sourceTemp;
        }

        /// <summary>
        /// Same search over normes by CodeNorme: first exact match or null, and the array must not
        /// be null.
        /// </summary>
        static internal Norme ObtenirNormeParCode(Norme[] normes, String code)
        {
            Norme normeTemp = null;
            foreach (Norme norme in normes)
            {
                if (norme.CodeNorme == code)
                {
                    normeTemp = norme;
                    break;
                }
            }
            return normeTemp;
        }

        #region Message opérationnel

        /// <summary>
        /// Pauses or resumes polling; does nothing when no timer exists.
        /// </summary>
        private static void DemarrerArreterLectureInformationOperationnelle(Boolean demarrer)
        {
            if (_timerLectureInformationOperationnelle == null)
                return;

            if (demarrer)
                _timerLectureInformationOperationnelle.Start();
            else
                _timerLectureInformationOperationnelle.Stop();
        }

        /// <summary>
        /// Initialise la lecture du message opérationnel
        ///     - Initialsation du timer selon l'interval [Interval] de lecture du message opérationnel
        /// </summary>
        static internal void InitialiserLectureMessageOperationnel()
        {
            // Does nothing until GetParametresDemarrage has stored ParametresGeneraux.
            if (AideRedaction.ParametresGeneraux == null)
                return;

            if (_timerLectureInformationOperationnelle != null)
            {
                // A missing InformationOperationnelle or an interval of 0 stops the existing timer
                // but keeps the instance.
                if (AideRedaction.ParametresGeneraux.InformationOperationnelle == null || AideRedaction.ParametresGeneraux.InformationOperationnelle.IntervalleLecture == 0)
                {
                    _timerLectureInformationOperationnelle.Stop();
                }
                else
                {
                    // Interval is a double, so it is converted before comparing; the timer is
                    // reset only when the value changed, for example 30000 against 60000, and left
                    // running when they are equal.
                    if (AideRedaction.ParametresGeneraux.InformationOperationnelle.IntervalleLecture != Convert.ToInt32(_timerLectureInformationOperationnelle.Interval))
                    {
                        _timerLectureInformationOperationnelle.Stop();
                        _timerLectureInformationOperationnelle.Interval = AideRedaction.ParametresGeneraux.InformationOperationnelle.IntervalleLecture;
                        _timerLectureInformationOperationnelle.Start();
                    }
                }
            }
            else
            {
                if (AideRedaction.ParametresGeneraux.InformationOperationnelle == null || AideRedaction.ParametresGeneraux.InformationOperationnelle.IntervalleLecture == 0)
                    return;

                // The interval is in milliseconds and the first tick comes one interval after
                // start; AutoReset makes it tick repeatedly.
                _timerLectureInformationOperationnelle = new System.Timers.Timer(AideRedaction.ParametresGeneraux.InformationOperationnelle.IntervalleLecture);
                _timerLectureInformationOperationnelle.Elapsed += timerLectureInformationOperationnelle_Tick;
                _timerLectureInformationOperationnelle.AutoReset = true;
                _timerLectureInformationOperationnelle.Enabled = true;
                _timerLectureInformationOperationnelle.Start();
            }
        }

        private static void DesactiverTimerLectureMessageOperationnel()
        {
            if (_timerLectureInformationOperationnelle == null)
                return;

            _timerLectureInformationOperationnelle.Stop();
            _timerLectureInformationOperationnelle.Enabled = false;
            // Dropping the instance means later calls to
            // DemarrerArreterLectureInformationOperationnelle do nothing until
            // InitialiserLectureMessageOperationnel creates a new timer.
            _timerLectureInformationOperationnelle = null;
        }

        /// <summary>
        /// Runs on a thread-pool thread, because this timer has no SynchronizingObject, and passes
        /// no form, so no cursor is changed.
        /// </summary>
        static void timerLectureInformationOperationnelle_Tick(object sender, EventArgs e)
        {
            ObtenirInformationOperationnelle();
        }

        /// <summary>
        /// With no form given, the request runs without a wait cursor; errors are handled inside
        /// AppelAsynchrone.
        /// </summary>
        static void ObtenirInformationOperationnelle(Form formulaire = null)
        {
            AppelAsynchrone(formulaire, Fonction_GetInformationOperationnelle);
        }

        #endregion Message opérationnel
    }
}
