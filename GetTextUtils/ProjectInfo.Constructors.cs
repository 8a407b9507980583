namespace GetTextUtils
{
	public partial class ProjectInfo
	{
		/// <summary>
		/// Needs RootFolder, csproj and Domain set, then Load, before other calls.
		/// </summary>
		public ProjectInfo()
		{
		}

		public ProjectInfo( string csfile )
		{
			Load( csfile );
		}
	} //class ProjectInfo
} //namespace GetTextUtils
