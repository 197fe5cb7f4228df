namespace CustomControls
{
    /// <summary>
    /// Which cells a column widens to fit: header, visible cells, or both.
    /// </summary>
    public enum GridViewColumnAutoSizeMode
    {
        None,
        HeaderOnly,
        VisibleColumnsOnly,
        VisibleColumnsAndHeader
    }

    /// <summary>
    /// The click that opens a cell editor; Unset means a double-click.
    /// </summary>
    public enum GridCellBeginEdit
    {
        Unset,
        CellClick,
        FocusedCellClick
    }
}
