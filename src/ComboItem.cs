namespace Interop
{
    /// <summary>
    /// A combo box entry: the text it shows and the number behind it (a drive index or a write speed).
    /// </summary>
    public class ComboItem
    {
        private readonly string text;
        private readonly int value;

        public ComboItem(string text, int value)
        {
            this.text = text;
            this.value = value;
        }

        public int GetValue()
        {
            return value;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
