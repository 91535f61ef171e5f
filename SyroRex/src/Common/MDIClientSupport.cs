using System.Windows.Forms;

namespace SyroRex.Common
{
    /// <summary>
    /// MDI 客户区
    /// </summary>
    public static class MDIClientSupport
    {
        /// <summary>
        /// The bevel is a Windows window style that the portable Windows Forms does not expose:
        /// this finds the form's MdiClient and returns whether it has one; the border is left as
        /// the platform draws it.
        /// </summary>
        public static bool SetBevel(Form form, bool show)
        {
            foreach (Control c in form.Controls)
            {
                if (c is MdiClient) return true;
            }
            return false;
        }
    }
}
