namespace GetTextUtils
{
	/// <summary>
	/// Kinds of source a string can be collected from.
	/// </summary>
	public enum CSFileType
	{
		NONE = 0,
		XAML,
		FORM,
		CODE
	} //enum: CSFileType
} //namespace GetTextUtils
