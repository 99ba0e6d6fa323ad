/*
 * A form with no behaviour beyond its designer-built initialization.
 */
using System.Windows.Forms;

namespace MivoTo
{
    public partial class CoursePdfPlayForm : Form
    {
        public CoursePdfPlayForm()
        {
            InitializeComponent();
        }
    }
}
