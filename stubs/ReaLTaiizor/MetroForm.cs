// Stand-in for ReaLTaiizor's MetroForm: a borderless Windows Forms form (SeedGen draws its own
// title bar) whose style switches its back and fore colours.
using ReaLTaiizor.Controls;
using ReaLTaiizor.Enum.Metro;
using ReaLTaiizor.Manager;

namespace ReaLTaiizor.Forms
{
    public class MetroForm : Form
    {
        private Style style = Style.Light;

        public MetroForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ApplyStyle();
        }

        public Style Style
        {
            get => style;
            set
            {
                style = value;
                ApplyStyle();
            }
        }

        public MetroStyleManager? StyleManager { get; set; }

        public string ThemeName { get; set; } = string.Empty;

        public Color BackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public Color TextColor
        {
            get => ForeColor;
            set => ForeColor = value;
        }

        private void ApplyStyle()
        {
            BackColor = MetroPalette.Back(style);
            ForeColor = MetroPalette.Fore(style);
        }
    }
}
