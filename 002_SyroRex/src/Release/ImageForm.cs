using System.Windows.Forms;

namespace SyroRex.Release
{
    public class ImageForm : Form
    {
    }
}
