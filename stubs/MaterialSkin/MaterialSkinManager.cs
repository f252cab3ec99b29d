// Remplaçant (stand-in) de MaterialSkin : gestionnaire de thème, palette de couleurs et énumérations.
using System;
using System.Collections.Generic;
using System.Drawing;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    // État de la souris sur un contrôle (seul HOVER est utilisé).
    public enum MouseState
    {
        HOVER
    }

    // Couleurs primaires : la valeur est la couleur RVB.
    public enum Primary
    {
        BlueGrey900 = 0x263238,
        BlueGrey800 = 0x37474F,
        BlueGrey500 = 0x607D8B
    }

    // Couleurs d'accent : la valeur est la couleur RVB.
    public enum Accent
    {
        LightBlue200 = 0x80D8FF
    }

    // Teinte du texte posé sur la couleur primaire : la valeur est la couleur RVB.
    public enum TextShade
    {
        WHITE = 0xFFFFFF
    }

    // Palette appliquée aux formulaires gérés.
    public class ColorScheme
    {
        internal readonly Color CouleurPrimaire;
        internal readonly Color CouleurPrimaireFoncee;
        internal readonly Color CouleurPrimaireClaire;
        internal readonly Color CouleurAccent;
        internal readonly Color CouleurTexte;

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            CouleurPrimaire = VersCouleur((int)primary);
            CouleurPrimaireFoncee = VersCouleur((int)darkPrimary);
            CouleurPrimaireClaire = VersCouleur((int)lightPrimary);
            CouleurAccent = VersCouleur((int)accent);
            CouleurTexte = VersCouleur((int)textShade);
        }

        private static Color VersCouleur(int rvb)
        {
            return Color.FromArgb(255, Color.FromArgb(rvb));
        }
    }

    // Applique le thème et la palette aux formulaires qu'on lui confie.
    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT
        }

        private static MaterialSkinManager instance;
        private readonly List<MaterialForm> formulaires = new List<MaterialForm>();
        private Themes theme = Themes.LIGHT;
        private ColorScheme colorScheme = new ColorScheme(Primary.BlueGrey800, Primary.BlueGrey900, Primary.BlueGrey500, Accent.LightBlue200, TextShade.WHITE);

        private MaterialSkinManager()
        {
        }

        public static MaterialSkinManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MaterialSkinManager();
                }
                return instance;
            }
        }

        public Themes Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                AppliquerATous();
            }
        }

        public ColorScheme ColorScheme
        {
            get { return colorScheme; }
            set
            {
                colorScheme = value;
                AppliquerATous();
            }
        }

        // Couleur de fond du thème courant.
        internal Color CouleurFond
        {
            get { return Color.White; }
        }

        public void AddFormToManage(MaterialForm form)
        {
            if (!formulaires.Contains(form))
            {
                formulaires.Add(form);
                form.Disposed += (s, e) => formulaires.Remove(form);
            }
            Appliquer(form);
        }

        private void AppliquerATous()
        {
            foreach (var formulaire in formulaires.ToArray())
            {
                Appliquer(formulaire);
            }
        }

        private void Appliquer(MaterialForm formulaire)
        {
            formulaire.BackColor = CouleurFond;
            formulaire.Invalidate(true);
        }
    }
}
