using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void GetInformationOperationnelleCompletedEventHandler(object sender, GetInformationOperationnelleCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInformationOperationnelleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetInformationOperationnelleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReponseInformationOperationnelle Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ReponseInformationOperationnelle)(this.results[0]));
            }
        }
    }
}
