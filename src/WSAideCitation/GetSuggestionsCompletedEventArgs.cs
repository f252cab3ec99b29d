using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void GetSuggestionsCompletedEventHandler(object sender, GetSuggestionsCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSuggestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetSuggestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReponseGetSuggestions Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ReponseGetSuggestions)(this.results[0]));
            }
        }
    }
}
