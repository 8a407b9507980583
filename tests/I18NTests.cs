/*
 * Checks that MainForm's constructor translates the window by UI culture: under zh-CN the strings
 * come from the catalog, and under en-US the designer's English stays.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GetTextUtils;
using Gettext.WinForm;
using Xunit;

public class I18NTests
{
	/// <summary>
	/// Designer fields are private, so they are read by reflection.
	/// </summary>
	static T Field<T>( Form form, string name )
	{
		return (T)form.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form );
	}

	[Fact]
	public void MainWindowShowsTheCatalogOfTheUICultureOrEnglish()
	{
		// The UI culture belongs to the thread, so the finally block restores it for later tests.
		CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		try {
			// zh-CN has no catalog of its own: its parent zh-CHS is taken.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo( "zh-CN" );
			using ( MainForm form = new MainForm() ) {
				Assert.Equal( "GNUGetText for Microsoft.Net C# 辅助小工具", form.Text );
				Control patch = form.Controls["buttonPatch"];
				Assert.Equal( "文件打补丁", patch.Text );
				// The expected tooltip keeps a literal backslash and n, as the designer string
				// does.
				Assert.Equal( "添加所需的代码和参考库文件到项目\\n(熟练人员不推荐)", Field<ToolTip>( form, "toolTip" ).GetToolTip( patch ) );
				Assert.Equal( "打开解决方案文件", Field<OpenFileDialog>( form, "openFileDialog" ).Title );
				Assert.Equal( "解决方案文件|*.sln|所有文件|*.*", Field<OpenFileDialog>( form, "openFileDialog" ).Filter );
				Assert.Equal( "就绪", Field<ToolStripStatusLabel>( form, "statusLabel" ).Text );
				Assert.Equal( "已载入", I18N._( "Loaded" ) );
			}

			Thread.CurrentThread.CurrentUICulture = new CultureInfo( "en-US" );
			// A new form reloads the static catalog for en-US, so the Chinese catalog from the
			// first form does not carry over.
			using ( MainForm form = new MainForm() ) {
				Assert.Equal( "GNU GetText Utility", form.Text );
				Assert.Equal( "Loaded", I18N._( "Loaded" ) );
			}
		}
		finally {
			Thread.CurrentThread.CurrentUICulture = culture;
			// The constructor pointed the shared AppLog at this form's log box, which is now
			// disposed.
			msgidCollector.AppLog = null;
		}
	}
}
