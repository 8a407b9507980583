namespace GetTextUtils
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelSolution = new System.Windows.Forms.Label();
			this.textSolution = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.buttonPOT = new System.Windows.Forms.Button();
			this.buttonPO = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonDll = new System.Windows.Forms.Button();
			this.buttonPatch = new System.Windows.Forms.Button();
			this.labelLocale = new System.Windows.Forms.Label();
			this.comboLocale = new System.Windows.Forms.ComboBox();
			this.buttonCHS = new System.Windows.Forms.Button();
			this.buttonCHT = new System.Windows.Forms.Button();
			this.groupState = new System.Windows.Forms.GroupBox();
			this.labelLog = new System.Windows.Forms.Label();
			this.textLog = new System.Windows.Forms.TextBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupState.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// labelSolution
			//
			this.labelSolution.AutoSize = true;
			this.labelSolution.Location = new System.Drawing.Point(12, 15);
			this.labelSolution.Name = "labelSolution";
			this.labelSolution.Text = "Solution File:";
			//
			// textSolution
			//
			this.textSolution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textSolution.Location = new System.Drawing.Point(120, 12);
			this.textSolution.Name = "textSolution";
			this.textSolution.Size = new System.Drawing.Size(414, 21);
			this.textSolution.TabIndex = 0;
			//
			// buttonBrowse
			//
			this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBrowse.Location = new System.Drawing.Point(540, 10);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(48, 25);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "...";
			this.toolTip.SetToolTip(this.buttonBrowse, "Browsing Directory to select Solution file.");
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			//
			// buttonLoad
			//
			this.buttonLoad.Location = new System.Drawing.Point(12, 45);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(110, 27);
			this.buttonLoad.TabIndex = 2;
			this.buttonLoad.Text = "Load Solution";
			this.toolTip.SetToolTip(this.buttonLoad, "Load Solution file");
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			//
			// buttonPOT
			//
			this.buttonPOT.Location = new System.Drawing.Point(128, 45);
			this.buttonPOT.Name = "buttonPOT";
			this.buttonPOT.Size = new System.Drawing.Size(110, 27);
			this.buttonPOT.TabIndex = 3;
			this.buttonPOT.Text = "Create POT";
			this.toolTip.SetToolTip(this.buttonPOT, "Create .POT file for every project");
			this.buttonPOT.Click += new System.EventHandler(this.buttonPOT_Click);
			//
			// buttonPO
			//
			this.buttonPO.Location = new System.Drawing.Point(244, 45);
			this.buttonPO.Name = "buttonPO";
			this.buttonPO.Size = new System.Drawing.Size(110, 27);
			this.buttonPO.TabIndex = 4;
			this.buttonPO.Text = "Create PO";
			this.toolTip.SetToolTip(this.buttonPO, "Create locale .PO file for every project");
			this.buttonPO.Click += new System.EventHandler(this.buttonPO_Click);
			//
			// buttonEdit
			//
			this.buttonEdit.Location = new System.Drawing.Point(360, 45);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(110, 27);
			this.buttonEdit.TabIndex = 5;
			this.buttonEdit.Text = "Translating PO";
			this.toolTip.SetToolTip(this.buttonEdit, "Open .PO Editor to translating it to locale");
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			//
			// buttonDll
			//
			this.buttonDll.Location = new System.Drawing.Point(476, 45);
			this.buttonDll.Name = "buttonDll";
			this.buttonDll.Size = new System.Drawing.Size(110, 27);
			this.buttonDll.TabIndex = 6;
			this.buttonDll.Text = "Create DLL";
			this.toolTip.SetToolTip(this.buttonDll, "Create locale ResourceDLL file");
			this.buttonDll.Click += new System.EventHandler(this.buttonDll_Click);
			//
			// labelLocale
			//
			this.labelLocale.AutoSize = true;
			this.labelLocale.Location = new System.Drawing.Point(12, 87);
			this.labelLocale.Name = "labelLocale";
			this.labelLocale.Text = "Target Locale";
			//
			// comboLocale
			//
			this.comboLocale.Location = new System.Drawing.Point(120, 84);
			this.comboLocale.Name = "comboLocale";
			this.comboLocale.Size = new System.Drawing.Size(150, 21);
			this.comboLocale.TabIndex = 7;
			this.toolTip.SetToolTip(this.comboLocale, "Dropdown to select locale from all system supported");
			//
			// buttonCHS
			//
			this.buttonCHS.Location = new System.Drawing.Point(276, 81);
			this.buttonCHS.Name = "buttonCHS";
			this.buttonCHS.Size = new System.Drawing.Size(78, 27);
			this.buttonCHS.TabIndex = 8;
			this.buttonCHS.Text = "CHS";
			this.toolTip.SetToolTip(this.buttonCHS, "Most usage locale");
			this.buttonCHS.Click += new System.EventHandler(this.buttonCHS_Click);
			//
			// buttonCHT
			//
			this.buttonCHT.Location = new System.Drawing.Point(360, 81);
			this.buttonCHT.Name = "buttonCHT";
			this.buttonCHT.Size = new System.Drawing.Size(78, 27);
			this.buttonCHT.TabIndex = 9;
			this.buttonCHT.Text = "CHT";
			this.toolTip.SetToolTip(this.buttonCHT, "Most usage locale");
			this.buttonCHT.Click += new System.EventHandler(this.buttonCHT_Click);
			//
			// buttonPatch
			//
			this.buttonPatch.Location = new System.Drawing.Point(476, 81);
			this.buttonPatch.Name = "buttonPatch";
			this.buttonPatch.Size = new System.Drawing.Size(110, 27);
			this.buttonPatch.TabIndex = 10;
			this.buttonPatch.Text = "Patch File";
			this.toolTip.SetToolTip(this.buttonPatch, "Add Code/FileRef to project\\n(not recommended for senior)");
			this.buttonPatch.Click += new System.EventHandler(this.buttonPatch_Click);
			//
			// groupState
			//
			this.groupState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupState.Controls.Add(this.labelLog);
			this.groupState.Controls.Add(this.textLog);
			this.groupState.Location = new System.Drawing.Point(12, 118);
			this.groupState.Name = "groupState";
			this.groupState.Size = new System.Drawing.Size(576, 306);
			this.groupState.TabStop = false;
			this.groupState.Text = "State Info";
			//
			// labelLog
			//
			this.labelLog.AutoSize = true;
			this.labelLog.Location = new System.Drawing.Point(8, 20);
			this.labelLog.Name = "labelLog";
			this.labelLog.Text = "Logger:";
			//
			// textLog
			//
			this.textLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textLog.Location = new System.Drawing.Point(8, 40);
			this.textLog.Multiline = true;
			this.textLog.Name = "textLog";
			this.textLog.ReadOnly = true;
			this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textLog.Size = new System.Drawing.Size(560, 258);
			this.textLog.TabIndex = 11;
			this.textLog.WordWrap = false;
			//
			// statusStrip
			//
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.statusLabel });
			this.statusStrip.Location = new System.Drawing.Point(0, 434);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(600, 22);
			//
			// statusLabel
			//
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Text = "Ready";
			//
			// openFileDialog
			//
			this.openFileDialog.Filter = "Solution File|*.sln|All Files|*.*";
			this.openFileDialog.Title = "Open Solution File";
			//
			// MainForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 456);
			this.Controls.Add(this.labelSolution);
			this.Controls.Add(this.textSolution);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonLoad);
			this.Controls.Add(this.buttonPOT);
			this.Controls.Add(this.buttonPO);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonDll);
			this.Controls.Add(this.labelLocale);
			this.Controls.Add(this.comboLocale);
			this.Controls.Add(this.buttonCHS);
			this.Controls.Add(this.buttonCHT);
			this.Controls.Add(this.buttonPatch);
			this.Controls.Add(this.groupState);
			this.Controls.Add(this.statusStrip);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GNU GetText Utility";
			this.groupState.ResumeLayout(false);
			this.groupState.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelSolution;
		private System.Windows.Forms.TextBox textSolution;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Button buttonPOT;
		private System.Windows.Forms.Button buttonPO;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonDll;
		private System.Windows.Forms.Button buttonPatch;
		private System.Windows.Forms.Label labelLocale;
		private System.Windows.Forms.ComboBox comboLocale;
		private System.Windows.Forms.Button buttonCHS;
		private System.Windows.Forms.Button buttonCHT;
		private System.Windows.Forms.GroupBox groupState;
		private System.Windows.Forms.Label labelLog;
		private System.Windows.Forms.TextBox textLog;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
