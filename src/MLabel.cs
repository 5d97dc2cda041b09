using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A Label whose text BasedForm translates from the form's JSON file.
    /// </summary>
    public class MLabel : Label
    {
    }
}
