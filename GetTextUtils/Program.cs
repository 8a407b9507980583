using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace GetTextUtils
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			ReadSettings();

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new MainForm() );
		}

		/// <summary>
		/// Hands the appSettings of GetTextUtils.exe.config on to msgidCollector. A relative
		/// GettextPath is taken from the program's folder.
		/// </summary>
		internal static void ReadSettings()
		{
			msgidCollector.GettextPath    = Path.GetFullPath( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["GettextPath"] ) );
			msgidCollector.GettextVersion = ConfigurationManager.AppSettings["GettextVersion"];
			msgidCollector.cscPath        = ConfigurationManager.AppSettings["cscPath"];
			msgidCollector.PoEditor       = ConfigurationManager.AppSettings["PoEditor"];
		}
	} //class Program
} //namespace GetTextUtils
