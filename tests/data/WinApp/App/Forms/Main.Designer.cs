namespace Sample
{
	partial class Main
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonHello = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this.buttonHello.Location = new System.Drawing.Point(12, 12);
			this.buttonHello.Text = "Hello";
			this.toolTip.SetToolTip(this.buttonHello, "Says hello");
			this.buttonBye.Text = "Bye";
			this.toolTip.SetToolTip(this.buttonBye, "Says bye");
			this.menuHello.Text = "Hello";
			this.menuHello.ToolTipText = "Says hello";
			this.menuBye.Text = "Bye";
			this.menuBye.ToolTipText = "Says bye";
			this.buttonHello.Click += new System.EventHandler(this.buttonHello_Click);
			this.Controls.Add(this.buttonHello);
			this.Text = "Sample Window";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button buttonHello;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
