/*
 * Reads an MSBuild project file into lists of XAML, designer and ordinary source files, along with
 * a GUI kind and a domain name, and then drives a gettext-style workflow over those lists. Load
 * must run first because it sets FileLoaded, and every later step does nothing until that flag is
 * true. Process writes <Domain>.pot from the three lists, MakeLangPO turns that template into a
 * per-locale .po, and EditPO passes the .po to msgidCollector.editpo. MakeLangDll compiles the .po
 * into a locale folder, and Patch wires the Gettext library into the project and its code files.
 * Each step first makes the project folder the current directory, and all file names are resolved
 * from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;

namespace GetTextUtils
{
	public enum ProjectGUIType
	{
		NONE = 0,
		WPF,
		WinForm
	} //enum: ProjectGUIType

	public partial class ProjectInfo
	{
		string           PathOfGettext = String.Empty;

		#region Internal Project Data
		/// <summary>
		/// Starts as WinForm, and Load switches it to WPF when a reference names PresentationCore.
		/// Its enum name, read through GUIType, selects the Gettext.WinForm or Gettext.WPF library.
		/// </summary>
		ProjectGUIType   ProjectGUI    = ProjectGUIType.WinForm;
		/// <summary>
		/// Seeded from the project name in the solution, then replaced by the first non-empty
		/// AssemblyName in the project file. It names the .pot, .po and .cs files that the steps
		/// produce.
		/// </summary>
		string           ProjectDomain = String.Empty;
		string           ProjectRoot   = String.Empty;
		/// <summary>
		/// Path of the project file relative to ProjectRoot, set through csproj. The steps after
		/// Load take the project folder from this field, while Load uses its own argument.
		/// </summary>
		string           ProjectFile   = String.Empty;
		string           ProjectGUID   = String.Empty;
		bool             FileLoaded    = false;

		/// <summary>
		/// Paths as listed in the project file with backslashes turned into the platform separator,
		/// so they are relative to the project folder.
		/// </summary>
		List<string>     XamlFileList  = new List<string>();
		List<string>     FormFileList  = new List<string>();
		List<string>     CodeFileList  = new List<string>();
		#endregion

		#region public void Load( string projectFile )
		public void Load( string projectFile )
		{
			// The project file and every path listed inside it are relative to the project folder,
			// so that folder becomes the current directory and only the bare file name is used
			// below. With an empty ProjectRoot, Path.Combine leaves just the project file's own
			// folder.
			Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( projectFile ) ) );

			string projFilename = Path.GetFileName( projectFile );
			if ( !String.IsNullOrEmpty( projFilename ) && File.Exists( projFilename ) ) {
				// Clearing keeps a reload from adding entries to the lists left by an earlier
				// load.
				XamlFileList.Clear();
				FormFileList.Clear();
				CodeFileList.Clear();

				XmlDocument XmlDoc = new XmlDocument();
				// With no resolver, the parser does not fetch external resources that the file
				// refers to.
				XmlDoc.XmlResolver = null;
				XmlDoc.Load( projFilename );
				XmlNodeList Nodes = null;

				Nodes = XmlDoc.GetElementsByTagName( "AssemblyName" );

				foreach ( XmlElement node in Nodes ) {
					if ( !String.IsNullOrEmpty( node.InnerText ) ) {
						ProjectDomain = node.InnerText;
						break;
					}
				}

				// The inner loop breaks after the first attribute, so only the first attribute of
				// each Reference is examined, and for an element such as
				// Include="PresentationCore" that attribute is Include. Any single match switches
				// the GUI kind to WPF.
				Nodes = XmlDoc.GetElementsByTagName( "Reference" );

				foreach ( XmlElement node in Nodes ) {
					foreach ( XmlAttribute attr in node.Attributes ) {
						if ( String.Equals( "Include", attr.Name, StringComparison.InvariantCultureIgnoreCase )
							 && !String.IsNullOrEmpty( attr.Value )
							 && ( attr.Value.IndexOf( "PresentationCore", StringComparison.InvariantCultureIgnoreCase ) >= 0 ) ) {
							ProjectGUI = ProjectGUIType.WPF;
						}
						break;
					} //foreach( XmlAttribute )
				} //foreach( XmlElement )

				// The application definition and each page are XAML files; the first non-empty
				// Include of each element is added to XamlFileList.
				Nodes = XmlDoc.GetElementsByTagName( "ApplicationDefinition" );

				foreach ( XmlElement node in Nodes ) {
					foreach ( XmlAttribute attr in node.Attributes ) {
						if ( String.Equals( "Include", attr.Name, StringComparison.InvariantCultureIgnoreCase )
							 && !String.IsNullOrEmpty( attr.Value ) ) {
							XamlFileList.Add( attr.Value.Replace( '\\', Path.DirectorySeparatorChar ) );
							break;
						}
					} //foreach( XmlAttribute )
				} //foreach( XmlElement )

				Nodes = XmlDoc.GetElementsByTagName( "Page" );

				foreach ( XmlElement node in Nodes ) {
					foreach ( XmlAttribute attr in node.Attributes ) {
						if ( String.Equals( "Include", attr.Name, StringComparison.InvariantCultureIgnoreCase )
							 && !String.IsNullOrEmpty( attr.Value ) ) {
							XamlFileList.Add( attr.Value.Replace( '\\', Path.DirectorySeparatorChar ) );
							break;
						}
					} //foreach( XmlAttribute )
				} //foreach( XmlElement )

				bool bAutoGen = false;
				XmlNodeList subNodes = null;
				// Each Compile item goes to one of two lists, or to neither. A child AutoGen whose
				// text is True in any case marks generated code, which is skipped, and only the
				// first AutoGen child is checked. Otherwise an Include containing Designer, such
				// as Form1.Designer.cs, goes to FormFileList, while one such as Program.cs goes to
				// CodeFileList.
				Nodes = XmlDoc.GetElementsByTagName( "Compile" );
				foreach ( XmlElement node in Nodes ) {
					// Reset for every item so that an earlier AutoGen item does not cause this one
					// to be skipped.
					bAutoGen = false;
					subNodes = node.GetElementsByTagName( "AutoGen" );
					foreach ( XmlElement fFind in subNodes ) {
						if ( !String.Equals( "True", fFind.InnerText, StringComparison.InvariantCultureIgnoreCase ) ) {
							break;
						}
						bAutoGen = true;
						break;
					} //foreach( XmlElement fFind )

					if ( !bAutoGen ) {
						foreach ( XmlAttribute attr in node.Attributes ) {
							if ( String.Equals( "Include", attr.Name, StringComparison.InvariantCultureIgnoreCase )
								 && !String.IsNullOrEmpty( attr.Value ) ) {
								if ( attr.Value.IndexOf( "Designer", StringComparison.InvariantCultureIgnoreCase ) >= 0 ) {
									FormFileList.Add( attr.Value.Replace( '\\', Path.DirectorySeparatorChar ) );
								}
								else {
									CodeFileList.Add( attr.Value.Replace( '\\', Path.DirectorySeparatorChar ) );
								}

								break;
							}
						} //foreach( XmlAttribute attr )
					} //if( !bAutoGen )
				} //foreach( XmlElement node )

				// Set only when the project file exists; if it does not, the lists and the flag
				// keep their earlier values.
				FileLoaded = true;
			} //if( !String.IsNullOrEmpty( projFilename ) && File.Exists( projFilename ) )
		}
		#endregion

		#region public void Process()
		/// <summary>
		/// Each non-empty list goes to its own collector with the same output name, so for domain
		/// MyApp all three write toward MyApp.pot. They run in the order XAML, designer files, then
		/// code files.
		/// </summary>
		public void Process()
		{
			if ( FileLoaded ) {
				Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( ProjectFile ) ) );

				if ( XamlFiles.Length > 0 ) {
					msgidCollector.xaml2po( XamlFiles, Domain, String.Format( "{0}.pot", Domain ) );
				}
				if ( FormFiles.Length > 0 ) {
					msgidCollector.form2po( FormFiles, Domain, String.Format( "{0}.pot", Domain ) );
				}
				if ( CodeFiles.Length > 0 ) {
					msgidCollector.cs2po( CodeFiles, Domain, String.Format( "{0}.pot", Domain ) );
				}
			}
		}
		#endregion

		#region public void MakeLangPO( string locale )
		/// <summary>
		/// Builds the locale's .po from the .pot that Process wrote. For domain MyApp and locale
		/// de-DE it reads MyApp.pot and targets MyApp_de-DE.po: an existing .po is merged with the
		/// template, and a missing one starts as a copy of it. If the .pot is absent, nothing
		/// happens.
		/// </summary>
		public void MakeLangPO( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				string potFile = String.Empty;
				string poFile  = String.Empty;

				Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( ProjectFile ) ) );
				potFile = String.Format( "{0}.pot", ProjectDomain );
				poFile  = String.Format( "{0}_{1}.po", ProjectDomain, locale );

				if ( File.Exists( potFile ) ) {
					if ( File.Exists( poFile ) ) {
						msgidCollector.mergepo( poFile, potFile, ProjectDomain, locale );
					}
					else {
						File.Copy( potFile, poFile );
					}
				}
			}
		}
		#endregion

		#region public void EditPO( string locale )
		/// <summary>
		/// For domain MyApp and locale de-DE, hands MyApp_de-DE.po to msgidCollector.editpo when
		/// that file exists; otherwise nothing happens.
		/// </summary>
		public void EditPO( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				string poFile = String.Empty;

				Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( ProjectFile ) ) );
				poFile = String.Format( "{0}_{1}.po", ProjectDomain, locale );

				if ( File.Exists( poFile ) ) {
					msgidCollector.editpo( poFile, null, "en-US" );
				}
			}
		}
		#endregion

		#region public void MakeLangDll( string locale )
		/// <summary>
		/// For domain MyApp and locale de-DE, po2cs is given MyApp_de-DE.po and cs2dll is given
		/// MyApp_de-DE.cs, so po2cs must leave a source file by that name. The locale folder is
		/// created before cs2dll runs, and afterwards it is copied into bin/Debug/de-DE and
		/// bin/Release/de-DE.
		/// </summary>
		public void MakeLangDll( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( ProjectFile ) ) );

				string poFile = String.Format( "{0}_{1}.po", ProjectDomain, locale );
				string csFile = String.Format( "{0}_{1}.cs", ProjectDomain, locale );

				if ( File.Exists( poFile ) && ( ProjectGUI != ProjectGUIType.NONE ) ) {
					msgidCollector.po2cs( GUIType, poFile, ProjectDomain, locale, null );

					if ( !Directory.Exists( locale ) ) {
						Directory.CreateDirectory( locale );
					}

					msgidCollector.cs2dll( GUIType, csFile, ProjectDomain, locale );
					msgidCollector.DirectoryCopy( locale, Path.Combine( "bin", "Debug", locale ), false, true );
					msgidCollector.DirectoryCopy( locale, Path.Combine( "bin", "Release", locale ), false, true );
				}
			}
		}
		#endregion

		#region public void Patch()
		/// <summary>
		/// Makes three changes in order: it copies the Gettext library for the GUI kind next to the
		/// project file, adds a reference to it in the project file, and gives ordinary code files
		/// a using line and an I18N setup call. The library, for example Gettext.WPF.dll, comes
		/// from the folder this program runs from and overwrites any existing copy.
		/// </summary>
		public void Patch()
		{
			if ( FileLoaded ) {
				Directory.SetCurrentDirectory( Path.Combine( ProjectRoot, Path.GetDirectoryName( ProjectFile ) ) );

				string gettextDll = String.Format( "Gettext.{0}.dll", GUIType );
				string sourceDll  = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, gettextDll );
				string targetDll  = Path.Combine( ".", gettextDll );
				File.Copy( sourceDll, targetDll, true );

				string projFilename = Path.GetFileName( ProjectFile );
				if ( !String.IsNullOrEmpty( projFilename ) && File.Exists( projFilename ) ) {
					XmlDocument XmlDoc = new XmlDocument();
					XmlDoc.XmlResolver = null;
					XmlDoc.Load( projFilename );
					XmlNodeList Groups = null;

					Groups = XmlDoc.GetElementsByTagName( "ItemGroup" );

					// Only the first ItemGroup holding References gets a Gettext reference, and
					// only when the project lacks one. The break stops at that group, so the
					// project is searched once. If either Gettext.WinForm or Gettext.WPF is
					// already present in any group, nothing is added.
					foreach ( XmlElement group in Groups ) {
						XmlNodeList refNodes = group.GetElementsByTagName( "Reference" );
						if ( refNodes.Count > 0 ) {
							bool bFound = false;
							foreach ( XmlNode refNode in XmlDoc.GetElementsByTagName( "Reference" ) ) {
								foreach ( XmlAttribute attr in refNode.Attributes ) {
									if ( String.Equals( "Include", attr.Name, StringComparison.InvariantCultureIgnoreCase )
										 && !String.IsNullOrEmpty( attr.Value ) ) {
										if ( String.Equals( "Gettext.WinForm", attr.Value, StringComparison.InvariantCultureIgnoreCase ) ||
											 String.Equals( "Gettext.WPF", attr.Value, StringComparison.InvariantCultureIgnoreCase ) ) {
											bFound = true;
											break;
										}
									}
								} //foreach( XmlAttribute attr )

								if ( bFound ) {
									break;
								}
							} //foreach( XmlNode refNode )

							if ( !bFound ) {
								// The elements are created in the MSBuild namespace to match the
								// project's default namespace, so they are saved without an empty
								// xmlns attribute. The HintPath keeps a backslash, the form used
								// inside project files.
								XmlElement refElement = XmlDoc.CreateElement( "Reference", "http://schemas.microsoft.com/developer/msbuild/2003" );
								refElement.SetAttribute( "Include", String.Format( "Gettext.{0}", GUIType ) );
								XmlElement hintElement = XmlDoc.CreateElement( "HintPath", "http://schemas.microsoft.com/developer/msbuild/2003" );
								hintElement.InnerText = String.Format( @".\Gettext.{0}.dll", GUIType );
								refElement.AppendChild( hintElement );
								group.AppendChild( refElement );
							}
							break;
						} //if( refNodes.Count > 0 )
					} //foreach( XmlElement group )

					// The project file is saved even when no reference was added.
					XmlDoc.Save( projFilename );
				} //if( !String.IsNullOrEmpty( projFilename ) && File.Exists( projFilename ) )

				// Files under a Properties folder are skipped, as are listed files that no longer
				// exist on disk.
				foreach ( string codeFile in CodeFileList ) {
					if ( ( codeFile.IndexOf( "Properties" + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase ) < 0 ) && File.Exists( codeFile ) ) {
						string usingLine = String.Format( "using Gettext.{0};", GUIType );
						List<string> lines = new List<string>();
						bool bPatched = false;

						// Reading stops at the first line that already contains the using line, in
						// any case. That file is then left untouched, so running Patch again does
						// not patch it twice.
						using ( StreamReader reader = new StreamReader( codeFile, new UTF8Encoding( true ), true ) ) {
							string inputLine;
							while ( ( inputLine = reader.ReadLine() ) != null ) {
								if ( inputLine.IndexOf( usingLine, StringComparison.InvariantCultureIgnoreCase ) >= 0 ) {
									bPatched = true;
									break;
								}
								lines.Add( inputLine );
							} //while( ( inputLine = reader.ReadLine() ) != null )
						}

						if ( !bPatched ) {
							// The using line goes at the very top of the file, ahead of any
							// existing using lines or comments.
							lines.Insert( 0, usingLine );
							StringBuilder sb = new StringBuilder();
							foreach ( string line in lines ) {
								sb.AppendLine( line );
								// After each line whose trimmed text starts with
								// InitializeComponent(); it inserts a line that creates an I18N
								// for the domain, followed by two commented-out examples. For
								// domain MyApp the inserted line is I18N i10n = new I18N( "MyApp",
								// this ); indented by twelve spaces.
								if ( line.Trim().IndexOf( "InitializeComponent();", StringComparison.InvariantCultureIgnoreCase ) == 0 ) {
									sb.AppendLine( String.Format( "            I18N i10n = new I18N( \"{0}\", this );", ProjectDomain ) );
									sb.AppendLine( String.Format( "            //I18N i10n = new I18N( {0}, this );", "Path.GetFileNameWithoutExtension( Application.ExecutablePath )" ) );
									sb.AppendLine( "            //edMsg.Text = I18N._(\"Text Your want to translating\");" );
								}
							} //foreach( string line )

							// The file is rewritten with a UTF-8 byte order mark, and WriteLine
							// adds one more line ending after the builder's final line.
							using ( StreamWriter writer = new StreamWriter( codeFile, false, new UTF8Encoding( true ) ) ) {
								writer.WriteLine( sb );
							}
						} //if( !bPatched )
					}
				} //foreach( string codeFile )
			} //if( FileLoaded )
		}
		#endregion

		public string GettextPath
		{
			get { return PathOfGettext; }
			set { PathOfGettext = value; }
		}

		public bool Loaded
		{
			get { return FileLoaded; }
			set { FileLoaded = value; }
		}

		public string GUIType
		{
			// Gives the name of the enum member, such as WinForm or WPF, which is spliced into the
			// library, reference and namespace names.
			get { return Enum.GetName( typeof( ProjectGUIType ), ProjectGUI ); }
		}

		public string Domain
		{
			get { return ProjectDomain; }
			set { ProjectDomain = value; }
		}

		public string RootFolder
		{
			get { return ProjectRoot; }
			set { ProjectRoot = value; }
		}

		public string csproj
		{
			get { return ProjectFile; }
			set { ProjectFile = value; }
		}

		public string GUID
		{
			get { return ProjectGUID; }
			set { ProjectGUID = value; }
		}

		/// <summary>
		/// Each read returns a new array, so callers cannot change the internal lists through it.
		/// </summary>
		public string[] XamlFiles
		{
			get { return ( XamlFileList.ToArray() ); }
		}

		public string[] FormFiles
		{
			get { return ( FormFileList.ToArray() ); }
		}

		public string[] CodeFiles
		{
			get { return ( CodeFileList.ToArray() ); }
		}
	}
} //namespace GetTextUtils
