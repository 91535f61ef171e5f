using System.Windows.Forms;

namespace SyroRex.Release
{
    public class AddXWForm : Form
    {
        public GetMainStatusDelegate vMainStatus;
    }
}
