using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void AcceptationLicenceCompletedEventHandler(object sender, AcceptationLicenceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AcceptationLicenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AcceptationLicenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReponseAcceptationLicence Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ReponseAcceptationLicence)(this.results[0]));
            }
        }
    }
}
