namespace Components.Forms
{
    /// <summary>
    /// One entry of &lt;FormName&gt;.json: the caption shown for a control or grid column.
    /// </summary>
    public class ControlOnForm
    {
        public string ControlName { get; set; }

        public string DisplayText { get; set; }
    }
}
