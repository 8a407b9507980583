/*
 * Sample WPF window whose code-set title the collector extracts.
 */
using System.Windows;

namespace WpfSample
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
			Title = I18N._( "Sample" );
		}
	}
}
