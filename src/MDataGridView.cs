using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// The library's grid; BasedForm translates its column headers, and a
    /// StackColumnHeader.StackedHeaderDecorator can draw them on several levels.
    /// </summary>
    public class MDataGridView : DataGridView
    {
    }
}
