using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A text box for an IPv4 address written as a.b.c.d.
    /// </summary>
    public partial class ClsIPTextBox : TextBox
    {
        public ClsIPTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rewrites the text in plain form before it is checked and stored: surrounding blanks go,
        /// full-width digits and dots become ASCII, and every part made only of digits loses its
        /// leading zeros, for example " １９２.168.001.010 " becomes "192.168.1.10". A leading zero
        /// would otherwise be read as octal by some address parsers. Parts that are not numbers are
        /// left as they are, so the address check still refuses them.
        /// </summary>
        public void NumericConversion()
        {
            string text = Text.Normalize(NormalizationForm.FormKC).Trim();

            string[] parts = text.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length > 1 && parts[i].All(c => c >= '0' && c <= '9'))
                {
                    parts[i] = parts[i].TrimStart('0');
                    if (parts[i].Length == 0)
                    {
                        parts[i] = "0";
                    }
                }
            }

            Text = string.Join(".", parts);
        }
    }
}
