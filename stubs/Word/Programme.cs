// Remplaçant (stand-in) de Word : point d'entrée. Sans argument, ouvre un document et charge les
// compléments inscrits ; avec --inscrire / --desinscrire, inscrit un complément comme le ferait regasm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HoteWord
{
    /// <summary>
    /// Either shows the window with its add-ins or runs a registration pass that calls an
    /// assembly's COM registration methods, and resolves add-in dependencies from the folders of
    /// the assemblies it has loaded.
    /// </summary>
    internal static class Programme
    {
        // Dossiers des compléments chargés : leurs dépendances s'y trouvent, comme pour un assemblage
        // chargé par son chemin sous Windows.
        private static readonly List<string> DossiersComplements = new List<string>();

        [STAThread]
        private static int Main(string[] args)
        {
            AppDomain.CurrentDomain.AssemblyResolve += ResoudreDependance;
            if (args.Length == 2 && args[0] == "--inscrire")
            {
                // Unlike regasm, only the marked methods run: no CLSID or ProgID keys are written
                // for the assembly's COM classes.
                return Inscrire(args[1], typeof(ComRegisterFunctionAttribute));
            }
            if (args.Length == 2 && args[0] == "--desinscrire")
            {
                return Inscrire(args[1], typeof(ComUnregisterFunctionAttribute));
            }
            if (args.Length > 0)
            {
                Console.Error.WriteLine("Usage : Word.exe [--inscrire <assemblage> | --desinscrire <assemblage>]");
                return 2;
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            System.Windows.Forms.Application.ThreadException += (sender, e) => AfficherErreur(null, e.Exception);
            using (FenetreWord fenetre = new FenetreWord())
            {
                System.Windows.Forms.Application.Run(fenetre);
            }
            return 0;
        }

        /// <summary>
        /// Appelle, pour chaque type public de l'assemblage, ses méthodes statiques marquées de
        /// l'attribut d'inscription (ou de désinscription) donné, avec ce type.
        /// </summary>
        private static int Inscrire(string chemin, Type attribut)
        {
            try
            {
                Assembly assemblage = ChargerAssemblage(chemin);
                int appels = 0;
                foreach (Type type in assemblage.GetExportedTypes())
                {
                    foreach (MethodInfo methode in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (methode.IsDefined(attribut, false))
                        {
                            methode.Invoke(null, new object[] { type });
                            Console.WriteLine("{0} : {1}.{2} appelée.", assemblage.GetName().Name, type.FullName, methode.Name);
                            appels++;
                        }
                    }
                }
                if (appels == 0)
                {
                    Console.WriteLine("{0} : aucune méthode [{1}] trouvée.", assemblage.GetName().Name, attribut.Name);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Échec : " + Deballer(ex));
                return 1;
            }
        }

        internal static Assembly ChargerAssemblage(string chemin)
        {
            chemin = Path.GetFullPath(chemin);
            DossiersComplements.Add(Path.GetDirectoryName(chemin));
            return Assembly.LoadFrom(chemin);
        }

        private static Assembly ResoudreDependance(object sender, ResolveEventArgs args)
        {
            foreach (string dossier in DossiersComplements)
            {
                string fichier = Path.Combine(dossier, new AssemblyName(args.Name).Name + ".dll");
                if (File.Exists(fichier))
                {
                    return Assembly.LoadFrom(fichier);
                }
            }
            return null;
        }

        /// <summary>Montre l'erreur d'un complément sans arrêter Word.</summary>
        internal static void AfficherErreur(IWin32Window proprietaire, Exception ex)
        {
            MessageBox.Show(proprietaire, Deballer(ex).ToString(), "Word - erreur d'un complément", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static Exception Deballer(Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex;
        }
    }
}
