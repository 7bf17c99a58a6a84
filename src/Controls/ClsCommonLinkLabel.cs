using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A link label with the program's link look: blue, not underlined, lighter while pressed,
    /// and the same colour once visited. FrmTop sets the same colours in its designer code, and
    /// the recent project links it creates at run time get them from here.
    /// </summary>
    public partial class ClsCommonLinkLabel : LinkLabel
    {
        public ClsCommonLinkLabel()
        {
            InitializeComponent();

            LinkColor = Color.FromArgb(30, 80, 162);
            VisitedLinkColor = Color.FromArgb(30, 80, 162);
            ActiveLinkColor = Color.FromArgb(119, 170, 255);
            LinkBehavior = LinkBehavior.NeverUnderline;
        }
    }
}
