namespace BelteTix
{
    /// <summary>
    /// ToolStripComboBoxの項目: 表示文字列と値
    /// </summary>
    public class MyComboItem
    {
        public string Value;
        public string Display;

        public MyComboItem(string value, string display)
        {
            Value = value;
            Display = display;
        }

        /// <summary>
        /// The combo box shows Display; Value stays hidden and is what SelectComboItem matches on.
        /// </summary>
        public override string ToString()
        {
            return Display;
        }
    }
}
