namespace PluginWord.Properties
{
    /// <summary>
    /// Classe de ressources fortement typée (images du volet).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PluginWord.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap arrow_up_drop_circle_black_01
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up_drop_circle_black_01")));
            }
        }

        internal static System.Drawing.Bitmap arrow_up_drop_circle_hover_hover
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up_drop_circle_hover_hover")));
            }
        }

        internal static System.Drawing.Bitmap img_avertissement
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("img_avertissement")));
            }
        }
    }
}
