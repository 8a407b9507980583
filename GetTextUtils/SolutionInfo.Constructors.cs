namespace GetTextUtils
{
	public partial class SolutionInfo
	{
		public SolutionInfo()
		{
		}

		/// <summary>
		/// Loads at once, with the current directory changed as a side effect.
		/// </summary>
		public SolutionInfo( string slnfile )
		{
			Load( slnfile );
		}
	} //class SolutionInfo
} //namespace GetTextUtils
