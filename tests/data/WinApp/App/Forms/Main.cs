/*
 * Sample form whose click handler holds a string for the code collector.
 */
using System.Windows.Forms;

namespace Sample
{
	public partial class Main : Form
	{
		public Main()
		{
			InitializeComponent();
		}

		void buttonHello_Click( object sender, System.EventArgs e )
		{
			MessageBox.Show( I18N._( "Hello, world" ) );
		}
	}
}
