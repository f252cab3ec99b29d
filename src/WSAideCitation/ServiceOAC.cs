using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace PluginWord.WSAideCitation
{
    /// <summary>
    /// Proxy du service web d'aide à la citation (SOAP 1.1, document/literal). L'adresse vient des
    /// paramètres de l'application.
    /// </summary>
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ServiceOACSoap", Namespace = ServiceOAC.EspaceNoms)]
    public partial class ServiceOAC : SoapHttpClientProtocol
    {
        public const string EspaceNoms = "http://calvoto.example/WSAideCitation/";

        private SendOrPostCallback GetInformationOperationnelleOperationCompleted;

        private SendOrPostCallback FermerSessionOperationCompleted;

        public ServiceOAC()
        {
            this.Url = global::PluginWord.Properties.Settings.Default.PluginWord_WSAideCitation_ServiceOAC;
        }

        public event GetInformationOperationnelleCompletedEventHandler GetInformationOperationnelleCompleted;

        public event FermerSessionCompletedEventHandler FermerSessionCompleted;

        [SoapDocumentMethod(EspaceNoms + "Authentification", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseAuthentification Authentification(InformationClient informationClient, string motDePasse)
        {
            object[] results = this.Invoke("Authentification", new object[] { informationClient, motDePasse });
            return ((ReponseAuthentification)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "GetParametresDemarrage", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseParametresDemarrage GetParametresDemarrage(InformationClient informationClient)
        {
            object[] results = this.Invoke("GetParametresDemarrage", new object[] { informationClient });
            return ((ReponseParametresDemarrage)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "InitialiserSources", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SourceOAC[] InitialiserSources()
        {
            object[] results = this.Invoke("InitialiserSources", new object[0]);
            return ((SourceOAC[])(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "GetSuggestions", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseGetSuggestions GetSuggestions(InformationClient informationClient, string expression, string source)
        {
            object[] results = this.Invoke("GetSuggestions", new object[] { informationClient, expression, source });
            return ((ReponseGetSuggestions)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "GetTI", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseGetTI GetTI(InformationClient informationClient, long documentCode, bool formatHTML)
        {
            object[] results = this.Invoke("GetTI", new object[] { informationClient, documentCode, formatHTML });
            return ((ReponseGetTI)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "GetCFUD", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseGetCFUD GetCFUD(InformationClient informationClient, long documentCode, bool inclureDonnees, string codeCFUD)
        {
            object[] results = this.Invoke("GetCFUD", new object[] { informationClient, documentCode, inclureDonnees, codeCFUD });
            return ((ReponseGetCFUD)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "Journalise", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseJournalisation Journalise(InformationClient informationClient, JournalisationClient[] journalisations)
        {
            object[] results = this.Invoke("Journalise", new object[] { informationClient, journalisations });
            return ((ReponseJournalisation)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "AcceptationLicence", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseAcceptationLicence AcceptationLicence(InformationClient informationClient, string dateAcceptation)
        {
            object[] results = this.Invoke("AcceptationLicence", new object[] { informationClient, dateAcceptation });
            return ((ReponseAcceptationLicence)(results[0]));
        }

        [SoapDocumentMethod(EspaceNoms + "GetInformationOperationnelle", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReponseInformationOperationnelle GetInformationOperationnelle(InformationClient informationClient)
        {
            object[] results = this.Invoke("GetInformationOperationnelle", new object[] { informationClient });
            return ((ReponseInformationOperationnelle)(results[0]));
        }

        public void GetInformationOperationnelleAsync(InformationClient informationClient)
        {
            this.GetInformationOperationnelleAsync(informationClient, null);
        }

        public void GetInformationOperationnelleAsync(InformationClient informationClient, object userState)
        {
            if ((this.GetInformationOperationnelleOperationCompleted == null))
            {
                this.GetInformationOperationnelleOperationCompleted = new SendOrPostCallback(this.OnGetInformationOperationnelleOperationCompleted);
            }
            this.InvokeAsync("GetInformationOperationnelle", new object[] { informationClient }, this.GetInformationOperationnelleOperationCompleted, userState);
        }

        private void OnGetInformationOperationnelleOperationCompleted(object arg)
        {
            if ((this.GetInformationOperationnelleCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetInformationOperationnelleCompleted(this, new GetInformationOperationnelleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod(EspaceNoms + "FermerSession", RequestNamespace = EspaceNoms, ResponseNamespace = EspaceNoms, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ResultatAutorisation FermerSession(InformationClient informationClient)
        {
            object[] results = this.Invoke("FermerSession", new object[] { informationClient });
            return ((ResultatAutorisation)(results[0]));
        }

        public void FermerSessionAsync(InformationClient informationClient)
        {
            this.FermerSessionAsync(informationClient, null);
        }

        public void FermerSessionAsync(InformationClient informationClient, object userState)
        {
            if ((this.FermerSessionOperationCompleted == null))
            {
                this.FermerSessionOperationCompleted = new SendOrPostCallback(this.OnFermerSessionOperationCompleted);
            }
            this.InvokeAsync("FermerSession", new object[] { informationClient }, this.FermerSessionOperationCompleted, userState);
        }

        private void OnFermerSessionOperationCompleted(object arg)
        {
            if ((this.FermerSessionCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.FermerSessionCompleted(this, new FermerSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
