namespace CsIPS7LnkDemo
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.dataBindingsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cursorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fontDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightToLeftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreColorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accessibleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.causesValidationDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.accessibleDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accessibleRoleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoScrollMinSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundImageLayoutDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowDropDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.backgroundImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.useWaitCursorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.anchorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddr = new System.Windows.Forms.ColumnHeader();
            this.visibleDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.listData = new System.Windows.Forms.ListView();
            this.colDecVal = new System.Windows.Forms.ColumnHeader();
            this.colHexVal = new System.Windows.Forms.ColumnHeader();
            this.colAscVal = new System.Windows.Forms.ColumnHeader();
            this.label7 = new System.Windows.Forms.Label();
            this.Logo = new System.Windows.Forms.PictureBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.label6 = new System.Windows.Forms.Label();
            this.paddingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imeModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.autoScrollMarginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.TextBox();
            this.Start = new System.Windows.Forms.TextBox();
            this.DBNr = new System.Windows.Forms.TextBox();
            this.Status = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.autoSizeModeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.windowStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoSizeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.autoValidateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoScrollDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.controlBoxDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.backColorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cancelButtonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acceptButtonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.formBorderStyleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbDataArea = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnRdW = new System.Windows.Forms.Button();
            this.btnRdB = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.helpButtonDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IPAddress = new System.Windows.Forms.TextBox();
            this.sizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iconDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.showIconDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sizeGripStyleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showInTaskbarDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.transparencyKeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startPositionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topMostDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rightToLeftLayoutDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opacityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyPreviewDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.maximumSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isMdiContainerDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.minimizeBoxDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mainMenuStripDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maximizeBoxDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnHelp = new System.Windows.Forms.Button();
            this.minimumSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.Rack = new System.Windows.Forms.TextBox();
            this.Slot = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPlcType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbChannel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnRdReal = new System.Windows.Forms.Button();
            this.btnRdDW = new System.Windows.Forms.Button();
            this.btnRdMulti = new System.Windows.Forms.Button();
            this.ConnectStatus = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            this.btnConnect = new System.Windows.Forms.Button();
            this.KeepAliveInterval = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.KeepAliveTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkUseKeepAlive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // dockDataGridViewTextBoxColumn
            // 
            this.dockDataGridViewTextBoxColumn.DataPropertyName = "Dock";
            this.dockDataGridViewTextBoxColumn.HeaderText = "Dock";
            this.dockDataGridViewTextBoxColumn.Name = "dockDataGridViewTextBoxColumn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "IP-Adresse/IP-Address:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dataBindingsDataGridViewTextBoxColumn
            // 
            this.dataBindingsDataGridViewTextBoxColumn.DataPropertyName = "DataBindings";
            this.dataBindingsDataGridViewTextBoxColumn.HeaderText = "DataBindings";
            this.dataBindingsDataGridViewTextBoxColumn.Name = "dataBindingsDataGridViewTextBoxColumn";
            this.dataBindingsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // enabledDataGridViewCheckBoxColumn
            // 
            this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
            // 
            // cursorDataGridViewTextBoxColumn
            // 
            this.cursorDataGridViewTextBoxColumn.DataPropertyName = "Cursor";
            this.cursorDataGridViewTextBoxColumn.HeaderText = "Cursor";
            this.cursorDataGridViewTextBoxColumn.Name = "cursorDataGridViewTextBoxColumn";
            // 
            // tagDataGridViewTextBoxColumn
            // 
            this.tagDataGridViewTextBoxColumn.DataPropertyName = "Tag";
            this.tagDataGridViewTextBoxColumn.HeaderText = "Tag";
            this.tagDataGridViewTextBoxColumn.Name = "tagDataGridViewTextBoxColumn";
            // 
            // fontDataGridViewTextBoxColumn
            // 
            this.fontDataGridViewTextBoxColumn.DataPropertyName = "Font";
            this.fontDataGridViewTextBoxColumn.HeaderText = "Font";
            this.fontDataGridViewTextBoxColumn.Name = "fontDataGridViewTextBoxColumn";
            // 
            // rightToLeftDataGridViewTextBoxColumn
            // 
            this.rightToLeftDataGridViewTextBoxColumn.DataPropertyName = "RightToLeft";
            this.rightToLeftDataGridViewTextBoxColumn.HeaderText = "RightToLeft";
            this.rightToLeftDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.rightToLeftDataGridViewTextBoxColumn.Name = "rightToLeftDataGridViewTextBoxColumn";
            // 
            // contextMenuStripDataGridViewTextBoxColumn
            // 
            this.contextMenuStripDataGridViewTextBoxColumn.DataPropertyName = "ContextMenuStrip";
            this.contextMenuStripDataGridViewTextBoxColumn.HeaderText = "ContextMenuStrip";
            this.contextMenuStripDataGridViewTextBoxColumn.Name = "contextMenuStripDataGridViewTextBoxColumn";
            // 
            // foreColorDataGridViewTextBoxColumn
            // 
            this.foreColorDataGridViewTextBoxColumn.DataPropertyName = "ForeColor";
            this.foreColorDataGridViewTextBoxColumn.HeaderText = "ForeColor";
            this.foreColorDataGridViewTextBoxColumn.Name = "foreColorDataGridViewTextBoxColumn";
            // 
            // accessibleNameDataGridViewTextBoxColumn
            // 
            this.accessibleNameDataGridViewTextBoxColumn.DataPropertyName = "AccessibleName";
            this.accessibleNameDataGridViewTextBoxColumn.HeaderText = "AccessibleName";
            this.accessibleNameDataGridViewTextBoxColumn.Name = "accessibleNameDataGridViewTextBoxColumn";
            // 
            // causesValidationDataGridViewCheckBoxColumn
            // 
            this.causesValidationDataGridViewCheckBoxColumn.DataPropertyName = "CausesValidation";
            this.causesValidationDataGridViewCheckBoxColumn.HeaderText = "CausesValidation";
            this.causesValidationDataGridViewCheckBoxColumn.Name = "causesValidationDataGridViewCheckBoxColumn";
            // 
            // accessibleDescriptionDataGridViewTextBoxColumn
            // 
            this.accessibleDescriptionDataGridViewTextBoxColumn.DataPropertyName = "AccessibleDescription";
            this.accessibleDescriptionDataGridViewTextBoxColumn.HeaderText = "AccessibleDescription";
            this.accessibleDescriptionDataGridViewTextBoxColumn.Name = "accessibleDescriptionDataGridViewTextBoxColumn";
            // 
            // accessibleRoleDataGridViewTextBoxColumn
            // 
            this.accessibleRoleDataGridViewTextBoxColumn.DataPropertyName = "AccessibleRole";
            this.accessibleRoleDataGridViewTextBoxColumn.HeaderText = "AccessibleRole";
            this.accessibleRoleDataGridViewTextBoxColumn.Name = "accessibleRoleDataGridViewTextBoxColumn";
            // 
            // autoScrollMinSizeDataGridViewTextBoxColumn
            // 
            this.autoScrollMinSizeDataGridViewTextBoxColumn.DataPropertyName = "AutoScrollMinSize";
            this.autoScrollMinSizeDataGridViewTextBoxColumn.HeaderText = "AutoScrollMinSize";
            this.autoScrollMinSizeDataGridViewTextBoxColumn.Name = "autoScrollMinSizeDataGridViewTextBoxColumn";
            // 
            // backgroundImageLayoutDataGridViewTextBoxColumn
            // 
            this.backgroundImageLayoutDataGridViewTextBoxColumn.DataPropertyName = "BackgroundImageLayout";
            this.backgroundImageLayoutDataGridViewTextBoxColumn.HeaderText = "BackgroundImageLayout";
            this.backgroundImageLayoutDataGridViewTextBoxColumn.Name = "backgroundImageLayoutDataGridViewTextBoxColumn";
            // 
            // allowDropDataGridViewCheckBoxColumn
            // 
            this.allowDropDataGridViewCheckBoxColumn.DataPropertyName = "AllowDrop";
            this.allowDropDataGridViewCheckBoxColumn.HeaderText = "AllowDrop";
            this.allowDropDataGridViewCheckBoxColumn.Name = "allowDropDataGridViewCheckBoxColumn";
            // 
            // backgroundImageDataGridViewImageColumn
            // 
            this.backgroundImageDataGridViewImageColumn.DataPropertyName = "BackgroundImage";
            this.backgroundImageDataGridViewImageColumn.HeaderText = "BackgroundImage";
            this.backgroundImageDataGridViewImageColumn.Name = "backgroundImageDataGridViewImageColumn";
            // 
            // useWaitCursorDataGridViewCheckBoxColumn
            // 
            this.useWaitCursorDataGridViewCheckBoxColumn.DataPropertyName = "UseWaitCursor";
            this.useWaitCursorDataGridViewCheckBoxColumn.HeaderText = "UseWaitCursor";
            this.useWaitCursorDataGridViewCheckBoxColumn.Name = "useWaitCursorDataGridViewCheckBoxColumn";
            // 
            // anchorDataGridViewTextBoxColumn
            // 
            this.anchorDataGridViewTextBoxColumn.DataPropertyName = "Anchor";
            this.anchorDataGridViewTextBoxColumn.HeaderText = "Anchor";
            this.anchorDataGridViewTextBoxColumn.Name = "anchorDataGridViewTextBoxColumn";
            // 
            // colAddr
            // 
            this.colAddr.Tag = "";
            this.colAddr.Width = 90;
            // 
            // visibleDataGridViewCheckBoxColumn
            // 
            this.visibleDataGridViewCheckBoxColumn.DataPropertyName = "Visible";
            this.visibleDataGridViewCheckBoxColumn.HeaderText = "Visible";
            this.visibleDataGridViewCheckBoxColumn.Name = "visibleDataGridViewCheckBoxColumn";
            // 
            // listData
            // 
            this.listData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAddr,
            this.colDecVal,
            this.colHexVal,
            this.colAscVal});
            this.listData.Location = new System.Drawing.Point(12, 174);
            this.listData.MultiSelect = false;
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(363, 230);
            this.listData.TabIndex = 44;
            this.listData.UseCompatibleStateImageBehavior = false;
            this.listData.View = System.Windows.Forms.View.Details;
            // 
            // colDecVal
            // 
            this.colDecVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colDecVal.Width = 110;
            // 
            // colHexVal
            // 
            this.colHexVal.Width = 96;
            // 
            // colAscVal
            // 
            this.colAscVal.Width = 239;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(330, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 26);
            this.label7.TabIndex = 43;
            this.label7.Text = "Anzahl:\r\ncount:";
            // 
            // Logo
            // 
            this.Logo.Location = new System.Drawing.Point(384, 235);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(192, 100);
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Logo.TabIndex = 45;
            this.Logo.TabStop = false;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "ips7lnk.chm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(253, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 26);
            this.label6.TabIndex = 42;
            this.label6.Text = "Start ab:\r\nstart at";
            // 
            // paddingDataGridViewTextBoxColumn
            // 
            this.paddingDataGridViewTextBoxColumn.DataPropertyName = "Padding";
            this.paddingDataGridViewTextBoxColumn.HeaderText = "Padding";
            this.paddingDataGridViewTextBoxColumn.Name = "paddingDataGridViewTextBoxColumn";
            // 
            // imeModeDataGridViewTextBoxColumn
            // 
            this.imeModeDataGridViewTextBoxColumn.DataPropertyName = "ImeMode";
            this.imeModeDataGridViewTextBoxColumn.HeaderText = "ImeMode";
            this.imeModeDataGridViewTextBoxColumn.Name = "imeModeDataGridViewTextBoxColumn";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(181, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 26);
            this.label5.TabIndex = 41;
            this.label5.Text = "DBNr:\r\nDBNo:";
            // 
            // autoScrollMarginDataGridViewTextBoxColumn
            // 
            this.autoScrollMarginDataGridViewTextBoxColumn.DataPropertyName = "AutoScrollMargin";
            this.autoScrollMarginDataGridViewTextBoxColumn.HeaderText = "AutoScrollMargin";
            this.autoScrollMarginDataGridViewTextBoxColumn.Name = "autoScrollMarginDataGridViewTextBoxColumn";
            // 
            // Count
            // 
            this.Count.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.Count.Location = new System.Drawing.Point(333, 148);
            this.Count.MaxLength = 4;
            this.Count.Name = "Count";
            this.Count.Size = new System.Drawing.Size(42, 20);
            this.Count.TabIndex = 32;
            this.Count.Text = "1";
            // 
            // Start
            // 
            this.Start.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.Start.Location = new System.Drawing.Point(256, 148);
            this.Start.MaxLength = 3;
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(42, 20);
            this.Start.TabIndex = 31;
            this.Start.Text = "0";
            // 
            // DBNr
            // 
            this.DBNr.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.DBNr.Location = new System.Drawing.Point(184, 148);
            this.DBNr.MaxLength = 5;
            this.DBNr.Name = "DBNr";
            this.DBNr.Size = new System.Drawing.Size(42, 20);
            this.DBNr.TabIndex = 30;
            this.DBNr.Text = "1";
            // 
            // Status
            // 
            this.Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status.Location = new System.Drawing.Point(12, 423);
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Size = new System.Drawing.Size(564, 20);
            this.Status.TabIndex = 40;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Status:";
            // 
            // autoSizeModeDataGridViewTextBoxColumn
            // 
            this.autoSizeModeDataGridViewTextBoxColumn.DataPropertyName = "AutoSizeMode";
            this.autoSizeModeDataGridViewTextBoxColumn.HeaderText = "AutoSizeMode";
            this.autoSizeModeDataGridViewTextBoxColumn.Name = "autoSizeModeDataGridViewTextBoxColumn";
            // 
            // windowStateDataGridViewTextBoxColumn
            // 
            this.windowStateDataGridViewTextBoxColumn.DataPropertyName = "WindowState";
            this.windowStateDataGridViewTextBoxColumn.HeaderText = "WindowState";
            this.windowStateDataGridViewTextBoxColumn.Name = "windowStateDataGridViewTextBoxColumn";
            // 
            // autoSizeDataGridViewCheckBoxColumn
            // 
            this.autoSizeDataGridViewCheckBoxColumn.DataPropertyName = "AutoSize";
            this.autoSizeDataGridViewCheckBoxColumn.HeaderText = "AutoSize";
            this.autoSizeDataGridViewCheckBoxColumn.Name = "autoSizeDataGridViewCheckBoxColumn";
            // 
            // autoValidateDataGridViewTextBoxColumn
            // 
            this.autoValidateDataGridViewTextBoxColumn.DataPropertyName = "AutoValidate";
            this.autoValidateDataGridViewTextBoxColumn.HeaderText = "AutoValidate";
            this.autoValidateDataGridViewTextBoxColumn.Name = "autoValidateDataGridViewTextBoxColumn";
            // 
            // autoScrollDataGridViewCheckBoxColumn
            // 
            this.autoScrollDataGridViewCheckBoxColumn.DataPropertyName = "AutoScroll";
            this.autoScrollDataGridViewCheckBoxColumn.HeaderText = "AutoScroll";
            this.autoScrollDataGridViewCheckBoxColumn.Name = "autoScrollDataGridViewCheckBoxColumn";
            // 
            // controlBoxDataGridViewCheckBoxColumn
            // 
            this.controlBoxDataGridViewCheckBoxColumn.DataPropertyName = "ControlBox";
            this.controlBoxDataGridViewCheckBoxColumn.HeaderText = "ControlBox";
            this.controlBoxDataGridViewCheckBoxColumn.Name = "controlBoxDataGridViewCheckBoxColumn";
            // 
            // backColorDataGridViewTextBoxColumn
            // 
            this.backColorDataGridViewTextBoxColumn.DataPropertyName = "BackColor";
            this.backColorDataGridViewTextBoxColumn.HeaderText = "BackColor";
            this.backColorDataGridViewTextBoxColumn.Name = "backColorDataGridViewTextBoxColumn";
            // 
            // cancelButtonDataGridViewTextBoxColumn
            // 
            this.cancelButtonDataGridViewTextBoxColumn.DataPropertyName = "CancelButton";
            this.cancelButtonDataGridViewTextBoxColumn.HeaderText = "CancelButton";
            this.cancelButtonDataGridViewTextBoxColumn.Name = "cancelButtonDataGridViewTextBoxColumn";
            // 
            // acceptButtonDataGridViewTextBoxColumn
            // 
            this.acceptButtonDataGridViewTextBoxColumn.DataPropertyName = "AcceptButton";
            this.acceptButtonDataGridViewTextBoxColumn.HeaderText = "AcceptButton";
            this.acceptButtonDataGridViewTextBoxColumn.Name = "acceptButtonDataGridViewTextBoxColumn";
            // 
            // formBorderStyleDataGridViewTextBoxColumn
            // 
            this.formBorderStyleDataGridViewTextBoxColumn.DataPropertyName = "FormBorderStyle";
            this.formBorderStyleDataGridViewTextBoxColumn.HeaderText = "FormBorderStyle";
            this.formBorderStyleDataGridViewTextBoxColumn.Name = "formBorderStyleDataGridViewTextBoxColumn";
            // 
            // cbDataArea
            // 
            this.cbDataArea.FormattingEnabled = true;
            this.cbDataArea.Items.AddRange(new object[] {
            "Eingang / Input",
            "Ausgang / Output",
            "Merker / Flags",
            "DB / DB",
            "Timer",
            "Zähler / Counter"});
            this.cbDataArea.Location = new System.Drawing.Point(12, 147);
            this.cbDataArea.Name = "cbDataArea";
            this.cbDataArea.Size = new System.Drawing.Size(132, 21);
            this.cbDataArea.TabIndex = 29;
            this.cbDataArea.SelectedIndexChanged += new System.EventHandler(this.cbDataArea_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 26);
            this.label3.TabIndex = 37;
            this.label3.Text = "Datenbereich\r\ndata area\r\n";
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(384, 377);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(194, 24);
            this.btnEnd.TabIndex = 38;
            this.btnEnd.Text = "Ende /End";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnRdW
            // 
            this.btnRdW.Enabled = false;
            this.btnRdW.Location = new System.Drawing.Point(382, 117);
            this.btnRdW.Name = "btnRdW";
            this.btnRdW.Size = new System.Drawing.Size(194, 24);
            this.btnRdW.TabIndex = 36;
            this.btnRdW.Text = "Rd&W (word, 16 Bit)";
            this.btnRdW.UseVisualStyleBackColor = true;
            this.btnRdW.Click += new System.EventHandler(this.btnRdW_Click);
            // 
            // btnRdB
            // 
            this.btnRdB.Enabled = false;
            this.btnRdB.Location = new System.Drawing.Point(382, 91);
            this.btnRdB.Name = "btnRdB";
            this.btnRdB.Size = new System.Drawing.Size(194, 24);
            this.btnRdB.TabIndex = 35;
            this.btnRdB.Text = "Rd&B (byte, 8 Bit)";
            this.btnRdB.UseVisualStyleBackColor = true;
            this.btnRdB.Click += new System.EventHandler(this.btnRdB_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(382, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(194, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Clo&se";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(384, 8);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(192, 24);
            this.btnOpen.TabIndex = 33;
            this.btnOpen.Text = "&Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // helpButtonDataGridViewCheckBoxColumn
            // 
            this.helpButtonDataGridViewCheckBoxColumn.DataPropertyName = "HelpButton";
            this.helpButtonDataGridViewCheckBoxColumn.HeaderText = "HelpButton";
            this.helpButtonDataGridViewCheckBoxColumn.Name = "helpButtonDataGridViewCheckBoxColumn";
            // 
            // IPAddress
            // 
            this.IPAddress.Location = new System.Drawing.Point(126, 8);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.Size = new System.Drawing.Size(84, 20);
            this.IPAddress.TabIndex = 0;
            this.IPAddress.Text = "192.168.0.80";
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            this.sizeDataGridViewTextBoxColumn.HeaderText = "Size";
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            // 
            // iconDataGridViewImageColumn
            // 
            this.iconDataGridViewImageColumn.DataPropertyName = "Icon";
            this.iconDataGridViewImageColumn.HeaderText = "Icon";
            this.iconDataGridViewImageColumn.Name = "iconDataGridViewImageColumn";
            // 
            // showIconDataGridViewCheckBoxColumn
            // 
            this.showIconDataGridViewCheckBoxColumn.DataPropertyName = "ShowIcon";
            this.showIconDataGridViewCheckBoxColumn.HeaderText = "ShowIcon";
            this.showIconDataGridViewCheckBoxColumn.Name = "showIconDataGridViewCheckBoxColumn";
            // 
            // sizeGripStyleDataGridViewTextBoxColumn
            // 
            this.sizeGripStyleDataGridViewTextBoxColumn.DataPropertyName = "SizeGripStyle";
            this.sizeGripStyleDataGridViewTextBoxColumn.HeaderText = "SizeGripStyle";
            this.sizeGripStyleDataGridViewTextBoxColumn.Name = "sizeGripStyleDataGridViewTextBoxColumn";
            // 
            // showInTaskbarDataGridViewCheckBoxColumn
            // 
            this.showInTaskbarDataGridViewCheckBoxColumn.DataPropertyName = "ShowInTaskbar";
            this.showInTaskbarDataGridViewCheckBoxColumn.HeaderText = "ShowInTaskbar";
            this.showInTaskbarDataGridViewCheckBoxColumn.Name = "showInTaskbarDataGridViewCheckBoxColumn";
            // 
            // transparencyKeyDataGridViewTextBoxColumn
            // 
            this.transparencyKeyDataGridViewTextBoxColumn.DataPropertyName = "TransparencyKey";
            this.transparencyKeyDataGridViewTextBoxColumn.HeaderText = "TransparencyKey";
            this.transparencyKeyDataGridViewTextBoxColumn.Name = "transparencyKeyDataGridViewTextBoxColumn";
            // 
            // startPositionDataGridViewTextBoxColumn
            // 
            this.startPositionDataGridViewTextBoxColumn.DataPropertyName = "StartPosition";
            this.startPositionDataGridViewTextBoxColumn.HeaderText = "StartPosition";
            this.startPositionDataGridViewTextBoxColumn.MaxInputLength = 100;
            this.startPositionDataGridViewTextBoxColumn.Name = "startPositionDataGridViewTextBoxColumn";
            // 
            // topMostDataGridViewCheckBoxColumn
            // 
            this.topMostDataGridViewCheckBoxColumn.DataPropertyName = "TopMost";
            this.topMostDataGridViewCheckBoxColumn.HeaderText = "TopMost";
            this.topMostDataGridViewCheckBoxColumn.Name = "topMostDataGridViewCheckBoxColumn";
            // 
            // rightToLeftLayoutDataGridViewCheckBoxColumn
            // 
            this.rightToLeftLayoutDataGridViewCheckBoxColumn.DataPropertyName = "RightToLeftLayout";
            this.rightToLeftLayoutDataGridViewCheckBoxColumn.HeaderText = "RightToLeftLayout";
            this.rightToLeftLayoutDataGridViewCheckBoxColumn.Name = "rightToLeftLayoutDataGridViewCheckBoxColumn";
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.DataPropertyName = "Text";
            this.textDataGridViewTextBoxColumn.HeaderText = "Text";
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            this.locationDataGridViewTextBoxColumn.HeaderText = "Location";
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            // 
            // opacityDataGridViewTextBoxColumn
            // 
            this.opacityDataGridViewTextBoxColumn.DataPropertyName = "Opacity";
            this.opacityDataGridViewTextBoxColumn.HeaderText = "Opacity";
            this.opacityDataGridViewTextBoxColumn.Name = "opacityDataGridViewTextBoxColumn";
            // 
            // keyPreviewDataGridViewCheckBoxColumn
            // 
            this.keyPreviewDataGridViewCheckBoxColumn.DataPropertyName = "KeyPreview";
            this.keyPreviewDataGridViewCheckBoxColumn.HeaderText = "KeyPreview";
            this.keyPreviewDataGridViewCheckBoxColumn.Name = "keyPreviewDataGridViewCheckBoxColumn";
            // 
            // maximumSizeDataGridViewTextBoxColumn
            // 
            this.maximumSizeDataGridViewTextBoxColumn.DataPropertyName = "MaximumSize";
            this.maximumSizeDataGridViewTextBoxColumn.HeaderText = "MaximumSize";
            this.maximumSizeDataGridViewTextBoxColumn.Name = "maximumSizeDataGridViewTextBoxColumn";
            // 
            // isMdiContainerDataGridViewCheckBoxColumn
            // 
            this.isMdiContainerDataGridViewCheckBoxColumn.DataPropertyName = "IsMdiContainer";
            this.isMdiContainerDataGridViewCheckBoxColumn.HeaderText = "IsMdiContainer";
            this.isMdiContainerDataGridViewCheckBoxColumn.Name = "isMdiContainerDataGridViewCheckBoxColumn";
            // 
            // minimizeBoxDataGridViewCheckBoxColumn
            // 
            this.minimizeBoxDataGridViewCheckBoxColumn.DataPropertyName = "MinimizeBox";
            this.minimizeBoxDataGridViewCheckBoxColumn.HeaderText = "MinimizeBox";
            this.minimizeBoxDataGridViewCheckBoxColumn.Name = "minimizeBoxDataGridViewCheckBoxColumn";
            // 
            // mainMenuStripDataGridViewTextBoxColumn
            // 
            this.mainMenuStripDataGridViewTextBoxColumn.DataPropertyName = "MainMenuStrip";
            this.mainMenuStripDataGridViewTextBoxColumn.HeaderText = "MainMenuStrip";
            this.mainMenuStripDataGridViewTextBoxColumn.Name = "mainMenuStripDataGridViewTextBoxColumn";
            // 
            // maximizeBoxDataGridViewCheckBoxColumn
            // 
            this.maximizeBoxDataGridViewCheckBoxColumn.DataPropertyName = "MaximizeBox";
            this.maximizeBoxDataGridViewCheckBoxColumn.HeaderText = "MaximizeBox";
            this.maximizeBoxDataGridViewCheckBoxColumn.Name = "maximizeBoxDataGridViewCheckBoxColumn";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(384, 350);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnHelp.Size = new System.Drawing.Size(194, 24);
            this.btnHelp.TabIndex = 46;
            this.btnHelp.Text = "[F1] Hilfe / Help ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // minimumSizeDataGridViewTextBoxColumn
            // 
            this.minimumSizeDataGridViewTextBoxColumn.DataPropertyName = "MinimumSize";
            this.minimumSizeDataGridViewTextBoxColumn.HeaderText = "MinimumSize";
            this.minimumSizeDataGridViewTextBoxColumn.Name = "minimumSizeDataGridViewTextBoxColumn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(216, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Rack:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Rack
            // 
            this.Rack.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.Rack.Location = new System.Drawing.Point(254, 8);
            this.Rack.MaxLength = 1;
            this.Rack.Name = "Rack";
            this.Rack.Size = new System.Drawing.Size(42, 20);
            this.Rack.TabIndex = 1;
            this.Rack.Text = "0";
            // 
            // Slot
            // 
            this.Slot.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.Slot.HideSelection = false;
            this.Slot.Location = new System.Drawing.Point(330, 8);
            this.Slot.MaxLength = 2;
            this.Slot.Name = "Slot";
            this.Slot.Size = new System.Drawing.Size(42, 20);
            this.Slot.TabIndex = 3;
            this.Slot.Text = "2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(302, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "Slot:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbPlcType
            // 
            this.cbPlcType.FormattingEnabled = true;
            this.cbPlcType.Items.AddRange(new object[] {
            "S7 300/400",
            "S7 200"});
            this.cbPlcType.Location = new System.Drawing.Point(126, 37);
            this.cbPlcType.Name = "cbPlcType";
            this.cbPlcType.Size = new System.Drawing.Size(84, 21);
            this.cbPlcType.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "SPS-Typ/PLC-Type:";
            // 
            // cbChannel
            // 
            this.cbChannel.FormattingEnabled = true;
            this.cbChannel.Items.AddRange(new object[] {
            "OP/HMI",
            "PG"});
            this.cbChannel.Location = new System.Drawing.Point(126, 64);
            this.cbChannel.Name = "cbChannel";
            this.cbChannel.Size = new System.Drawing.Size(84, 21);
            this.cbChannel.TabIndex = 53;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Kanal /Channel:";
            // 
            // btnRdReal
            // 
            this.btnRdReal.Enabled = false;
            this.btnRdReal.Location = new System.Drawing.Point(384, 173);
            this.btnRdReal.Name = "btnRdReal";
            this.btnRdReal.Size = new System.Drawing.Size(194, 24);
            this.btnRdReal.TabIndex = 55;
            this.btnRdReal.Text = "Rd&Real (real, 32 Bit)";
            this.btnRdReal.UseVisualStyleBackColor = true;
            this.btnRdReal.Click += new System.EventHandler(this.btnRdReal_Click);
            // 
            // btnRdDW
            // 
            this.btnRdDW.Enabled = false;
            this.btnRdDW.Location = new System.Drawing.Point(382, 143);
            this.btnRdDW.Name = "btnRdDW";
            this.btnRdDW.Size = new System.Drawing.Size(194, 24);
            this.btnRdDW.TabIndex = 56;
            this.btnRdDW.Text = "Rd&DW (dword, 32 Bit)";
            this.btnRdDW.UseVisualStyleBackColor = true;
            this.btnRdDW.Click += new System.EventHandler(this.btnRdDW_Click);
            // 
            // btnRdMulti
            // 
            this.btnRdMulti.Enabled = false;
            this.btnRdMulti.Location = new System.Drawing.Point(382, 203);
            this.btnRdMulti.Name = "btnRdMulti";
            this.btnRdMulti.Size = new System.Drawing.Size(194, 24);
            this.btnRdMulti.TabIndex = 57;
            this.btnRdMulti.Text = "Rd&Multi (mixed)";
            this.btnRdMulti.UseVisualStyleBackColor = true;
            this.btnRdMulti.Click += new System.EventHandler(this.btnRdMulti_Click);
            // 
            // ConnectStatus
            // 
            this.ConnectStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectStatus.Location = new System.Drawing.Point(12, 461);
            this.ConnectStatus.Name = "ConnectStatus";
            this.ConnectStatus.ReadOnly = true;
            this.ConnectStatus.Size = new System.Drawing.Size(564, 20);
            this.ConnectStatus.TabIndex = 59;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 445);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 13);
            this.label11.TabIndex = 58;
            this.label11.Text = "Connect-Status:";
            // 
            // StatusTimer
            // 
            this.StatusTimer.Interval = 2000;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(383, 32);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(194, 24);
            this.btnConnect.TabIndex = 60;
            this.btnConnect.Text = "&Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // KeepAliveInterval
            // 
            this.KeepAliveInterval.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.KeepAliveInterval.Location = new System.Drawing.Point(330, 65);
            this.KeepAliveInterval.MaxLength = 5;
            this.KeepAliveInterval.Name = "KeepAliveInterval";
            this.KeepAliveInterval.Size = new System.Drawing.Size(42, 20);
            this.KeepAliveInterval.TabIndex = 61;
            this.KeepAliveInterval.Text = "100";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(217, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 13);
            this.label12.TabIndex = 62;
            this.label12.Text = "Alive-Intervall >= 10ms:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // KeepAliveTime
            // 
            this.KeepAliveTime.AutoCompleteCustomSource.AddRange(new string[] {
            "1234567890"});
            this.KeepAliveTime.Location = new System.Drawing.Point(330, 95);
            this.KeepAliveTime.MaxLength = 5;
            this.KeepAliveTime.Name = "KeepAliveTime";
            this.KeepAliveTime.Size = new System.Drawing.Size(42, 20);
            this.KeepAliveTime.TabIndex = 63;
            this.KeepAliveTime.Text = "1000";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(231, 97);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 64;
            this.label13.Text = "Alive-Time>=100ms:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkUseKeepAlive
            // 
            this.checkUseKeepAlive.AutoSize = true;
            this.checkUseKeepAlive.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
            this.checkUseKeepAlive.Location = new System.Drawing.Point(245, 40);
            this.checkUseKeepAlive.Name = "checkUseKeepAlive";
            this.checkUseKeepAlive.Size = new System.Drawing.Size(99, 17);
            this.checkUseKeepAlive.TabIndex = 65;
            this.checkUseKeepAlive.Text = "Use Keep-Alive";
            this.checkUseKeepAlive.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkUseKeepAlive.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 487);
            this.Controls.Add(this.checkUseKeepAlive);
            this.Controls.Add(this.KeepAliveTime);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.KeepAliveInterval);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.ConnectStatus);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnRdMulti);
            this.Controls.Add(this.btnRdDW);
            this.Controls.Add(this.btnRdReal);
            this.Controls.Add(this.cbChannel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbPlcType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Slot);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Rack);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listData);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Logo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Count);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.DBNr);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbDataArea);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.btnRdW);
            this.Controls.Add(this.btnRdB);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.IPAddress);
            this.Controls.Add(this.btnHelp);
            this.helpProvider.SetShowHelp(this, true);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "IP-S7-LINK-Demo (C#)";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn dockDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataBindingsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cursorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fontDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightToLeftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contextMenuStripDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn foreColorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessibleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn causesValidationDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessibleDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessibleRoleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoScrollMinSizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backgroundImageLayoutDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn allowDropDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn backgroundImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn useWaitCursorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn anchorDataGridViewTextBoxColumn;
        private System.Windows.Forms.ColumnHeader colAddr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn visibleDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ListView listData;
        private System.Windows.Forms.ColumnHeader colDecVal;
        private System.Windows.Forms.ColumnHeader colHexVal;
        private System.Windows.Forms.ColumnHeader colAscVal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn paddingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn imeModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoScrollMarginDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox Count;
        private System.Windows.Forms.TextBox Start;
        private System.Windows.Forms.TextBox DBNr;
        private System.Windows.Forms.TextBox Status;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoSizeModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn windowStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn autoSizeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoValidateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn autoScrollDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn controlBoxDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn backColorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cancelButtonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acceptButtonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn formBorderStyleDataGridViewTextBoxColumn;
        private System.Windows.Forms.ComboBox cbDataArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnRdW;
        private System.Windows.Forms.Button btnRdB;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn helpButtonDataGridViewCheckBoxColumn;
        private System.Windows.Forms.TextBox IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn iconDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn showIconDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeGripStyleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn showInTaskbarDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn transparencyKeyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startPositionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn topMostDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rightToLeftLayoutDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn opacityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn keyPreviewDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maximumSizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isMdiContainerDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn minimizeBoxDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mainMenuStripDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn maximizeBoxDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn minimumSizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Rack;
        private System.Windows.Forms.TextBox Slot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbPlcType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbChannel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnRdReal;
        private System.Windows.Forms.Button btnRdDW;
        private System.Windows.Forms.Button btnRdMulti;
        private System.Windows.Forms.TextBox ConnectStatus;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Timer StatusTimer;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox KeepAliveInterval;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox KeepAliveTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkUseKeepAlive;

    }
}
