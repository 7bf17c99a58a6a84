namespace SoltaRio.Data
{
    /// <summary>
    /// One combo box entry for data binding: ValueMember "Value", DisplayMember "Name".
    /// </summary>
    public class ClsComboSelection
    {
        public int Value { get; set; }

        public string Name { get; set; }

        public ClsComboSelection(int value, string name)
        {
            Value = value;
            Name = name;
        }
    }
}
