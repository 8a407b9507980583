using System.Resources;

namespace Gettext.WinForm
{
	/// <summary>
	/// A catalog made from a .po file: each subclass fills Table in ReadResources with the
	/// translation of every msgid, and the constructor runs it.
	/// </summary>
	public class GettextResourceSet : ResourceSet
	{
		public GettextResourceSet()
			: base()
		{
			ReadResources();
		}
	} //class GettextResourceSet
} //namespace Gettext.WinForm
