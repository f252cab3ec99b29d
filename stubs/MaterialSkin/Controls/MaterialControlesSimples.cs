// Remplaçant (stand-in) de MaterialSkin.Controls : case à cocher, bouton radio et étiquette ordinaires avec les propriétés « Material ».
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialCheckBox : CheckBox
    {
        public int Depth { get; set; }

        public Point MouseLocation { get; set; }

        public MouseState MouseState { get; set; }

        public bool Ripple { get; set; }
    }

    public class MaterialRadioButton : RadioButton
    {
        public int Depth { get; set; }

        public Point MouseLocation { get; set; }

        public MouseState MouseState { get; set; }

        public bool Ripple { get; set; }
    }

    public class MaterialLabel : Label
    {
        public int Depth { get; set; }

        public MouseState MouseState { get; set; }
    }
}
