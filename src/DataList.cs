namespace C17MultiProgrammer
{
	public class DataList
	{
		// Value of the item (an int or a string), the combo box's ValueMember
		public object Value { get; private set; }
		// Text of the item, the combo box's DisplayMember
		public string Description { get; private set; }

		public DataList(object value, string description)
		{
			Value = value;
			Description = description;
		}
	}
}
