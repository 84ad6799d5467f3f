namespace M1Helper
{
	partial class FrmMain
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
			if (disposing && (components != null))
			{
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
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Plain", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Encrypted", System.Windows.Forms.HorizontalAlignment.Left);
			this.rtbPlain = new M1Helper.RichTextBoxEx();
			this.rtbCipher = new M1Helper.RichTextBoxEx();
			this.lvwLines = new M1Helper.ListViewExtended();
			this.colLine = new System.Windows.Forms.ColumnHeader();
			this.btnEncrypt = new System.Windows.Forms.Button();
			this.btnDecrypt = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCollapse = new System.Windows.Forms.Button();
			this.btnExpand = new System.Windows.Forms.Button();
			this.btnAssociate = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rtbPlain
			// 
			this.rtbPlain.Location = new System.Drawing.Point(12, 12);
			this.rtbPlain.Name = "rtbPlain";
			this.rtbPlain.Size = new System.Drawing.Size(300, 200);
			this.rtbPlain.TabIndex = 0;
			this.rtbPlain.Text = "";
			this.rtbPlain.TextChanged += new System.EventHandler(this.rtb_TextChanged);
			// 
			// rtbCipher
			// 
			this.rtbCipher.Location = new System.Drawing.Point(324, 12);
			this.rtbCipher.Name = "rtbCipher";
			this.rtbCipher.Size = new System.Drawing.Size(300, 200);
			this.rtbCipher.TabIndex = 1;
			this.rtbCipher.Text = "";
			this.rtbCipher.TextChanged += new System.EventHandler(this.rtb_TextChanged);
			// 
			// lvwLines
			// 
			this.lvwLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colLine});
			listViewGroup1.Header = "Plain";
			listViewGroup1.Name = "grpPlain";
			listViewGroup2.Header = "Encrypted";
			listViewGroup2.Name = "grpEncrypted";
			this.lvwLines.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
			listViewGroup1,
			listViewGroup2});
			this.lvwLines.Location = new System.Drawing.Point(12, 218);
			this.lvwLines.Name = "lvwLines";
			this.lvwLines.Size = new System.Drawing.Size(612, 160);
			this.lvwLines.TabIndex = 2;
			this.lvwLines.View = System.Windows.Forms.View.Details;
			// 
			// colLine
			// 
			this.colLine.Text = "Line";
			this.colLine.Width = 590;
			// 
			// btnEncrypt
			// 
			this.btnEncrypt.Location = new System.Drawing.Point(12, 386);
			this.btnEncrypt.Name = "btnEncrypt";
			this.btnEncrypt.Size = new System.Drawing.Size(64, 23);
			this.btnEncrypt.TabIndex = 3;
			this.btnEncrypt.Text = "Encrypt";
			this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
			// 
			// btnDecrypt
			// 
			this.btnDecrypt.Location = new System.Drawing.Point(80, 386);
			this.btnDecrypt.Name = "btnDecrypt";
			this.btnDecrypt.Size = new System.Drawing.Size(64, 23);
			this.btnDecrypt.TabIndex = 4;
			this.btnDecrypt.Text = "Decrypt";
			this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(148, 386);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(64, 23);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(216, 386);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(64, 23);
			this.btnLoad.TabIndex = 6;
			this.btnLoad.Text = "Load";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(284, 386);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(64, 23);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCollapse
			// 
			this.btnCollapse.Location = new System.Drawing.Point(352, 386);
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Size = new System.Drawing.Size(64, 23);
			this.btnCollapse.TabIndex = 8;
			this.btnCollapse.Text = "Collapse";
			this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
			// 
			// btnExpand
			// 
			this.btnExpand.Location = new System.Drawing.Point(420, 386);
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.Size = new System.Drawing.Size(64, 23);
			this.btnExpand.TabIndex = 9;
			this.btnExpand.Text = "Expand";
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// btnAssociate
			// 
			this.btnAssociate.Location = new System.Drawing.Point(488, 386);
			this.btnAssociate.Name = "btnAssociate";
			this.btnAssociate.Size = new System.Drawing.Size(64, 23);
			this.btnAssociate.TabIndex = 10;
			this.btnAssociate.Text = "Associate";
			this.btnAssociate.Click += new System.EventHandler(this.btnAssociate_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(556, 386);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(64, 23);
			this.btnRemove.TabIndex = 11;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// FrmMain
			// 
			this.ClientSize = new System.Drawing.Size(636, 421);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAssociate);
			this.Controls.Add(this.btnExpand);
			this.Controls.Add(this.btnCollapse);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDecrypt);
			this.Controls.Add(this.btnEncrypt);
			this.Controls.Add(this.lvwLines);
			this.Controls.Add(this.rtbCipher);
			this.Controls.Add(this.rtbPlain);
			this.Name = "FrmMain";
			this.Text = "M1Helper";
			this.ResumeLayout(false);

		}

		#endregion

		private M1Helper.RichTextBoxEx rtbPlain;
		private M1Helper.RichTextBoxEx rtbCipher;
		private M1Helper.ListViewExtended lvwLines;
		private System.Windows.Forms.ColumnHeader colLine;
		private System.Windows.Forms.Button btnEncrypt;
		private System.Windows.Forms.Button btnDecrypt;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCollapse;
		private System.Windows.Forms.Button btnExpand;
		private System.Windows.Forms.Button btnAssociate;
		private System.Windows.Forms.Button btnRemove;
	}
}
