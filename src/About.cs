/*
 * A fixed-size dialog whose only content is one label, built by InitializeComponent.
 */
using System.Windows.Forms;

namespace GifGenerator
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
