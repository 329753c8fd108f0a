namespace Interop
{
    /// <summary>
    /// A queued media folder. A reference type, so that marking an item read-only through a
    /// filtered copy of the list marks the item in the list too.
    /// </summary>
    public class FieldSpec
    {
        public string Key;
        public string Label;
        public string Tooltip;
        public string Group;
        public bool IsRequired;
        public bool IsReadOnly;

        /// <summary>
        /// isReadOnly defaults to false so callers can omit it for editable fields.
        /// </summary>
        public FieldSpec(string key, string label, string tooltip, string group, bool isRequired, bool isReadOnly = false)
        {
            Key = key;
            Label = label;
            Tooltip = tooltip;
            Group = group;
            IsRequired = isRequired;
            IsReadOnly = isReadOnly;
        }
    }
}
