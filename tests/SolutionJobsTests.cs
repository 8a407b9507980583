using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GetTextUtils;
using Xunit;

// The jobs change the current directory and msgidCollector's settings, both shared by the process.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class SolutionJobsTests
{
	static SolutionJobsTests()
	{
		Program.ReadSettings();
	}

	/// <summary>
	/// Loads a copy of data/&lt;name&gt;/&lt;name&gt;.sln as Load Solution does, and gives the folder of its
	/// first project.
	/// </summary>
	static SolutionInfo LoadSample( string name, out string projectFolder )
	{
		string folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
		msgidCollector.DirectoryCopy( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "data", name ), folder, true );
		SolutionInfo solution = new SolutionInfo();
		solution.GettextPath = msgidCollector.GettextPath;
		solution.Load( Path.Combine( folder, name + ".sln" ) );
		projectFolder = Path.Combine( folder, Path.GetDirectoryName( solution.Projects[0].csproj ) );
		return solution;
	}

	static void Translate( string po, string msgid, string msgstr )
	{
		string text = File.ReadAllText( po );
		File.WriteAllText( po, text.Replace( String.Format( "msgid \"{0}\"\nmsgstr \"\"", msgid ), String.Format( "msgid \"{0}\"\nmsgstr \"{1}\"", msgid, msgstr ) ) );
	}

	/// <summary>
	/// Each text has an entry, and a repeated text's references all stay above its msgid.
	/// </summary>
	static void AssertPot( string pot, params string[] texts )
	{
		foreach ( string text in texts ) {
			Assert.Contains( String.Format( "msgid \"{0}\"", text ), pot );
		}
		Assert.DoesNotMatch( "msgid .*\n(?!msgstr)", pot );
	}

	[Fact]
	public void LoadSolutionReadsProjectsDomainsGuiTypeAndFiles()
	{
		string folder;
		SolutionInfo solution = LoadSample( "WinApp", out folder );
		Assert.True( solution.Loaded );
		// The solution folder entry is listed too, but is no project file.
		Assert.Equal( 2, solution.Projects.Length );
		Assert.False( solution.Projects[1].Loaded );

		ProjectInfo app = solution.Projects[0];
		Assert.True( app.Loaded );
		Assert.Equal( "Sample", app.Domain );
		Assert.Equal( "WinForm", app.GUIType );
		Assert.Equal( new[] { Path.Combine( "Forms", "Main.Designer.cs" ) }, app.FormFiles );
		// Properties/Settings.cs is AutoGen and left out.
		Assert.Equal( new[] { Path.Combine( "Forms", "Main.cs" ), Path.Combine( "Properties", "AssemblyInfo.cs" ) }, app.CodeFiles );

		ProjectInfo wpf = LoadSample( "WpfApp", out folder ).Projects[0];
		Assert.Equal( "WPF", wpf.GUIType );
		Assert.Equal( new[] { Path.Combine( "Views", "MainWindow.xaml" ) }, wpf.XamlFiles );
	}

	[Fact]
	public void CreatePotCollectsFormTextsAndCodeStrings()
	{
		string folder;
		LoadSample( "WinApp", out folder ).Process();
		AssertPot( File.ReadAllText( Path.Combine( folder, "Sample.pot" ) ), "Hello", "Says hello", "Bye", "Says bye", "Sample Window", "Hello, world" );
		// The code collector writes the output it is given, also when it does not exist yet.
		string code = Path.Combine( folder, "Code.pot" );
		msgidCollector.cs2po( Path.Combine( folder, "Forms", "Main.cs" ), "Sample", code );
		AssertPot( File.ReadAllText( code ), "Hello, world" );

		LoadSample( "WpfApp", out folder ).Process();
		AssertPot( File.ReadAllText( Path.Combine( folder, "WpfSample.pot" ) ), "Sample Page", "Open", "Opens a page", "Welcome", "Close", "Press \\\"Open\\\"", "Sample" );
		// The single-file markup collector finds TextBlock texts under the default namespace.
		msgidCollector.xaml2po_o( Path.Combine( folder, "Views", "MainWindow.xaml" ) );
		AssertPot( File.ReadAllText( Path.Combine( folder, "Views", "MainWindow.pot" ) ), "Welcome" );
	}

	[Fact]
	public void CreatePoCopiesThePotThenMergesKeepingTranslations()
	{
		string folder;
		SolutionInfo solution = LoadSample( "WinApp", out folder );
		string po = Path.Combine( folder, "Sample_zh-CHS.po" );
		// Nothing is made before Create POT.
		solution.MakeLangPO( "zh-CHS" );
		Assert.False( File.Exists( po ) );
		solution.Process();
		solution.MakeLangPO( "zh-CHS" );
		Assert.Equal( File.ReadAllText( Path.Combine( folder, "Sample.pot" ) ), File.ReadAllText( po ) );

		Translate( po, "Hello", "你好" );
		// Longer than a po line, which Create DLL reads whole.
		string goodbye = "Goodbye, and thank you for trying this sample window; see you again next time";
		string designer = Path.Combine( folder, "Forms", "Main.Designer.cs" );
		File.WriteAllText( designer, File.ReadAllText( designer ).Replace( "this.Text = \"Sample Window\";", "this.Text = \"Sample Window\";\n\t\t\tthis.buttonHello.Text = \"" + goodbye + "\";" ) );
		solution.Process();
		solution.MakeLangPO( "zh-CHS" );

		string merged = File.ReadAllText( po );
		Assert.Contains( "msgid \"Hello\"\nmsgstr \"你好\"", merged );
		Assert.Contains( "msgid \"" + goodbye + "\"", merged );

		// msgmerge --verbose writes a dot to standard error for every ten messages, more than the
		// pipe holds for a large catalog.
		StringBuilder more = new StringBuilder();
		for ( int i = 0; i < 700000; i++ ) {
			more.AppendFormat( "\nmsgid \"Text {0}\"\nmsgstr \"\"\n", i );
		}
		File.AppendAllText( Path.Combine( folder, "Sample.pot" ), more.ToString() );
		Assert.True( Task.Run( () => solution.MakeLangPO( "zh-CHS" ) ).Wait( TimeSpan.FromMinutes( 1 ) ) );
		Assert.Contains( "msgid \"Text 699999\"", File.ReadAllText( po ) );
	}

	[Fact]
	public void TranslatingPoOpensThePoInTheEditor()
	{
		string folder;
		SolutionInfo solution = LoadSample( "WinApp", out folder );
		solution.Process();
		solution.MakeLangPO( "zh-CHS" );
		string po = Path.Combine( folder, "Sample_zh-CHS.po" );

		// An editor that deletes the file it is given shows which file is opened.
		string editor = msgidCollector.PoEditor;
		msgidCollector.PoEditor = "rm";
		try {
			solution.EditPO( "zh-CHS" );
			for ( int i = 0; ( i < 100 ) && File.Exists( po ); i++ ) {
				Thread.Sleep( 100 );
			}
		}
		finally {
			msgidCollector.PoEditor = editor;
		}
		Assert.False( File.Exists( po ) );
	}

	[Fact]
	public void CreateDllBuildsTheSatelliteAndCopiesItToBin()
	{
		string folder;
		SolutionInfo solution = LoadSample( "WinApp", out folder );
		solution.Process();
		solution.MakeLangPO( "zh-CHS" );
		Translate( Path.Combine( folder, "Sample_zh-CHS.po" ), "Hello", "你好" );
		solution.MakeLangDll( "zh-CHS" );

		foreach ( string bin in new[] { "Debug", "Release" } ) {
			Assert.True( File.Exists( Path.Combine( folder, "bin", bin, "zh-CHS", "Sample.resources.dll" ) ) );
		}
		Assembly satellite = Assembly.LoadFrom( Path.Combine( folder, "zh-CHS", "Sample.resources.dll" ) );
		ResourceSet catalog = (ResourceSet)Activator.CreateInstance( satellite.GetType( "Sample_zh_CHS" ) );
		Assert.Equal( "你好", catalog.GetString( "Hello" ) );
		// An entry left untranslated is not in the catalog.
		Assert.Null( catalog.GetString( "Says hello" ) );
	}

	[Fact]
	public void PatchFileAddsReferenceAndI18NOnce()
	{
		string folder;
		SolutionInfo solution = LoadSample( "WinApp", out folder );
		solution.Patch();

		Assert.True( File.Exists( Path.Combine( folder, "Gettext.WinForm.dll" ) ) );
		string form = Path.Combine( folder, "Forms", "Main.cs" );
		string patched = File.ReadAllText( form );
		Assert.StartsWith( "using Gettext.WinForm;", patched );
		Assert.Matches( "InitializeComponent\\(\\);\n *I18N i10n = new I18N\\( \"Sample\", this \\);", patched );
		Assert.DoesNotContain( "Gettext", File.ReadAllText( Path.Combine( folder, "Properties", "AssemblyInfo.cs" ) ) );

		solution.Patch();
		Assert.Equal( patched, File.ReadAllText( form ) );
		string project = File.ReadAllText( Path.Combine( folder, "App.csproj" ) );
		Assert.Single( Regex.Matches( project, "<Reference Include=\"Gettext.WinForm\">\\s*<HintPath>.\\\\Gettext.WinForm.dll</HintPath>" ) );
	}
}
