using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void FermerSessionCompletedEventHandler(object sender, FermerSessionCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FermerSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal FermerSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ResultatAutorisation Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ResultatAutorisation)(this.results[0]));
            }
        }
    }
}
