namespace PT_GUI
{
	partial class AddPurchaseForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AddPurchaseForm ) );
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmbProducts = new System.Windows.Forms.ComboBox();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnRemoveFromAll = new System.Windows.Forms.Button();
			this.lstPurchaseAdjustments = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.btnApplyAdjustmentToProducts = new System.Windows.Forms.Button();
			this.lstPurchaseProducts = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.label11 = new System.Windows.Forms.Label();
			this.btnApplyAdjustmentToProduct = new System.Windows.Forms.Button();
			this.cmbProductAdjustments = new System.Windows.Forms.ComboBox();
			this.btnAddToPurchase = new System.Windows.Forms.Button();
			this.lstTaxItems = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtPrice = new PT_Common.NumericTextBox();
			this.txtQuantity = new PT_Common.NumericTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbCustomers = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtePurchaseDate = new System.Windows.Forms.DateTimePicker();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnClearTaxItems = new System.Windows.Forms.Button();
			this.lblOptOutHelp = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnApplyTax = new System.Windows.Forms.Button();
			this.cmbTaxItems = new System.Windows.Forms.ComboBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnSaveAndStartNew = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnClearAdjustments = new System.Windows.Forms.Button();
			this.lstFees = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.label10 = new System.Windows.Forms.Label();
			this.btnApplyAdjustment = new System.Windows.Forms.Button();
			this.cmbFees = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txtPreTaxAdj = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtPostTaxAdj = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtTaxTotal = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtProductTotal = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbcPurchaseOptions = new System.Windows.Forms.TabControl();
			this.tbcPurchaseItems = new System.Windows.Forms.TabPage();
			this.tbcAdjustments = new System.Windows.Forms.TabPage();
			this.btnSaveChanges = new System.Windows.Forms.Button();
			this.menuStrip1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tbcPurchaseOptions.SuspendLayout();
			this.tbcPurchaseItems.SuspendLayout();
			this.tbcAdjustments.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.menuStrip1.Size = new System.Drawing.Size( 583, 32 );
			this.menuStrip1.TabIndex = 49;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Image = ImageContainer.Get( "Help_Small" );
			this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size( 73, 28 );
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.helpToolStripMenuItem.Click += new System.EventHandler( this.helpToolStripMenuItem_Click );
			// 
			// cmbProducts
			// 
			this.cmbProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProducts.FormattingEnabled = true;
			this.cmbProducts.Location = new System.Drawing.Point( 9, 44 );
			this.cmbProducts.Name = "cmbProducts";
			this.cmbProducts.Size = new System.Drawing.Size( 218, 25 );
			this.cmbProducts.TabIndex = 3;
			this.cmbProducts.SelectedIndexChanged += new System.EventHandler( this.cmbProducts_SelectedIndexChanged );
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Notes";
			this.columnHeader4.Width = 300;
			// 
			// columnHeader2
			// 
			this.columnHeader2.DisplayIndex = 2;
			this.columnHeader2.Text = "Qty.";
			this.columnHeader2.Width = 70;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.btnRemoveFromAll );
			this.groupBox3.Controls.Add( this.lstPurchaseAdjustments );
			this.groupBox3.Controls.Add( this.btnApplyAdjustmentToProducts );
			this.groupBox3.Controls.Add( this.lstPurchaseProducts );
			this.groupBox3.Controls.Add( this.label11 );
			this.groupBox3.Controls.Add( this.btnApplyAdjustmentToProduct );
			this.groupBox3.Controls.Add( this.cmbProductAdjustments );
			this.groupBox3.Location = new System.Drawing.Point( 6, 280 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 538, 362 );
			this.groupBox3.TabIndex = 55;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Products ";
			// 
			// btnRemoveFromAll
			// 
			this.btnRemoveFromAll.Location = new System.Drawing.Point( 372, 276 );
			this.btnRemoveFromAll.Name = "btnRemoveFromAll";
			this.btnRemoveFromAll.Size = new System.Drawing.Size( 160, 33 );
			this.btnRemoveFromAll.TabIndex = 12;
			this.btnRemoveFromAll.Text = "Remove From All";
			this.btnRemoveFromAll.UseVisualStyleBackColor = true;
			this.btnRemoveFromAll.Click += new System.EventHandler( this.btnRemoveFromAll_Click );
			// 
			// lstPurchaseAdjustments
			// 
			this.lstPurchaseAdjustments.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader9,
			this.columnHeader10} );
			this.lstPurchaseAdjustments.FullRowSelect = true;
			this.lstPurchaseAdjustments.GridLines = true;
			this.lstPurchaseAdjustments.Location = new System.Drawing.Point( 6, 178 );
			this.lstPurchaseAdjustments.MultiSelect = false;
			this.lstPurchaseAdjustments.Name = "lstPurchaseAdjustments";
			this.lstPurchaseAdjustments.Size = new System.Drawing.Size( 523, 61 );
			this.lstPurchaseAdjustments.TabIndex = 64;
			this.lstPurchaseAdjustments.UseCompatibleStateImageBehavior = false;
			this.lstPurchaseAdjustments.View = System.Windows.Forms.View.Details;
			this.lstPurchaseAdjustments.DoubleClick += new System.EventHandler( this.lstPurchaseAdjustments_DoubleClick );
			this.lstPurchaseAdjustments.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lstPurchaseAdjustments_KeyUp );
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Pre-Tax Adjustment Description";
			this.columnHeader9.Width = 428;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Subtotal";
			this.columnHeader10.Width = 90;
			// 
			// btnApplyAdjustmentToProducts
			// 
			this.btnApplyAdjustmentToProducts.Location = new System.Drawing.Point( 189, 276 );
			this.btnApplyAdjustmentToProducts.Name = "btnApplyAdjustmentToProducts";
			this.btnApplyAdjustmentToProducts.Size = new System.Drawing.Size( 160, 33 );
			this.btnApplyAdjustmentToProducts.TabIndex = 11;
			this.btnApplyAdjustmentToProducts.Text = "Apply To All";
			this.btnApplyAdjustmentToProducts.UseVisualStyleBackColor = true;
			this.btnApplyAdjustmentToProducts.Click += new System.EventHandler( this.btnApplyAdjustmentToProducts_Click );
			// 
			// lstPurchaseProducts
			// 
			this.lstPurchaseProducts.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader11,
			this.columnHeader4} );
			this.lstPurchaseProducts.FullRowSelect = true;
			this.lstPurchaseProducts.GridLines = true;
			this.lstPurchaseProducts.Location = new System.Drawing.Point( 6, 21 );
			this.lstPurchaseProducts.MultiSelect = false;
			this.lstPurchaseProducts.Name = "lstPurchaseProducts";
			this.lstPurchaseProducts.Size = new System.Drawing.Size( 523, 151 );
			this.lstPurchaseProducts.TabIndex = 53;
			this.lstPurchaseProducts.UseCompatibleStateImageBehavior = false;
			this.lstPurchaseProducts.View = System.Windows.Forms.View.Details;
			this.lstPurchaseProducts.DoubleClick += new System.EventHandler( this.lstPurchaseProducts_DoubleClick );
			this.lstPurchaseProducts.SelectedIndexChanged += new System.EventHandler( this.lstPurchaseProducts_SelectedIndexChanged );
			this.lstPurchaseProducts.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lstPurchaseProducts_KeyUp );
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Product";
			this.columnHeader1.Width = 160;
			// 
			// columnHeader3
			// 
			this.columnHeader3.DisplayIndex = 1;
			this.columnHeader3.Text = "Price";
			this.columnHeader3.Width = 70;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Subtotal";
			this.columnHeader11.Width = 110;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 8, 248 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 81, 17 );
			this.label11.TabIndex = 30;
			this.label11.Text = "Adjustment";
			// 
			// btnApplyAdjustmentToProduct
			// 
			this.btnApplyAdjustmentToProduct.Location = new System.Drawing.Point( 6, 276 );
			this.btnApplyAdjustmentToProduct.Name = "btnApplyAdjustmentToProduct";
			this.btnApplyAdjustmentToProduct.Size = new System.Drawing.Size( 160, 33 );
			this.btnApplyAdjustmentToProduct.TabIndex = 10;
			this.btnApplyAdjustmentToProduct.Text = "Apply To Product";
			this.btnApplyAdjustmentToProduct.UseVisualStyleBackColor = true;
			this.btnApplyAdjustmentToProduct.Click += new System.EventHandler( this.btnApplyAdjustmentToProduct_Click );
			// 
			// cmbProductAdjustments
			// 
			this.cmbProductAdjustments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProductAdjustments.FormattingEnabled = true;
			this.cmbProductAdjustments.Location = new System.Drawing.Point( 102, 245 );
			this.cmbProductAdjustments.Name = "cmbProductAdjustments";
			this.cmbProductAdjustments.Size = new System.Drawing.Size( 427, 25 );
			this.cmbProductAdjustments.TabIndex = 9;
			// 
			// btnAddToPurchase
			// 
			this.btnAddToPurchase.Location = new System.Drawing.Point( 9, 134 );
			this.btnAddToPurchase.Name = "btnAddToPurchase";
			this.btnAddToPurchase.Size = new System.Drawing.Size( 389, 33 );
			this.btnAddToPurchase.TabIndex = 7;
			this.btnAddToPurchase.Text = "Add To Purchase";
			this.btnAddToPurchase.UseVisualStyleBackColor = true;
			this.btnAddToPurchase.Click += new System.EventHandler( this.btnAddToPurchase_Click );
			// 
			// lstTaxItems
			// 
			this.lstTaxItems.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader7,
			this.columnHeader8} );
			this.lstTaxItems.FullRowSelect = true;
			this.lstTaxItems.GridLines = true;
			this.lstTaxItems.Location = new System.Drawing.Point( 6, 61 );
			this.lstTaxItems.MultiSelect = false;
			this.lstTaxItems.Name = "lstTaxItems";
			this.lstTaxItems.Size = new System.Drawing.Size( 527, 98 );
			this.lstTaxItems.TabIndex = 56;
			this.lstTaxItems.UseCompatibleStateImageBehavior = false;
			this.lstTaxItems.View = System.Windows.Forms.View.Details;
			this.lstTaxItems.DoubleClick += new System.EventHandler( this.lstTaxItems_DoubleClick );
			this.lstTaxItems.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lstTaxItems_KeyUp );
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Description";
			this.columnHeader7.Width = 433;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Subtotal";
			this.columnHeader8.Width = 90;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 6, 21 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 59, 17 );
			this.label6.TabIndex = 25;
			this.label6.Text = "Product";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 6, 21 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 73, 17 );
			this.label5.TabIndex = 24;
			this.label5.Text = "Customer";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point( 396, 669 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 171, 52 );
			this.btnOK.TabIndex = 15;
			this.btnOK.Text = "Save And Leave";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point( 9, 97 );
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size( 389, 25 );
			this.txtNotes.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 6, 74 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 46, 17 );
			this.label4.TabIndex = 23;
			this.label4.Text = "Notes";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 301, 21 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 42, 17 );
			this.label3.TabIndex = 22;
			this.label3.Text = "Price";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 233, 21 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 62, 17 );
			this.label2.TabIndex = 18;
			this.label2.Text = "Quantity";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.btnAddToPurchase );
			this.groupBox2.Controls.Add( this.label6 );
			this.groupBox2.Controls.Add( this.cmbProducts );
			this.groupBox2.Controls.Add( this.txtNotes );
			this.groupBox2.Controls.Add( this.label4 );
			this.groupBox2.Controls.Add( this.label2 );
			this.groupBox2.Controls.Add( this.txtPrice );
			this.groupBox2.Controls.Add( this.label3 );
			this.groupBox2.Controls.Add( this.txtQuantity );
			this.groupBox2.Location = new System.Drawing.Point( 6, 97 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 404, 173 );
			this.groupBox2.TabIndex = 52;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "For The Next Product You Add";
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point( 301, 44 );
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size( 97, 25 );
			this.txtPrice.TabIndex = 5;
			this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtQuantity
			// 
			this.txtQuantity.Location = new System.Drawing.Point( 236, 44 );
			this.txtQuantity.Name = "txtQuantity";
			this.txtQuantity.Size = new System.Drawing.Size( 59, 25 );
			this.txtQuantity.TabIndex = 4;
			this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 285, 21 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 106, 17 );
			this.label1.TabIndex = 17;
			this.label1.Text = "Purchase Date";
			// 
			// cmbCustomers
			// 
			this.cmbCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCustomers.FormattingEnabled = true;
			this.cmbCustomers.Location = new System.Drawing.Point( 9, 44 );
			this.cmbCustomers.Name = "cmbCustomers";
			this.cmbCustomers.Size = new System.Drawing.Size( 273, 25 );
			this.cmbCustomers.TabIndex = 1;
			this.cmbCustomers.SelectedIndexChanged += new System.EventHandler( this.cmbCustomers_SelectedIndexChanged );
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label5 );
			this.groupBox1.Controls.Add( this.label1 );
			this.groupBox1.Controls.Add( this.cmbCustomers );
			this.groupBox1.Controls.Add( this.dtePurchaseDate );
			this.groupBox1.Location = new System.Drawing.Point( 6, 6 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 404, 80 );
			this.groupBox1.TabIndex = 51;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "General Information";
			// 
			// dtePurchaseDate
			// 
			this.dtePurchaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtePurchaseDate.Location = new System.Drawing.Point( 288, 44 );
			this.dtePurchaseDate.Name = "dtePurchaseDate";
			this.dtePurchaseDate.Size = new System.Drawing.Size( 110, 25 );
			this.dtePurchaseDate.TabIndex = 2;
			this.dtePurchaseDate.ValueChanged += new System.EventHandler( this.dtePurchaseDate_ValueChanged );
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.btnClearTaxItems );
			this.groupBox4.Controls.Add( this.lblOptOutHelp );
			this.groupBox4.Controls.Add( this.label8 );
			this.groupBox4.Controls.Add( this.btnApplyTax );
			this.groupBox4.Controls.Add( this.cmbTaxItems );
			this.groupBox4.Controls.Add( this.lstTaxItems );
			this.groupBox4.Location = new System.Drawing.Point( 3, 267 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 539, 241 );
			this.groupBox4.TabIndex = 56;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Taxes";
			// 
			// btnClearTaxItems
			// 
			this.btnClearTaxItems.Location = new System.Drawing.Point( 301, 196 );
			this.btnClearTaxItems.Name = "btnClearTaxItems";
			this.btnClearTaxItems.Size = new System.Drawing.Size( 232, 33 );
			this.btnClearTaxItems.TabIndex = 68;
			this.btnClearTaxItems.Text = "Clear Taxes";
			this.btnClearTaxItems.UseVisualStyleBackColor = true;
			this.btnClearTaxItems.Click += new System.EventHandler( this.btnClearTaxItems_Click );
			// 
			// lblOptOutHelp
			// 
			this.lblOptOutHelp.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.lblOptOutHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblOptOutHelp.Font = new System.Drawing.Font( "Arial", 9F );
			this.lblOptOutHelp.Location = new System.Drawing.Point( 6, 21 );
			this.lblOptOutHelp.Name = "lblOptOutHelp";
			this.lblOptOutHelp.Size = new System.Drawing.Size( 527, 37 );
			this.lblOptOutHelp.TabIndex = 67;
			this.lblOptOutHelp.Text = "Taxes are applied to all the \"Taxable\" items in your purchase, after the Adjustments for the items are calculated.";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 6, 168 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 32, 17 );
			this.label8.TabIndex = 63;
			this.label8.Text = "Tax";
			// 
			// btnApplyTax
			// 
			this.btnApplyTax.Location = new System.Drawing.Point( 6, 196 );
			this.btnApplyTax.Name = "btnApplyTax";
			this.btnApplyTax.Size = new System.Drawing.Size( 232, 33 );
			this.btnApplyTax.TabIndex = 36;
			this.btnApplyTax.Text = "Apply To Purchase";
			this.btnApplyTax.UseVisualStyleBackColor = true;
			this.btnApplyTax.Click += new System.EventHandler( this.btnApplyTax_Click );
			// 
			// cmbTaxItems
			// 
			this.cmbTaxItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTaxItems.FormattingEnabled = true;
			this.cmbTaxItems.Location = new System.Drawing.Point( 53, 165 );
			this.cmbTaxItems.Name = "cmbTaxItems";
			this.cmbTaxItems.Size = new System.Drawing.Size( 480, 25 );
			this.cmbTaxItems.TabIndex = 25;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point( 12, 669 );
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size( 171, 52 );
			this.btnClear.TabIndex = 13;
			this.btnClear.Text = "Clear Purchase";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler( this.btnClear_Click );
			// 
			// btnSaveAndStartNew
			// 
			this.btnSaveAndStartNew.Location = new System.Drawing.Point( 204, 669 );
			this.btnSaveAndStartNew.Name = "btnSaveAndStartNew";
			this.btnSaveAndStartNew.Size = new System.Drawing.Size( 171, 52 );
			this.btnSaveAndStartNew.TabIndex = 14;
			this.btnSaveAndStartNew.Text = "Save And Start Another";
			this.btnSaveAndStartNew.UseVisualStyleBackColor = true;
			this.btnSaveAndStartNew.Click += new System.EventHandler( this.btnSaveAndStartNew_Click );
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add( this.label7 );
			this.groupBox5.Controls.Add( this.btnClearAdjustments );
			this.groupBox5.Controls.Add( this.lstFees );
			this.groupBox5.Controls.Add( this.label10 );
			this.groupBox5.Controls.Add( this.btnApplyAdjustment );
			this.groupBox5.Controls.Add( this.cmbFees );
			this.groupBox5.Location = new System.Drawing.Point( 3, 6 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size( 539, 255 );
			this.groupBox5.TabIndex = 64;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Post Adjustments";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Font = new System.Drawing.Font( "Arial", 9F );
			this.label7.Location = new System.Drawing.Point( 6, 21 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 527, 50 );
			this.label7.TabIndex = 69;
			this.label7.Text = "Adjustments can also be applied to the pre-tax total, then added after the taxes have been calculated.  They are typically used for calculating shipping charges or any other fee that is non-taxable.";
			// 
			// btnClearAdjustments
			// 
			this.btnClearAdjustments.Location = new System.Drawing.Point( 301, 209 );
			this.btnClearAdjustments.Name = "btnClearAdjustments";
			this.btnClearAdjustments.Size = new System.Drawing.Size( 232, 33 );
			this.btnClearAdjustments.TabIndex = 69;
			this.btnClearAdjustments.Text = "Clear Adjustments";
			this.btnClearAdjustments.UseVisualStyleBackColor = true;
			this.btnClearAdjustments.Click += new System.EventHandler( this.btnClearAdjustments_Click );
			// 
			// lstFees
			// 
			this.lstFees.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader6} );
			this.lstFees.FullRowSelect = true;
			this.lstFees.GridLines = true;
			this.lstFees.Location = new System.Drawing.Point( 6, 74 );
			this.lstFees.MultiSelect = false;
			this.lstFees.Name = "lstFees";
			this.lstFees.Size = new System.Drawing.Size( 527, 98 );
			this.lstFees.TabIndex = 64;
			this.lstFees.UseCompatibleStateImageBehavior = false;
			this.lstFees.View = System.Windows.Forms.View.Details;
			this.lstFees.DoubleClick += new System.EventHandler( this.lstAdjustmentItems_DoubleClick );
			this.lstFees.KeyUp += new System.Windows.Forms.KeyEventHandler( this.lstAdjustmentItems_KeyUp );
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Description";
			this.columnHeader5.Width = 433;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Subtotal";
			this.columnHeader6.Width = 90;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point( 6, 181 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 89, 17 );
			this.label10.TabIndex = 63;
			this.label10.Text = "Adjustments";
			// 
			// btnApplyAdjustment
			// 
			this.btnApplyAdjustment.Location = new System.Drawing.Point( 6, 209 );
			this.btnApplyAdjustment.Name = "btnApplyAdjustment";
			this.btnApplyAdjustment.Size = new System.Drawing.Size( 232, 33 );
			this.btnApplyAdjustment.TabIndex = 36;
			this.btnApplyAdjustment.Text = "Apply To Purchase";
			this.btnApplyAdjustment.UseVisualStyleBackColor = true;
			this.btnApplyAdjustment.Click += new System.EventHandler( this.btnApplyAdjustment_Click );
			// 
			// cmbFees
			// 
			this.cmbFees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFees.FormattingEnabled = true;
			this.cmbFees.Location = new System.Drawing.Point( 101, 178 );
			this.cmbFees.Name = "cmbFees";
			this.cmbFees.Size = new System.Drawing.Size( 432, 25 );
			this.cmbFees.TabIndex = 25;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add( this.txtPreTaxAdj );
			this.groupBox6.Controls.Add( this.label15 );
			this.groupBox6.Controls.Add( this.txtTotal );
			this.groupBox6.Controls.Add( this.label14 );
			this.groupBox6.Controls.Add( this.txtPostTaxAdj );
			this.groupBox6.Controls.Add( this.label13 );
			this.groupBox6.Controls.Add( this.txtTaxTotal );
			this.groupBox6.Controls.Add( this.label12 );
			this.groupBox6.Controls.Add( this.txtProductTotal );
			this.groupBox6.Controls.Add( this.label9 );
			this.groupBox6.Location = new System.Drawing.Point( 416, 6 );
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size( 128, 262 );
			this.groupBox6.TabIndex = 65;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Totals";
			// 
			// txtPreTaxAdj
			// 
			this.txtPreTaxAdj.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.txtPreTaxAdj.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtPreTaxAdj.Location = new System.Drawing.Point( 6, 127 );
			this.txtPreTaxAdj.Name = "txtPreTaxAdj";
			this.txtPreTaxAdj.ReadOnly = true;
			this.txtPreTaxAdj.Size = new System.Drawing.Size( 109, 22 );
			this.txtPreTaxAdj.TabIndex = 33;
			this.txtPreTaxAdj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label15.Location = new System.Drawing.Point( 3, 158 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 62, 16 );
			this.label15.TabIndex = 32;
			this.label15.Text = "Post Adj.";
			// 
			// txtTotal
			// 
			this.txtTotal.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.txtTotal.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtTotal.Location = new System.Drawing.Point( 6, 225 );
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.Size = new System.Drawing.Size( 109, 22 );
			this.txtTotal.TabIndex = 31;
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label14.Location = new System.Drawing.Point( 3, 206 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 75, 16 );
			this.label14.TabIndex = 30;
			this.label14.Text = "Grand Total";
			// 
			// txtPostTaxAdj
			// 
			this.txtPostTaxAdj.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.txtPostTaxAdj.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtPostTaxAdj.Location = new System.Drawing.Point( 6, 177 );
			this.txtPostTaxAdj.Name = "txtPostTaxAdj";
			this.txtPostTaxAdj.ReadOnly = true;
			this.txtPostTaxAdj.Size = new System.Drawing.Size( 109, 22 );
			this.txtPostTaxAdj.TabIndex = 29;
			this.txtPostTaxAdj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label13.Location = new System.Drawing.Point( 3, 108 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 80, 16 );
			this.label13.TabIndex = 28;
			this.label13.Text = "Pre-Tax Adj.";
			// 
			// txtTaxTotal
			// 
			this.txtTaxTotal.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.txtTaxTotal.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtTaxTotal.Location = new System.Drawing.Point( 6, 83 );
			this.txtTaxTotal.Name = "txtTaxTotal";
			this.txtTaxTotal.ReadOnly = true;
			this.txtTaxTotal.Size = new System.Drawing.Size( 109, 22 );
			this.txtTaxTotal.TabIndex = 27;
			this.txtTaxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label12.Location = new System.Drawing.Point( 3, 64 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 43, 16 );
			this.label12.TabIndex = 26;
			this.label12.Text = "Taxes";
			// 
			// txtProductTotal
			// 
			this.txtProductTotal.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
			this.txtProductTotal.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtProductTotal.Location = new System.Drawing.Point( 6, 39 );
			this.txtProductTotal.Name = "txtProductTotal";
			this.txtProductTotal.ReadOnly = true;
			this.txtProductTotal.Size = new System.Drawing.Size( 109, 22 );
			this.txtProductTotal.TabIndex = 25;
			this.txtProductTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label9.Location = new System.Drawing.Point( 3, 18 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 60, 16 );
			this.label9.TabIndex = 24;
			this.label9.Text = "Products";
			// 
			// tbcPurchaseOptions
			// 
			this.tbcPurchaseOptions.Controls.Add( this.tbcPurchaseItems );
			this.tbcPurchaseOptions.Controls.Add( this.tbcAdjustments );
			this.tbcPurchaseOptions.Location = new System.Drawing.Point( 12, 35 );
			this.tbcPurchaseOptions.Name = "tbcPurchaseOptions";
			this.tbcPurchaseOptions.SelectedIndex = 0;
			this.tbcPurchaseOptions.Size = new System.Drawing.Size( 559, 628 );
			this.tbcPurchaseOptions.TabIndex = 66;
			// 
			// tbcPurchaseItems
			// 
			this.tbcPurchaseItems.Controls.Add( this.groupBox1 );
			this.tbcPurchaseItems.Controls.Add( this.groupBox6 );
			this.tbcPurchaseItems.Controls.Add( this.groupBox2 );
			this.tbcPurchaseItems.Controls.Add( this.groupBox3 );
			this.tbcPurchaseItems.Location = new System.Drawing.Point( 4, 26 );
			this.tbcPurchaseItems.Name = "tbcPurchaseItems";
			this.tbcPurchaseItems.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbcPurchaseItems.Size = new System.Drawing.Size( 551, 598 );
			this.tbcPurchaseItems.TabIndex = 0;
			this.tbcPurchaseItems.Text = "Purchased Products";
			this.tbcPurchaseItems.UseVisualStyleBackColor = true;
			// 
			// tbcAdjustments
			// 
			this.tbcAdjustments.Controls.Add( this.groupBox4 );
			this.tbcAdjustments.Controls.Add( this.groupBox5 );
			this.tbcAdjustments.Location = new System.Drawing.Point( 4, 26 );
			this.tbcAdjustments.Name = "tbcAdjustments";
			this.tbcAdjustments.Padding = new System.Windows.Forms.Padding( 3 );
			this.tbcAdjustments.Size = new System.Drawing.Size( 551, 653 );
			this.tbcAdjustments.TabIndex = 1;
			this.tbcAdjustments.Text = "Post Adjustments & Taxes";
			this.tbcAdjustments.UseVisualStyleBackColor = true;
			// 
			// btnSaveChanges
			// 
			this.btnSaveChanges.Location = new System.Drawing.Point( 12, 669 );
			this.btnSaveChanges.Name = "btnSaveChanges";
			this.btnSaveChanges.Size = new System.Drawing.Size( 555, 52 );
			this.btnSaveChanges.TabIndex = 16;
			this.btnSaveChanges.Text = "Save Changes";
			this.btnSaveChanges.UseVisualStyleBackColor = true;
			this.btnSaveChanges.Click += new System.EventHandler( this.btnSaveChanges_Click );
			// 
			// AddPurchaseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 17F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 583, 731 );
			this.Controls.Add( this.tbcPurchaseOptions );
			this.Controls.Add( this.btnSaveAndStartNew );
			this.Controls.Add( this.btnClear );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.menuStrip1 );
			this.Controls.Add( this.btnSaveChanges );
			this.Font = new System.Drawing.Font( "Arial", 11.25F );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Margin = new System.Windows.Forms.Padding( 4 );
			this.Name = "AddPurchaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Purchase";
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout( false );
			this.groupBox5.PerformLayout();
			this.groupBox6.ResumeLayout( false );
			this.groupBox6.PerformLayout();
			this.tbcPurchaseOptions.ResumeLayout( false );
			this.tbcPurchaseItems.ResumeLayout( false );
			this.tbcAdjustments.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ComboBox cmbProducts;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cmbProductAdjustments;
		private System.Windows.Forms.Button btnAddToPurchase;
		private System.Windows.Forms.ListView lstTaxItems;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label label4;
		private PT_Common.NumericTextBox txtPrice;
		private System.Windows.Forms.Label label3;
		private PT_Common.NumericTextBox txtQuantity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lstPurchaseProducts;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbCustomers;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DateTimePicker dtePurchaseDate;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnApplyTax;
		private System.Windows.Forms.ComboBox cmbTaxItems;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnSaveAndStartNew;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnApplyAdjustmentToProducts;
		private System.Windows.Forms.Button btnApplyAdjustmentToProduct;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnApplyAdjustment;
		private System.Windows.Forms.ComboBox cmbFees;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ListView lstFees;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.TextBox txtProductTotal;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtPostTaxAdj;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtTaxTotal;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ListView lstPurchaseAdjustments;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.TabControl tbcPurchaseOptions;
		private System.Windows.Forms.TabPage tbcPurchaseItems;
		private System.Windows.Forms.TabPage tbcAdjustments;
		private System.Windows.Forms.Button btnRemoveFromAll;
		private System.Windows.Forms.Button btnClearTaxItems;
		private System.Windows.Forms.Label lblOptOutHelp;
		private System.Windows.Forms.Button btnClearAdjustments;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.TextBox txtPreTaxAdj;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnSaveChanges;
	}
}
