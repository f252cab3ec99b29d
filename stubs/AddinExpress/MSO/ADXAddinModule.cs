// Remplaçant (stand-in) de AddinExpress.MSO.ADXAddinModule : le module de complément que Word charge,
// et son inscription dans la liste des compléments de Word (registre de l'utilisateur).
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    public enum ADXOfficeHostApp
    {
        Microsoft_Word
    }

    public class ADXAddinModule : Component
    {
        // Liste des compléments que Word charge au démarrage (une sous-clé par ProgId).
        private const string CleComplementsWord = @"Software\Microsoft\Office\Word\Addins";

        public ADXAddinModule()
        {
            CurrentInstance = this;
        }

        public static ADXAddinModule CurrentInstance { get; private set; }

        /// <summary>L'application hôte (Word) ; le programme hôte la fournit au chargement.</summary>
        public object HostApplication { get; set; }

        /// <summary>Fenêtre du document de l'hôte, propriétaire des volets ; fournie par le programme hôte.</summary>
        public Form FenetreHote { get; set; }

        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool InsureCommandBarsSaved { get; set; }

        public event EventHandler OnRegister;

        public event EventHandler OnUnregister;

        public event ADXEvents_EventHandler AddinStartupComplete;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        /// <summary>Appelé par le programme hôte une fois le module chargé et relié à l'hôte.</summary>
        public void SignalerDemarrageTermine()
        {
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Inscrit le complément : Word le chargera à son prochain démarrage.</summary>
        public static void ADXRegister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                module.OnRegister?.Invoke(module, EventArgs.Empty);
                using (RegistryKey cle = Registry.CurrentUser.CreateSubKey(CleComplementsWord + @"\" + ObtenirProgId(t)))
                {
                    cle.SetValue("Assembly", t.Assembly.Location);
                    cle.SetValue("FriendlyName", module.AddinName ?? t.FullName);
                    cle.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>Désinscrit le complément : Word ne le chargera plus.</summary>
        public static void ADXUnregister(Type t)
        {
            using (ADXAddinModule module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                module.OnUnregister?.Invoke(module, EventArgs.Empty);
                Registry.CurrentUser.DeleteSubKeyTree(CleComplementsWord + @"\" + ObtenirProgId(t), false);
            }
        }

        private static string ObtenirProgId(Type t)
        {
            ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
            return progId != null ? progId.Value : t.FullName;
        }
    }
}
