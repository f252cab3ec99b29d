using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void JournaliseCompletedEventHandler(object sender, JournaliseCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class JournaliseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal JournaliseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReponseJournalisation Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ReponseJournalisation)(this.results[0]));
            }
        }
    }
}
