using System.CodeDom.Compiler;


namespace PluginWord.WSAideCitation
{
    [GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void GetSuggestionsCompletedEventHandler(object sender, GetSuggestionsCompletedEventArgs e);
}
