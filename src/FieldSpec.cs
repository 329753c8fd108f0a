namespace Interop
{
    /// <summary>
    /// Value type: assignment copies all fields, and default(FieldSpec) has null strings with both
    /// flags false.
    /// </summary>
    public struct FieldSpec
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
