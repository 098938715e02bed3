using System.Windows.Forms;

namespace zip_test {

//Adds a simple ascending member to the ColumnHeader class
public class ColHeader : ColumnHeader {
    /// <summary>
    /// Tracks the current sort direction for this column.
    /// </summary>
    public bool ascending;

    public ColHeader(string text, int width, HorizontalAlignment align, bool asc) {
        Text = text;
        Width = width;
        TextAlign = align;
        ascending = asc;
    }
}
}
