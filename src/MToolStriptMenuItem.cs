using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A menu item carrying the permission code that AppUtils.getPermission collects.
    /// </summary>
    public class MToolStriptMenuItem : ToolStripMenuItem
    {
        public string PermissionCode { get; set; }
    }
}
