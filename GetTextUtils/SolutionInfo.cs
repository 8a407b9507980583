/*
 * Reads a Visual Studio solution file, then builds and loads a ProjectInfo for each project line
 * it lists. Afterwards it runs every workflow step over those projects in file order. Load sets
 * FileLoaded only when the solution file exists, and each step does nothing until then. Each step
 * resets the current directory to the solution folder, and each project step then moves it to that
 * project's own folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GetTextUtils
{
	public partial class SolutionInfo
	{
		string              PathOfGettext  = String.Empty;

		#region Internal Solution Information
		string              SolutionDomain = String.Empty;
		string              SolutionFolder = String.Empty;

		bool                FileLoaded     = false;
		List<ProjectInfo>   ProjectList    = new List<ProjectInfo>();
		#endregion

		#region Char[] trimSymbol = { '"', ';' }
		/// <summary>
		/// Removes surrounding quotes and semicolons from each field after its whitespace is
		/// trimmed.
		/// </summary>
		static char[] trimSymbol = { '"', ';' };
		#endregion

		#region public void Load( string solutionFile )
		/// <summary>
		/// The solution folder is fixed on the first call, and later calls resolve solutionFile
		/// against it. Projects load relative to it, in file order.
		/// </summary>
		public void Load( string solutionFile )
		{
			if ( String.IsNullOrEmpty( SolutionFolder ) ) {
				SolutionFolder = Path.GetDirectoryName( Path.GetFullPath( solutionFile ) );
			}

			Directory.SetCurrentDirectory( SolutionFolder );
			string slnFilename = Path.GetFileName( solutionFile );

			if ( File.Exists( slnFilename ) ) {
				// A reload replaces the project list rather than adding to it.
				ProjectList.Clear();
				// Byte order mark detection is off, so the bytes are decoded as UTF-8 exactly as
				// given.
				StreamReader reader = new StreamReader( slnFilename, new UTF8Encoding( false ), false );
				string inputLine;
				while ( ( inputLine = reader.ReadLine() ) != null ) {
					// A line such as Project("{type-guid}") = "MyApp", "MyApp\MyApp.csproj",
					// "{project-guid}" keeps the text after ") = ". That text splits at commas
					// into MyApp, MyApp/MyApp.csproj on a slash-separated system, and
					// {project-guid}. All other lines are ignored.
					if ( inputLine.StartsWith( @"Project(""", StringComparison.InvariantCultureIgnoreCase ) ) {
						string splitSymbol = "\") = ";
						int posSplit = inputLine.IndexOf( splitSymbol, StringComparison.InvariantCultureIgnoreCase );
						if ( posSplit >= 0 ) {
							string data = inputLine.Substring( posSplit + splitSymbol.Length );
							char[] splitter = { ',' };
							string[] sArray = data.Split( splitter );
							ProjectInfo viewProject = new ProjectInfo();

							viewProject.Domain = sArray[0].Trim().TrimStart( trimSymbol ).TrimEnd( trimSymbol );
							viewProject.RootFolder = SolutionFolder;
							viewProject.csproj = sArray[1].Trim().TrimStart( trimSymbol ).TrimEnd( trimSymbol ).Replace( '\\', Path.DirectorySeparatorChar );
							viewProject.GUID = sArray[2].Trim().TrimStart( trimSymbol ).TrimEnd( trimSymbol );
							viewProject.GettextPath = GettextPath;
							// RootFolder and csproj are set before Load, so the project resolves
							// its folder against the solution folder. Load may then replace Domain
							// with the project's AssemblyName.
							viewProject.Load( viewProject.csproj );

							ProjectList.Add( viewProject );
						}
					}
				} //while( ( inputLine = reader.ReadLine() ) != null )
				reader.Close();

				FileLoaded = true;
			} //if( File.Exists( slnFilename ) )
		}
		#endregion

		#region public void Process()
		/// <summary>
		/// Runs Process on each project in file order, and each one writes its own .pot in its own
		/// folder.
		/// </summary>
		public void Process()
		{
			if ( FileLoaded ) {
				foreach ( ProjectInfo singleProject in ProjectList ) {
					singleProject.Process();
				}
			}
		}
		#endregion

		#region public void MakeLangPO( string locale )
		public void MakeLangPO( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				Directory.SetCurrentDirectory( SolutionFolder );

				foreach ( ProjectInfo singleProject in ProjectList ) {
					singleProject.MakeLangPO( locale );
				}
			}
		}
		#endregion

		#region public void EditPO( string locale )
		public void EditPO( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				Directory.SetCurrentDirectory( SolutionFolder );

				foreach ( ProjectInfo singleProject in ProjectList ) {
					singleProject.EditPO( locale );
				}
			}
		}
		#endregion

		#region public void MakeLangDll( string locale )
		public void MakeLangDll( string locale )
		{
			if ( ( !String.IsNullOrEmpty( locale ) ) && ( FileLoaded ) ) {
				Directory.SetCurrentDirectory( SolutionFolder );

				foreach ( ProjectInfo singleProject in ProjectList ) {
					singleProject.MakeLangDll( locale );
				}
			}
		}
		#endregion

		#region public void Patch()
		public void Patch()
		{
			if ( FileLoaded ) {
				Directory.SetCurrentDirectory( SolutionFolder );

				foreach ( ProjectInfo singleProject in ProjectList ) {
					singleProject.Patch();
				}
			}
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

		public string Domain
		{
			get { return SolutionDomain; }
		}

		public string Folder
		{
			get { return SolutionFolder; }
		}

		public ProjectInfo[] Projects
		{
			get { return ( ProjectList.ToArray() ); }
		}
	} //class SolutionInfo
} //namespace GetTextUtils
