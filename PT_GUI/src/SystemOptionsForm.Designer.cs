namespace PT_GUI
{
	partial class SystemOptionsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SystemOptionsForm ) );
			this.btnOK = new System.Windows.Forms.Button();
			this.tbPurchaseAdjustments = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lstAvailableTaxItems = new System.Windows.Forms.ListBox();
			this.btnAddTaxItem = new System.Windows.Forms.Button();
			this.btnRemoveTaxItem = new System.Windows.Forms.Button();
			this.lstAppliedTaxItems = new System.Windows.Forms.ListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lstAvailableAdj = new System.Windows.Forms.ListBox();
			this.btnAddAdj = new System.Windows.Forms.Button();
			this.btnRemoveAdj = new System.Windows.Forms.Button();
			this.lstAppliedAdj = new System.Windows.Forms.ListBox();
			this.tbEmail = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtPhysicalAddress = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbSalutationMode = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.lblOptOutHelp = new System.Windows.Forms.Label();
			this.txtOptOut = new System.Windows.Forms.TextBox();
			this.lbl5 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lbl6 = new System.Windows.Forms.Label();
			this.chkSmtpUsesPassword = new System.Windows.Forms.CheckBox();
			this.txtEmailFrom = new System.Windows.Forms.TextBox();
			this.txtSmtpServer = new System.Windows.Forms.TextBox();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtSmtpPassword = new System.Windows.Forms.TextBox();
			this.txtSmtpPort = new PT_Common.NumericTextBox();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.txtSmtpUsername = new System.Windows.Forms.TextBox();
			this.chkEnableEmail = new System.Windows.Forms.CheckBox();
			this.tbcOptions = new System.Windows.Forms.TabControl();
			this.tbcRefillModel = new System.Windows.Forms.TabPage();
			this.txtDaysLater = new PT_Common.NumericTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.chkResolveByEmail = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtAlertBody = new System.Windows.Forms.RichTextBox();
			this.txtAlertSubject = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.chkEnableRefillAlerts = new System.Windows.Forms.CheckBox();
			this.chkAlwaysAsk = new System.Windows.Forms.CheckBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tbPurchaseAdjustments.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tbEmail.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tbcOptions.SuspendLayout();
			this.tbcRefillModel.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.btnOK.Location = new System.Drawing.Point( 11, 587 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 434, 43 );
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// tbPurchaseAdjustments
			// 
			this.tbPurchaseAdjustments.Controls.Add( this.groupBox4 );
			this.tbPurchaseAdjustments.Controls.Add( this.groupBox2 );
			this.tbPurchaseAdjustments.Location = new System.Drawing.Point( 4, 26 );
			this.tbPurchaseAdjustments.Name = "tbPurchaseAdjustments";
			this.tbPurchaseAdjustments.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbPurchaseAdjustments.Size = new System.Drawing.Size( 429, 518 );
			this.tbPurchaseAdjustments.TabIndex = 1;
			this.tbPurchaseAdjustments.Text = "Adjustments & Taxes";
			this.tbPurchaseAdjustments.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.label3 );
			this.groupBox4.Controls.Add( this.label4 );
			this.groupBox4.Controls.Add( this.lstAvailableTaxItems );
			this.groupBox4.Controls.Add( this.btnAddTaxItem );
			this.groupBox4.Controls.Add( this.btnRemoveTaxItem );
			this.groupBox4.Controls.Add( this.lstAppliedTaxItems );
			this.groupBox4.Location = new System.Drawing.Point( 3, 180 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 422, 168 );
			this.groupBox4.TabIndex = 8;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Set Default Taxes Applied";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 231, 19 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 133, 17 );
			this.label3.TabIndex = 7;
			this.label3.Text = "Available Tax Items";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 5, 19 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 123, 17 );
			this.label4.TabIndex = 6;
			this.label4.Text = "Applied Tax Items";
			// 
			// lstAvailableTaxItems
			// 
			this.lstAvailableTaxItems.FormattingEnabled = true;
			this.lstAvailableTaxItems.ItemHeight = 17;
			this.lstAvailableTaxItems.Location = new System.Drawing.Point( 234, 38 );
			this.lstAvailableTaxItems.Name = "lstAvailableTaxItems";
			this.lstAvailableTaxItems.Size = new System.Drawing.Size( 184, 123 );
			this.lstAvailableTaxItems.TabIndex = 3;
			// 
			// btnAddTaxItem
			// 
			this.btnAddTaxItem.Location = new System.Drawing.Point( 195, 72 );
			this.btnAddTaxItem.Name = "btnAddTaxItem";
			this.btnAddTaxItem.Size = new System.Drawing.Size( 33, 27 );
			this.btnAddTaxItem.TabIndex = 2;
			this.btnAddTaxItem.Text = "<<";
			this.btnAddTaxItem.UseVisualStyleBackColor = true;
			this.btnAddTaxItem.Click += new System.EventHandler( this.btnAddTaxItem_Click );
			// 
			// btnRemoveTaxItem
			// 
			this.btnRemoveTaxItem.Location = new System.Drawing.Point( 5, 133 );
			this.btnRemoveTaxItem.Name = "btnRemoveTaxItem";
			this.btnRemoveTaxItem.Size = new System.Drawing.Size( 183, 27 );
			this.btnRemoveTaxItem.TabIndex = 1;
			this.btnRemoveTaxItem.Text = "Remove";
			this.btnRemoveTaxItem.UseVisualStyleBackColor = true;
			this.btnRemoveTaxItem.Click += new System.EventHandler( this.btnRemoveTaxItem_Click );
			// 
			// lstAppliedTaxItems
			// 
			this.lstAppliedTaxItems.FormattingEnabled = true;
			this.lstAppliedTaxItems.ItemHeight = 17;
			this.lstAppliedTaxItems.Location = new System.Drawing.Point( 5, 39 );
			this.lstAppliedTaxItems.Name = "lstAppliedTaxItems";
			this.lstAppliedTaxItems.Size = new System.Drawing.Size( 184, 72 );
			this.lstAppliedTaxItems.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.label2 );
			this.groupBox2.Controls.Add( this.label1 );
			this.groupBox2.Controls.Add( this.lstAvailableAdj );
			this.groupBox2.Controls.Add( this.btnAddAdj );
			this.groupBox2.Controls.Add( this.btnRemoveAdj );
			this.groupBox2.Controls.Add( this.lstAppliedAdj );
			this.groupBox2.Location = new System.Drawing.Point( 3, 6 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 422, 168 );
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Set Default Purchase Adjustments";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 231, 19 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 150, 17 );
			this.label2.TabIndex = 7;
			this.label2.Text = "Available Adjustments";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 5, 19 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 140, 17 );
			this.label1.TabIndex = 6;
			this.label1.Text = "Applied Adjustments";
			// 
			// lstAvailableAdj
			// 
			this.lstAvailableAdj.FormattingEnabled = true;
			this.lstAvailableAdj.ItemHeight = 17;
			this.lstAvailableAdj.Location = new System.Drawing.Point( 234, 38 );
			this.lstAvailableAdj.Name = "lstAvailableAdj";
			this.lstAvailableAdj.Size = new System.Drawing.Size( 184, 123 );
			this.lstAvailableAdj.TabIndex = 3;
			// 
			// btnAddAdj
			// 
			this.btnAddAdj.Location = new System.Drawing.Point( 195, 72 );
			this.btnAddAdj.Name = "btnAddAdj";
			this.btnAddAdj.Size = new System.Drawing.Size( 33, 27 );
			this.btnAddAdj.TabIndex = 2;
			this.btnAddAdj.Text = "<<";
			this.btnAddAdj.UseVisualStyleBackColor = true;
			this.btnAddAdj.Click += new System.EventHandler( this.btnAddAdj_Click );
			// 
			// btnRemoveAdj
			// 
			this.btnRemoveAdj.Location = new System.Drawing.Point( 5, 135 );
			this.btnRemoveAdj.Name = "btnRemoveAdj";
			this.btnRemoveAdj.Size = new System.Drawing.Size( 183, 27 );
			this.btnRemoveAdj.TabIndex = 1;
			this.btnRemoveAdj.Text = "Remove";
			this.btnRemoveAdj.UseVisualStyleBackColor = true;
			this.btnRemoveAdj.Click += new System.EventHandler( this.btnRemoveAdj_Click );
			// 
			// lstAppliedAdj
			// 
			this.lstAppliedAdj.FormattingEnabled = true;
			this.lstAppliedAdj.ItemHeight = 17;
			this.lstAppliedAdj.Location = new System.Drawing.Point( 5, 39 );
			this.lstAppliedAdj.Name = "lstAppliedAdj";
			this.lstAppliedAdj.Size = new System.Drawing.Size( 184, 72 );
			this.lstAppliedAdj.TabIndex = 0;
			// 
			// tbEmail
			// 
			this.tbEmail.Controls.Add( this.groupBox1 );
			this.tbEmail.Controls.Add( this.groupBox3 );
			this.tbEmail.Controls.Add( this.chkEnableEmail );
			this.tbEmail.Location = new System.Drawing.Point( 4, 26 );
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbEmail.Size = new System.Drawing.Size( 429, 518 );
			this.tbEmail.TabIndex = 0;
			this.tbEmail.Text = "E-Mail Options";
			this.tbEmail.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label10 );
			this.groupBox1.Controls.Add( this.txtPhysicalAddress );
			this.groupBox1.Controls.Add( this.label11 );
			this.groupBox1.Controls.Add( this.cmbSalutationMode );
			this.groupBox1.Controls.Add( this.label9 );
			this.groupBox1.Controls.Add( this.lblOptOutHelp );
			this.groupBox1.Controls.Add( this.txtOptOut );
			this.groupBox1.Controls.Add( this.lbl5 );
			this.groupBox1.Location = new System.Drawing.Point( 6, 204 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 417, 308 );
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Outgoing Messages";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Font = new System.Drawing.Font( "Arial", 9F );
			this.label10.Location = new System.Drawing.Point( 10, 231 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 401, 37 );
			this.label10.TabIndex = 16;
			this.label10.Text = "You must enter a valid physical postal address for your business.  This address will be sent in all E-Mails sent.";
			// 
			// txtPhysicalAddress
			// 
			this.txtPhysicalAddress.Location = new System.Drawing.Point( 10, 168 );
			this.txtPhysicalAddress.Multiline = true;
			this.txtPhysicalAddress.Name = "txtPhysicalAddress";
			this.txtPhysicalAddress.Size = new System.Drawing.Size( 401, 61 );
			this.txtPhysicalAddress.TabIndex = 18;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 7, 148 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 121, 17 );
			this.label11.TabIndex = 17;
			this.label11.Text = "Physical Address";
			// 
			// cmbSalutationMode
			// 
			this.cmbSalutationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSalutationMode.FormattingEnabled = true;
			this.cmbSalutationMode.Items.AddRange( new object[] {
			"No Salutation",
			"Use Customer's First Name",
			"Use Salutation and Last Name"} );
			this.cmbSalutationMode.Location = new System.Drawing.Point( 124, 277 );
			this.cmbSalutationMode.Name = "cmbSalutationMode";
			this.cmbSalutationMode.Size = new System.Drawing.Size( 287, 25 );
			this.cmbSalutationMode.TabIndex = 15;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 7, 280 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 111, 17 );
			this.label9.TabIndex = 14;
			this.label9.Text = "Salutation Mode";
			// 
			// lblOptOutHelp
			// 
			this.lblOptOutHelp.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.lblOptOutHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblOptOutHelp.Font = new System.Drawing.Font( "Arial", 9F );
			this.lblOptOutHelp.Location = new System.Drawing.Point( 10, 102 );
			this.lblOptOutHelp.Name = "lblOptOutHelp";
			this.lblOptOutHelp.Size = new System.Drawing.Size( 401, 37 );
			this.lblOptOutHelp.TabIndex = 4;
			this.lblOptOutHelp.Text = "This message will be placed at the end of each E-Mail sent by this program.  You may modify it as you see fit to meet your opt-out setup.";
			// 
			// txtOptOut
			// 
			this.txtOptOut.Location = new System.Drawing.Point( 10, 39 );
			this.txtOptOut.Multiline = true;
			this.txtOptOut.Name = "txtOptOut";
			this.txtOptOut.Size = new System.Drawing.Size( 401, 61 );
			this.txtOptOut.TabIndex = 13;
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point( 7, 19 );
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size( 124, 17 );
			this.lbl5.TabIndex = 12;
			this.lbl5.Text = "Opt-Out Message";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.lbl6 );
			this.groupBox3.Controls.Add( this.chkSmtpUsesPassword );
			this.groupBox3.Controls.Add( this.txtEmailFrom );
			this.groupBox3.Controls.Add( this.txtSmtpServer );
			this.groupBox3.Controls.Add( this.lbl4 );
			this.groupBox3.Controls.Add( this.lbl1 );
			this.groupBox3.Controls.Add( this.txtSmtpPassword );
			this.groupBox3.Controls.Add( this.txtSmtpPort );
			this.groupBox3.Controls.Add( this.lbl3 );
			this.groupBox3.Controls.Add( this.lbl2 );
			this.groupBox3.Controls.Add( this.txtSmtpUsername );
			this.groupBox3.Location = new System.Drawing.Point( 6, 27 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 417, 166 );
			this.groupBox3.TabIndex = 13;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Information About Your Outgoing (SMTP) Mail Server";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point( 5, 67 );
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size( 118, 17 );
			this.lbl6.TabIndex = 12;
			this.lbl6.Text = "SMTP Password";
			// 
			// chkSmtpUsesPassword
			// 
			this.chkSmtpUsesPassword.AutoSize = true;
			this.chkSmtpUsesPassword.Location = new System.Drawing.Point( 129, 69 );
			this.chkSmtpUsesPassword.Name = "chkSmtpUsesPassword";
			this.chkSmtpUsesPassword.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkSmtpUsesPassword.Size = new System.Drawing.Size( 15, 14 );
			this.chkSmtpUsesPassword.TabIndex = 11;
			this.chkSmtpUsesPassword.UseVisualStyleBackColor = true;
			this.chkSmtpUsesPassword.CheckedChanged += new System.EventHandler( this.chkSmtpUsesPassword_CheckedChanged );
			// 
			// txtEmailFrom
			// 
			this.txtEmailFrom.HideSelection = false;
			this.txtEmailFrom.Location = new System.Drawing.Point( 8, 135 );
			this.txtEmailFrom.Name = "txtEmailFrom";
			this.txtEmailFrom.Size = new System.Drawing.Size( 403, 25 );
			this.txtEmailFrom.TabIndex = 10;
			// 
			// txtSmtpServer
			// 
			this.txtSmtpServer.Location = new System.Drawing.Point( 8, 39 );
			this.txtSmtpServer.Name = "txtSmtpServer";
			this.txtSmtpServer.Size = new System.Drawing.Size( 193, 25 );
			this.txtSmtpServer.TabIndex = 5;
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point( 7, 115 );
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size( 137, 17 );
			this.lbl4.TabIndex = 9;
			this.lbl4.Text = "Your Email Address";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point( 5, 21 );
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size( 95, 17 );
			this.lbl1.TabIndex = 1;
			this.lbl1.Text = "SMTP Server";
			// 
			// txtSmtpPassword
			// 
			this.txtSmtpPassword.Location = new System.Drawing.Point( 8, 87 );
			this.txtSmtpPassword.Name = "txtSmtpPassword";
			this.txtSmtpPassword.PasswordChar = '*';
			this.txtSmtpPassword.Size = new System.Drawing.Size( 193, 25 );
			this.txtSmtpPassword.TabIndex = 8;
			// 
			// txtSmtpPort
			// 
			this.txtSmtpPort.Location = new System.Drawing.Point( 207, 39 );
			this.txtSmtpPort.Name = "txtSmtpPort";
			this.txtSmtpPort.Size = new System.Drawing.Size( 204, 25 );
			this.txtSmtpPort.TabIndex = 6;
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point( 204, 67 );
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size( 120, 17 );
			this.lbl3.TabIndex = 3;
			this.lbl3.Text = "SMTP Username";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point( 204, 19 );
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size( 79, 17 );
			this.lbl2.TabIndex = 2;
			this.lbl2.Text = "SMTP Port";
			// 
			// txtSmtpUsername
			// 
			this.txtSmtpUsername.Location = new System.Drawing.Point( 207, 87 );
			this.txtSmtpUsername.Name = "txtSmtpUsername";
			this.txtSmtpUsername.Size = new System.Drawing.Size( 204, 25 );
			this.txtSmtpUsername.TabIndex = 7;
			// 
			// chkEnableEmail
			// 
			this.chkEnableEmail.AutoSize = true;
			this.chkEnableEmail.Location = new System.Drawing.Point( 6, 0 );
			this.chkEnableEmail.Name = "chkEnableEmail";
			this.chkEnableEmail.Size = new System.Drawing.Size( 265, 21 );
			this.chkEnableEmail.TabIndex = 0;
			this.chkEnableEmail.Text = "Send E-Mail From Purchase Tracker";
			this.chkEnableEmail.UseVisualStyleBackColor = true;
			this.chkEnableEmail.CheckedChanged += new System.EventHandler( this.chkEnableEmail_CheckedChanged );
			// 
			// tbcOptions
			// 
			this.tbcOptions.Controls.Add( this.tbEmail );
			this.tbcOptions.Controls.Add( this.tbPurchaseAdjustments );
			this.tbcOptions.Controls.Add( this.tbcRefillModel );
			this.tbcOptions.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.tbcOptions.Location = new System.Drawing.Point( 11, 33 );
			this.tbcOptions.Name = "tbcOptions";
			this.tbcOptions.SelectedIndex = 0;
			this.tbcOptions.Size = new System.Drawing.Size( 437, 548 );
			this.tbcOptions.TabIndex = 3;
			// 
			// tbcRefillModel
			// 
			this.tbcRefillModel.Controls.Add( this.txtDaysLater );
			this.tbcRefillModel.Controls.Add( this.label8 );
			this.tbcRefillModel.Controls.Add( this.chkResolveByEmail );
			this.tbcRefillModel.Controls.Add( this.groupBox5 );
			this.tbcRefillModel.Controls.Add( this.chkEnableRefillAlerts );
			this.tbcRefillModel.Controls.Add( this.chkAlwaysAsk );
			this.tbcRefillModel.Location = new System.Drawing.Point( 4, 26 );
			this.tbcRefillModel.Name = "tbcRefillModel";
			this.tbcRefillModel.Size = new System.Drawing.Size( 429, 518 );
			this.tbcRefillModel.TabIndex = 2;
			this.tbcRefillModel.Text = "Refill Alerts";
			this.tbcRefillModel.UseVisualStyleBackColor = true;
			// 
			// txtDaysLater
			// 
			this.txtDaysLater.Location = new System.Drawing.Point( 331, 28 );
			this.txtDaysLater.Name = "txtDaysLater";
			this.txtDaysLater.Size = new System.Drawing.Size( 66, 25 );
			this.txtDaysLater.TabIndex = 18;
			this.txtDaysLater.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 224, 31 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 79, 17 );
			this.label8.TabIndex = 17;
			this.label8.Text = "Days Later";
			// 
			// chkResolveByEmail
			// 
			this.chkResolveByEmail.AutoSize = true;
			this.chkResolveByEmail.Location = new System.Drawing.Point( 3, 30 );
			this.chkResolveByEmail.Name = "chkResolveByEmail";
			this.chkResolveByEmail.Size = new System.Drawing.Size( 179, 21 );
			this.chkResolveByEmail.TabIndex = 16;
			this.chkResolveByEmail.Text = "Use Customer E-Mailer";
			this.chkResolveByEmail.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add( this.txtAlertBody );
			this.groupBox5.Controls.Add( this.txtAlertSubject );
			this.groupBox5.Controls.Add( this.label7 );
			this.groupBox5.Controls.Add( this.label5 );
			this.groupBox5.Controls.Add( this.label6 );
			this.groupBox5.Location = new System.Drawing.Point( 3, 57 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size( 417, 354 );
			this.groupBox5.TabIndex = 15;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Outgoing Messages";
			// 
			// txtAlertBody
			// 
			this.txtAlertBody.Location = new System.Drawing.Point( 5, 123 );
			this.txtAlertBody.MaxLength = 2048;
			this.txtAlertBody.Name = "txtAlertBody";
			this.txtAlertBody.Size = new System.Drawing.Size( 397, 225 );
			this.txtAlertBody.TabIndex = 16;
			this.txtAlertBody.Text = "";
			// 
			// txtAlertSubject
			// 
			this.txtAlertSubject.Location = new System.Drawing.Point( 5, 75 );
			this.txtAlertSubject.Name = "txtAlertSubject";
			this.txtAlertSubject.Size = new System.Drawing.Size( 401, 25 );
			this.txtAlertSubject.TabIndex = 15;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 3, 55 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 170, 17 );
			this.label7.TabIndex = 14;
			this.label7.Text = "Default Message Subject";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Font = new System.Drawing.Font( "Arial", 9F );
			this.label5.Location = new System.Drawing.Point( 5, 21 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 401, 34 );
			this.label5.TabIndex = 4;
			this.label5.Text = "When an E-Mail is created to resolve the alert, the fields below will be used to create the subject and body of the email.";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 2, 103 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 154, 17 );
			this.label6.TabIndex = 12;
			this.label6.Text = "Default Message Body";
			// 
			// chkEnableRefillAlerts
			// 
			this.chkEnableRefillAlerts.AutoSize = true;
			this.chkEnableRefillAlerts.Location = new System.Drawing.Point( 3, 3 );
			this.chkEnableRefillAlerts.Name = "chkEnableRefillAlerts";
			this.chkEnableRefillAlerts.Size = new System.Drawing.Size( 182, 21 );
			this.chkEnableRefillAlerts.TabIndex = 2;
			this.chkEnableRefillAlerts.Text = "Create Alerts For Refills";
			this.chkEnableRefillAlerts.UseVisualStyleBackColor = true;
			this.chkEnableRefillAlerts.CheckedChanged += new System.EventHandler( this.chkEnabled_CheckedChanged );
			// 
			// chkAlwaysAsk
			// 
			this.chkAlwaysAsk.AutoSize = true;
			this.chkAlwaysAsk.Location = new System.Drawing.Point( 227, 3 );
			this.chkAlwaysAsk.Name = "chkAlwaysAsk";
			this.chkAlwaysAsk.Size = new System.Drawing.Size( 182, 21 );
			this.chkAlwaysAsk.TabIndex = 1;
			this.chkAlwaysAsk.Text = "Ask For Each Purchase";
			this.chkAlwaysAsk.UseVisualStyleBackColor = true;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size( 32, 32 );
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding( 5, 2, 0, 2 );
			this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.menuStrip1.Size = new System.Drawing.Size( 459, 32 );
			this.menuStrip1.TabIndex = 48;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "helpToolStripMenuItem.Image" ) ) );
			this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size( 73, 28 );
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.helpToolStripMenuItem.Click += new System.EventHandler( this.helpToolStripMenuItem_Click );
			// 
			// SystemOptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 17F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 459, 642 );
			this.Controls.Add( this.menuStrip1 );
			this.Controls.Add( this.tbcOptions );
			this.Controls.Add( this.btnOK );
			this.Font = new System.Drawing.Font( "Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Margin = new System.Windows.Forms.Padding( 4 );
			this.Name = "SystemOptionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "System Options";
			this.tbPurchaseAdjustments.ResumeLayout( false );
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.tbEmail.ResumeLayout( false );
			this.tbEmail.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			this.tbcOptions.ResumeLayout( false );
			this.tbcRefillModel.ResumeLayout( false );
			this.tbcRefillModel.PerformLayout();
			this.groupBox5.ResumeLayout( false );
			this.groupBox5.PerformLayout();
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TabPage tbPurchaseAdjustments;
		private System.Windows.Forms.TabPage tbEmail;
		private System.Windows.Forms.CheckBox chkEnableEmail;
		private System.Windows.Forms.TabControl tbcOptions;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox chkSmtpUsesPassword;
		private System.Windows.Forms.TextBox txtEmailFrom;
		private System.Windows.Forms.TextBox txtSmtpServer;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.TextBox txtSmtpPassword;
		private PT_Common.NumericTextBox txtSmtpPort;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.TextBox txtSmtpUsername;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtOptOut;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lblOptOutHelp;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnAddAdj;
		private System.Windows.Forms.ListBox lstAppliedAdj;
		private System.Windows.Forms.ListBox lstAvailableAdj;
		private System.Windows.Forms.Button btnRemoveAdj;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox lstAvailableTaxItems;
		private System.Windows.Forms.Button btnAddTaxItem;
		private System.Windows.Forms.Button btnRemoveTaxItem;
		private System.Windows.Forms.ListBox lstAppliedTaxItems;
		private System.Windows.Forms.TabPage tbcRefillModel;
		private System.Windows.Forms.CheckBox chkEnableRefillAlerts;
		private System.Windows.Forms.CheckBox chkAlwaysAsk;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkResolveByEmail;
		private System.Windows.Forms.TextBox txtAlertSubject;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RichTextBox txtAlertBody;
		private PT_Common.NumericTextBox txtDaysLater;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbSalutationMode;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtPhysicalAddress;
		private System.Windows.Forms.Label label11;
	}
}
