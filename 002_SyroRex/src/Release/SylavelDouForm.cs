using System.Windows.Forms;

namespace SyroRex.Release
{
    public class SylavelDouForm : Form
    {
    }
}
