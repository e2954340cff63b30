/*
 * An empty form that carries only its designer size and title.
 */
using System.Windows.Forms;
 

namespace CallClient
{
    public partial class MenuForm : Form
    {
        public MenuForm()
        {
            InitializeComponent();
        }
    }
}
