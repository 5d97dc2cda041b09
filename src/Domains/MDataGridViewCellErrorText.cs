namespace Components.Domains
{
    /// <summary>
    /// Store data grid view cell error message
    /// </summary>
    public class MDataGridViewCellErrorText
    {
        // row index
        public int RowIndex { set; get; }

        // column index
        public int ColumnIndex { set; get; }

        // error message
        public string Message { set; get; }
    }
}
