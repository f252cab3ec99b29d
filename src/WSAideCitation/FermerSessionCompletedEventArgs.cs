using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void FermerSessionCompletedEventHandler(object sender, FermerSessionCompletedEventArgs e);
}
