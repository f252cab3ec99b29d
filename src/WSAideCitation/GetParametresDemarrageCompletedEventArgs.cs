using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void GetParametresDemarrageCompletedEventHandler(object sender, GetParametresDemarrageCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetParametresDemarrageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetParametresDemarrageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReponseParametresDemarrage Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ReponseParametresDemarrage)(this.results[0]));
            }
        }
    }
}
