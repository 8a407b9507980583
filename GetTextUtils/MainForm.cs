/*
 * Main window that runs the gettext jobs on one solution. Load Solution builds a SolutionInfo from
 * the path in the text box. Each job button first asks SolutionLoaded whether a solution is
 * loaded, then hands the locale text from the combo box to that solution. The constructor
 * translates the window through I18N before it connects the log box and fills the locale list.
 */
using System;
using System.Windows.Forms;
using Gettext.WinForm;

namespace GetTextUtils
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Made anew by every Load Solution, so a solution from another folder loads too.
		/// </summary>
		SolutionInfo Solution = null;

		public MainForm()
		{
			InitializeComponent();
			// Must come after InitializeComponent, because I18N translates the Text and tooltips
			// the designer has just set; the I18N object is dropped, and only the static catalog
			// it loads stays in use.
			new I18N( "GetTextUtils", this );

			msgidCollector.AppLog = textLog;
			// The combo box stays editable, so the locale passed on is whatever text it holds,
			// listed or typed.
			comboLocale.Items.AddRange( msgidCollector.SystemLocales() );
		}

		/// <summary>
		/// Shows a message and returns false while no solution is loaded.
		/// </summary>
		bool SolutionLoaded()
		{
			// A failed Load leaves Solution assigned with Loaded false, so a non-null Solution
			// alone is not enough.
			if ( ( Solution != null ) && Solution.Loaded ) {
				return true;
			}
			MessageBox.Show( I18N._( "Solution must be loaded first!" ), Text );
			return false;
		}

		void buttonBrowse_Click( object sender, EventArgs e )
		{
			if ( openFileDialog.ShowDialog( this ) == DialogResult.OK ) {
				textSolution.Text = openFileDialog.FileName;
			}
		}

		void buttonLoad_Click( object sender, EventArgs e )
		{
			Solution = new SolutionInfo();
			// Copies the folder that Program.ReadSettings stored in msgidCollector into the new
			// solution before it loads.
			Solution.GettextPath = msgidCollector.GettextPath;
			Solution.Load( textSolution.Text );
			// When loading fails, the status text keeps whatever it showed before.
			if ( Solution.Loaded ) {
				statusLabel.Text = I18N._( "Loaded" );
			}
		}

		void buttonPOT_Click( object sender, EventArgs e )
		{
			if ( SolutionLoaded() ) {
				Solution.Process();
			}
		}

		void buttonPO_Click( object sender, EventArgs e )
		{
			if ( SolutionLoaded() ) {
				// An empty combo box passes an empty locale string as is.
				Solution.MakeLangPO( comboLocale.Text );
			}
		}

		void buttonEdit_Click( object sender, EventArgs e )
		{
			if ( SolutionLoaded() ) {
				Solution.EditPO( comboLocale.Text );
			}
		}

		void buttonDll_Click( object sender, EventArgs e )
		{
			if ( SolutionLoaded() ) {
				Solution.MakeLangDll( comboLocale.Text );
			}
		}

		void buttonPatch_Click( object sender, EventArgs e )
		{
			if ( SolutionLoaded() ) {
				Solution.Patch();
			}
		}

		void buttonCHS_Click( object sender, EventArgs e )
		{
			// Sets Text directly, so the value need not be one of the listed system locales.
			comboLocale.Text = "zh-CHS";
		}

		void buttonCHT_Click( object sender, EventArgs e )
		{
			comboLocale.Text = "zh-CHT";
		}
	} //class MainForm
} //namespace GetTextUtils
