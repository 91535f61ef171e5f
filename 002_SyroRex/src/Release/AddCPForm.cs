using System.Windows.Forms;

namespace SyroRex.Release
{
    public class AddCPForm : Form
    {
        public GetMainStatusDelegate vMainStatus;
    }
}
