namespace PT_GUI
{
    partial class PurchaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseForm));
            this.btn1Year = new System.Windows.Forms.Button();
            this.dteMinDatePicker = new System.Windows.Forms.DateTimePicker();
            this.btn60Days = new System.Windows.Forms.Button();
            this.chkFilterDate = new System.Windows.Forms.CheckBox();
            this.btn30Days = new System.Windows.Forms.Button();
            this.dteMaxDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFilterCustomer = new System.Windows.Forms.CheckBox();
            this.cmbProducts = new System.Windows.Forms.ComboBox();
            this.cmbCustomers = new System.Windows.Forms.ComboBox();
            this.chkFilterProduct = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.btnThisMonth = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbAdjustments = new System.Windows.Forms.ComboBox();
            this.chkFilterAdjustment = new System.Windows.Forms.CheckBox();
            this.cmbTaxes = new System.Windows.Forms.ComboBox();
            this.chkFilterTax = new System.Windows.Forms.CheckBox();
            this.btnPrevDay = new System.Windows.Forms.Button();
            this.btnNextDay = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstPurchases = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lstStats = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lstProductStats = new System.Windows.Forms.ListView();
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lstCustomerStats = new System.Windows.Forms.ListView();
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lstTaxStats = new System.Windows.Forms.ListView();
            this.columnHeader21 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader22 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader23 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lstPostTaxAdjStats = new System.Windows.Forms.ListView();
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader19 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader20 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lstPreTaxAdjStats = new System.Windows.Forms.ListView();
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.menuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn1Year
            // 
            this.btn1Year.Location = new System.Drawing.Point(286, 24);
            this.btn1Year.Name = "btn1Year";
            this.btn1Year.Size = new System.Drawing.Size(133, 39);
            this.btn1Year.TabIndex = 3;
            this.btn1Year.Text = "1 Year";
            this.btn1Year.UseVisualStyleBackColor = true;
            this.btn1Year.Click += new System.EventHandler(this.btn1Year_Click);
            // 
            // dteMinDatePicker
            // 
            this.dteMinDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteMinDatePicker.Location = new System.Drawing.Point(12, 79);
            this.dteMinDatePicker.Name = "dteMinDatePicker";
            this.dteMinDatePicker.Size = new System.Drawing.Size(101, 25);
            this.dteMinDatePicker.TabIndex = 1;
            this.dteMinDatePicker.ValueChanged += new System.EventHandler(this.dteMinDatePicker_ValueChanged);
            // 
            // btn60Days
            // 
            this.btn60Days.Location = new System.Drawing.Point(146, 24);
            this.btn60Days.Name = "btn60Days";
            this.btn60Days.Size = new System.Drawing.Size(133, 39);
            this.btn60Days.TabIndex = 2;
            this.btn60Days.Text = "60 Days";
            this.btn60Days.UseVisualStyleBackColor = true;
            this.btn60Days.Click += new System.EventHandler(this.btn60Days_Click);
            // 
            // chkFilterDate
            // 
            this.chkFilterDate.AutoSize = true;
            this.chkFilterDate.Location = new System.Drawing.Point(279, 82);
            this.chkFilterDate.Name = "chkFilterDate";
            this.chkFilterDate.Size = new System.Drawing.Size(115, 21);
            this.chkFilterDate.TabIndex = 0;
            this.chkFilterDate.Text = "Filter By Date";
            this.chkFilterDate.UseVisualStyleBackColor = true;
            this.chkFilterDate.CheckedChanged += new System.EventHandler(this.chkFilterDate_CheckedChanged);
            // 
            // btn30Days
            // 
            this.btn30Days.Location = new System.Drawing.Point(6, 24);
            this.btn30Days.Name = "btn30Days";
            this.btn30Days.Size = new System.Drawing.Size(133, 39);
            this.btn30Days.TabIndex = 1;
            this.btn30Days.Text = "30 Days";
            this.btn30Days.UseVisualStyleBackColor = true;
            this.btn30Days.Click += new System.EventHandler(this.btn30Days_Click);
            // 
            // dteMaxDatePicker
            // 
            this.dteMaxDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dteMaxDatePicker.Location = new System.Drawing.Point(172, 79);
            this.dteMaxDatePicker.Name = "dteMaxDatePicker";
            this.dteMaxDatePicker.Size = new System.Drawing.Size(101, 25);
            this.dteMaxDatePicker.TabIndex = 2;
            this.dteMaxDatePicker.ValueChanged += new System.EventHandler(this.dteMaxDatePicker_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(130, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "To";
            // 
            // chkFilterCustomer
            // 
            this.chkFilterCustomer.AutoSize = true;
            this.chkFilterCustomer.Location = new System.Drawing.Point(280, 113);
            this.chkFilterCustomer.Name = "chkFilterCustomer";
            this.chkFilterCustomer.Size = new System.Drawing.Size(149, 21);
            this.chkFilterCustomer.TabIndex = 3;
            this.chkFilterCustomer.Text = "Filter By Customer";
            this.chkFilterCustomer.UseVisualStyleBackColor = true;
            this.chkFilterCustomer.CheckedChanged += new System.EventHandler(this.chkFilterCustomer_CheckedChanged);
            // 
            // cmbProducts
            // 
            this.cmbProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProducts.FormattingEnabled = true;
            this.cmbProducts.Location = new System.Drawing.Point(12, 141);
            this.cmbProducts.Name = "cmbProducts";
            this.cmbProducts.Size = new System.Drawing.Size(262, 25);
            this.cmbProducts.TabIndex = 6;
            this.cmbProducts.SelectedIndexChanged += new System.EventHandler(this.cmbProducts_SelectedIndexChanged);
            // 
            // cmbCustomers
            // 
            this.cmbCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomers.FormattingEnabled = true;
            this.cmbCustomers.Location = new System.Drawing.Point(12, 110);
            this.cmbCustomers.Name = "cmbCustomers";
            this.cmbCustomers.Size = new System.Drawing.Size(262, 25);
            this.cmbCustomers.TabIndex = 4;
            this.cmbCustomers.SelectedIndexChanged += new System.EventHandler(this.cmbCustomers_SelectedIndexChanged);
            // 
            // chkFilterProduct
            // 
            this.chkFilterProduct.AutoSize = true;
            this.chkFilterProduct.Location = new System.Drawing.Point(280, 144);
            this.chkFilterProduct.Name = "chkFilterProduct";
            this.chkFilterProduct.Size = new System.Drawing.Size(135, 21);
            this.chkFilterProduct.TabIndex = 5;
            this.chkFilterProduct.Text = "Filter By Product";
            this.chkFilterProduct.UseVisualStyleBackColor = true;
            this.chkFilterProduct.CheckedChanged += new System.EventHandler(this.chkFilterProduct_CheckedChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.Location = new System.Drawing.Point(12, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(425, 35);
            this.label7.TabIndex = 70;
            this.label7.Text = "Check a filter to select only that item in the list.  Multiple filters may be ch" +
                "ecked to combine effects.";
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.Location = new System.Drawing.Point(146, 24);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(133, 39);
            this.btnPrevMonth.TabIndex = 8;
            this.btnPrevMonth.Text = "<<";
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Location = new System.Drawing.Point(286, 24);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(133, 39);
            this.btnNextMonth.TabIndex = 9;
            this.btnNextMonth.Text = ">>";
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // btnThisMonth
            // 
            this.btnThisMonth.Location = new System.Drawing.Point(6, 24);
            this.btnThisMonth.Name = "btnThisMonth";
            this.btnThisMonth.Size = new System.Drawing.Size(133, 39);
            this.btnThisMonth.TabIndex = 7;
            this.btnThisMonth.Text = "This Month";
            this.btnThisMonth.UseVisualStyleBackColor = true;
            this.btnThisMonth.Click += new System.EventHandler(this.btnThisMonth_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 11.25F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(896, 32);
            this.menuStrip1.TabIndex = 50;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(73, 28);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // cmbAdjustments
            // 
            this.cmbAdjustments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdjustments.FormattingEnabled = true;
            this.cmbAdjustments.Location = new System.Drawing.Point(12, 172);
            this.cmbAdjustments.Name = "cmbAdjustments";
            this.cmbAdjustments.Size = new System.Drawing.Size(262, 25);
            this.cmbAdjustments.TabIndex = 75;
            this.cmbAdjustments.SelectedIndexChanged += new System.EventHandler(this.cmbAdjustments_SelectedIndexChanged);
            // 
            // chkFilterAdjustment
            // 
            this.chkFilterAdjustment.AutoSize = true;
            this.chkFilterAdjustment.Location = new System.Drawing.Point(280, 175);
            this.chkFilterAdjustment.Name = "chkFilterAdjustment";
            this.chkFilterAdjustment.Size = new System.Drawing.Size(157, 21);
            this.chkFilterAdjustment.TabIndex = 74;
            this.chkFilterAdjustment.Text = "Filter By Adjustment";
            this.chkFilterAdjustment.UseVisualStyleBackColor = true;
            this.chkFilterAdjustment.CheckedChanged += new System.EventHandler(this.chkFilterAdjustment_CheckedChanged);
            // 
            // cmbTaxes
            // 
            this.cmbTaxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxes.FormattingEnabled = true;
            this.cmbTaxes.Location = new System.Drawing.Point(12, 203);
            this.cmbTaxes.Name = "cmbTaxes";
            this.cmbTaxes.Size = new System.Drawing.Size(262, 25);
            this.cmbTaxes.TabIndex = 77;
            this.cmbTaxes.SelectedIndexChanged += new System.EventHandler(this.cmbTaxes_SelectedIndexChanged);
            // 
            // chkFilterTax
            // 
            this.chkFilterTax.AutoSize = true;
            this.chkFilterTax.Location = new System.Drawing.Point(280, 206);
            this.chkFilterTax.Name = "chkFilterTax";
            this.chkFilterTax.Size = new System.Drawing.Size(140, 21);
            this.chkFilterTax.TabIndex = 76;
            this.chkFilterTax.Text = "Filter By Tax Item";
            this.chkFilterTax.UseVisualStyleBackColor = true;
            this.chkFilterTax.CheckedChanged += new System.EventHandler(this.chkFilterTax_CheckedChanged);
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.Location = new System.Drawing.Point(146, 24);
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(133, 39);
            this.btnPrevDay.TabIndex = 5;
            this.btnPrevDay.Text = "<<";
            this.btnPrevDay.UseVisualStyleBackColor = true;
            this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // btnNextDay
            // 
            this.btnNextDay.Location = new System.Drawing.Point(286, 24);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(133, 39);
            this.btnNextDay.TabIndex = 6;
            this.btnNextDay.Text = ">>";
            this.btnNextDay.UseVisualStyleBackColor = true;
            this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(6, 24);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(133, 39);
            this.btnToday.TabIndex = 4;
            this.btnToday.Text = "Today";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn30Days);
            this.groupBox2.Controls.Add(this.btn60Days);
            this.groupBox2.Controls.Add(this.btn1Year);
            this.groupBox2.Location = new System.Drawing.Point(12, 234);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 75);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter Back For ....";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnThisMonth);
            this.groupBox3.Controls.Add(this.btnNextMonth);
            this.groupBox3.Controls.Add(this.btnPrevMonth);
            this.groupBox3.Location = new System.Drawing.Point(11, 396);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(426, 75);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filter By Month";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnPrevDay);
            this.groupBox4.Controls.Add(this.btnToday);
            this.groupBox4.Controls.Add(this.btnNextDay);
            this.groupBox4.Location = new System.Drawing.Point(11, 315);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(426, 75);
            this.groupBox4.TabIndex = 53;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Filter By Day";
            // 
            // lstPurchases
            // 
            this.lstPurchases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.lstPurchases.FullRowSelect = true;
            this.lstPurchases.GridLines = true;
            this.lstPurchases.Location = new System.Drawing.Point(6, 41);
            this.lstPurchases.Name = "lstPurchases";
            this.lstPurchases.Size = new System.Drawing.Size(425, 593);
            this.lstPurchases.TabIndex = 52;
            this.lstPurchases.UseCompatibleStateImageBehavior = false;
            this.lstPurchases.View = System.Windows.Forms.View.Details;
            this.lstPurchases.DoubleClick += new System.EventHandler(this.lstPurchases_DoubleClick);
            this.lstPurchases.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstPurchases_KeyUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Customer";
            this.columnHeader2.Width = 228;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Total";
            this.columnHeader4.Width = 116;
            // 
            // lstStats
            // 
            this.lstStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5});
            this.lstStats.FullRowSelect = true;
            this.lstStats.GridLines = true;
            this.lstStats.Location = new System.Drawing.Point(6, 24);
            this.lstStats.Name = "lstStats";
            this.lstStats.Size = new System.Drawing.Size(414, 204);
            this.lstStats.TabIndex = 53;
            this.lstStats.UseCompatibleStateImageBehavior = false;
            this.lstStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 295;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 114;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstStats);
            this.groupBox1.Location = new System.Drawing.Point(11, 477);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 234);
            this.groupBox1.TabIndex = 78;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Statistics";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(443, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(446, 670);
            this.tabControl1.TabIndex = 79;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.lstPurchases);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(438, 641);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Purchases";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnRemove.Location = new System.Drawing.Point(220, 4);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(211, 30);
            this.btnRemove.TabIndex = 55;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnEdit.Location = new System.Drawing.Point(7, 4);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(205, 30);
            this.btnEdit.TabIndex = 54;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lstProductStats);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(438, 641);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Products";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lstProductStats
            // 
            this.lstProductStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.lstProductStats.FullRowSelect = true;
            this.lstProductStats.GridLines = true;
            this.lstProductStats.Location = new System.Drawing.Point(6, 6);
            this.lstProductStats.Name = "lstProductStats";
            this.lstProductStats.Size = new System.Drawing.Size(438, 628);
            this.lstProductStats.TabIndex = 80;
            this.lstProductStats.UseCompatibleStateImageBehavior = false;
            this.lstProductStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Product";
            this.columnHeader15.Width = 246;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Total Units";
            this.columnHeader16.Width = 93;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Total Value";
            this.columnHeader17.Width = 93;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lstCustomerStats);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(438, 641);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Customers";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lstCustomerStats
            // 
            this.lstCustomerStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.lstCustomerStats.FullRowSelect = true;
            this.lstCustomerStats.GridLines = true;
            this.lstCustomerStats.Location = new System.Drawing.Point(6, 6);
            this.lstCustomerStats.Name = "lstCustomerStats";
            this.lstCustomerStats.Size = new System.Drawing.Size(438, 628);
            this.lstCustomerStats.TabIndex = 81;
            this.lstCustomerStats.UseCompatibleStateImageBehavior = false;
            this.lstCustomerStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Customer";
            this.columnHeader9.Width = 246;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Purchases";
            this.columnHeader10.Width = 93;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Total Value";
            this.columnHeader11.Width = 93;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lstTaxStats);
            this.tabPage4.Controls.Add(this.lstPostTaxAdjStats);
            this.tabPage4.Controls.Add(this.lstPreTaxAdjStats);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(438, 641);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Other Items";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lstTaxStats
            // 
            this.lstTaxStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23});
            this.lstTaxStats.FullRowSelect = true;
            this.lstTaxStats.GridLines = true;
            this.lstTaxStats.Location = new System.Drawing.Point(6, 468);
            this.lstTaxStats.Name = "lstTaxStats";
            this.lstTaxStats.Size = new System.Drawing.Size(438, 162);
            this.lstTaxStats.TabIndex = 84;
            this.lstTaxStats.UseCompatibleStateImageBehavior = false;
            this.lstTaxStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Taxes";
            this.columnHeader21.Width = 246;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Purchases";
            this.columnHeader22.Width = 93;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Total Value";
            this.columnHeader23.Width = 93;
            // 
            // lstPostTaxAdjStats
            // 
            this.lstPostTaxAdjStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lstPostTaxAdjStats.FullRowSelect = true;
            this.lstPostTaxAdjStats.GridLines = true;
            this.lstPostTaxAdjStats.Location = new System.Drawing.Point(6, 237);
            this.lstPostTaxAdjStats.Name = "lstPostTaxAdjStats";
            this.lstPostTaxAdjStats.Size = new System.Drawing.Size(438, 225);
            this.lstPostTaxAdjStats.TabIndex = 83;
            this.lstPostTaxAdjStats.UseCompatibleStateImageBehavior = false;
            this.lstPostTaxAdjStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Post-Tax Adjustment";
            this.columnHeader18.Width = 246;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Purchases";
            this.columnHeader19.Width = 93;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Total Value";
            this.columnHeader20.Width = 93;
            // 
            // lstPreTaxAdjStats
            // 
            this.lstPreTaxAdjStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.lstPreTaxAdjStats.FullRowSelect = true;
            this.lstPreTaxAdjStats.GridLines = true;
            this.lstPreTaxAdjStats.Location = new System.Drawing.Point(6, 6);
            this.lstPreTaxAdjStats.Name = "lstPreTaxAdjStats";
            this.lstPreTaxAdjStats.Size = new System.Drawing.Size(438, 225);
            this.lstPreTaxAdjStats.TabIndex = 82;
            this.lstPreTaxAdjStats.UseCompatibleStateImageBehavior = false;
            this.lstPreTaxAdjStats.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Pre-Tax Adjustment";
            this.columnHeader12.Width = 246;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Purchases";
            this.columnHeader13.Width = 93;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Total Value";
            this.columnHeader14.Width = 93;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Date";
            this.columnHeader6.Width = 88;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Customer";
            this.columnHeader7.Width = 267;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Total";
            this.columnHeader8.Width = 78;
            // 
            // PurchaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 723);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.chkFilterProduct);
            this.Controls.Add(this.cmbTaxes);
            this.Controls.Add(this.cmbCustomers);
            this.Controls.Add(this.chkFilterTax);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cmbProducts);
            this.Controls.Add(this.dteMinDatePicker);
            this.Controls.Add(this.chkFilterCustomer);
            this.Controls.Add(this.chkFilterDate);
            this.Controls.Add(this.cmbAdjustments);
            this.Controls.Add(this.dteMaxDatePicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkFilterAdjustment);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PurchaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Purchases";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn1Year;
        private System.Windows.Forms.DateTimePicker dteMinDatePicker;
        private System.Windows.Forms.Button btn60Days;
        private System.Windows.Forms.CheckBox chkFilterDate;
        private System.Windows.Forms.Button btn30Days;
        private System.Windows.Forms.DateTimePicker dteMaxDatePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFilterCustomer;
        private System.Windows.Forms.ComboBox cmbProducts;
        private System.Windows.Forms.ComboBox cmbCustomers;
        private System.Windows.Forms.CheckBox chkFilterProduct;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPrevMonth;
        private System.Windows.Forms.Button btnNextMonth;
        private System.Windows.Forms.Button btnThisMonth;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbTaxes;
        private System.Windows.Forms.CheckBox chkFilterTax;
        private System.Windows.Forms.ComboBox cmbAdjustments;
        private System.Windows.Forms.CheckBox chkFilterAdjustment;
        private System.Windows.Forms.Button btnPrevDay;
        private System.Windows.Forms.Button btnNextDay;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lstPurchases;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView lstStats;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lstProductStats;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ListView lstCustomerStats;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ListView lstTaxStats;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ListView lstPostTaxAdjStats;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ListView lstPreTaxAdjStats;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;

    }
}
