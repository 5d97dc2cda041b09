using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A RadioButton carrying the permission code that AppUtils.getPermission collects.
    /// </summary>
    public class MRadioButton : RadioButton
    {
        public string PermissionCode { get; set; }
    }
}
