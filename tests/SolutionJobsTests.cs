using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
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
		string pot = File.ReadAllText( Path.Combine( folder, "Sample.pot" ) );
		foreach ( string text in new[] { "Hello", "Says hello", "Sample Window", "Hello, world" } ) {
			Assert.Contains( String.Format( "msgid \"{0}\"", text ), pot );
		}

		LoadSample( "WpfApp", out folder ).Process();
		pot = File.ReadAllText( Path.Combine( folder, "WpfSample.pot" ) );
		foreach ( string text in new[] { "Sample Page", "Open", "Welcome", "Sample" } ) {
			Assert.Contains( String.Format( "msgid \"{0}\"", text ), pot );
		}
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
		string designer = Path.Combine( folder, "Forms", "Main.Designer.cs" );
		File.WriteAllText( designer, File.ReadAllText( designer ).Replace( "this.Text = \"Sample Window\";", "this.Text = \"Sample Window\";\n\t\t\tthis.buttonHello.Text = \"Goodbye\";" ) );
		solution.Process();
		solution.MakeLangPO( "zh-CHS" );

		string merged = File.ReadAllText( po );
		Assert.Contains( "msgid \"Hello\"\nmsgstr \"你好\"", merged );
		Assert.Contains( "msgid \"Goodbye\"", merged );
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
