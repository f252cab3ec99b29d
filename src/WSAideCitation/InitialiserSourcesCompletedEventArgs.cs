using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void InitialiserSourcesCompletedEventHandler(object sender, InitialiserSourcesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InitialiserSourcesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal InitialiserSourcesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SourceOAC[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SourceOAC[])(this.results[0]));
            }
        }
    }
}
