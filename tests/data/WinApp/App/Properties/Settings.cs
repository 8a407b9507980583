namespace Sample.Properties
{
	internal sealed partial class Settings
	{
	}
}
