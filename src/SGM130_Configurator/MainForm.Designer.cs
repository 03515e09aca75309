namespace SGM130_Configurator
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows Forms

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.nudAddress = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTypeValue = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVersionValue = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabNet = new System.Windows.Forms.TabPage();
            this.lblNetBaud = new System.Windows.Forms.Label();
            this.cbNetBaud = new System.Windows.Forms.ComboBox();
            this.lblNetAddress = new System.Windows.Forms.Label();
            this.nudNetAddress = new System.Windows.Forms.NumericUpDown();
            this.lblStatusPorts = new System.Windows.Forms.Label();
            this.nudStatusPorts = new System.Windows.Forms.NumericUpDown();
            this.lblConCOM2 = new System.Windows.Forms.Label();
            this.nudConCOM2 = new System.Windows.Forms.NumericUpDown();
            this.lblIP = new System.Windows.Forms.Label();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.tbMask = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.tbGateway = new System.Windows.Forms.TextBox();
            this.lblHttp = new System.Windows.Forms.Label();
            this.nudHttp = new System.Windows.Forms.NumericUpDown();
            this.lblTcp = new System.Windows.Forms.Label();
            this.nudTcp = new System.Windows.Forms.NumericUpDown();
            this.lblUdp = new System.Windows.Forms.Label();
            this.nudUdp = new System.Windows.Forms.NumericUpDown();
            this.btnNetRead = new System.Windows.Forms.Button();
            this.btnNetWrite = new System.Windows.Forms.Button();
            this.tabChannels = new System.Windows.Forms.TabPage();
            this.lblRange = new System.Windows.Forms.Label();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.lblRangeTo = new System.Windows.Forms.Label();
            this.nudEnd = new System.Windows.Forms.NumericUpDown();
            this.chkSigned = new System.Windows.Forms.CheckBox();
            this.btnReadAll = new System.Windows.Forms.Button();
            this.chkPoll = new System.Windows.Forms.CheckBox();
            this.btnTok = new System.Windows.Forms.Button();
            this.lblTok = new System.Windows.Forms.Label();
            this.dgvChannels = new System.Windows.Forms.DataGridView();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerPoll = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabNet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNetAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConCOM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHttp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUdp)).BeginInit();
            this.tabChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 17);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Порт:";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(60, 13);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(130, 21);
            this.cbPort.TabIndex = 0;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(205, 17);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Text = "Скорость:";
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.Location = new System.Drawing.Point(275, 13);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(80, 21);
            this.cbBaud.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(370, 17);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Адрес:";
            // 
            // nudAddress
            // 
            this.nudAddress.Location = new System.Drawing.Point(420, 14);
            this.nudAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress.Name = "nudAddress";
            this.nudAddress.Size = new System.Drawing.Size(55, 20);
            this.nudAddress.TabIndex = 2;
            this.nudAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::SGM130_Configurator.Properties.Resources.ic_input_black_24dp;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(495, 8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(125, 32);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Подключить";
            this.btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Image = global::SGM130_Configurator.Properties.Resources.ic_discon;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Location = new System.Drawing.Point(630, 8);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(125, 32);
            this.btnDisconnect.TabIndex = 4;
            this.btnDisconnect.Text = "Отключить";
            this.btnDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 50);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Тип:";
            // 
            // lblTypeValue
            // 
            this.lblTypeValue.AutoSize = true;
            this.lblTypeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTypeValue.Location = new System.Drawing.Point(60, 50);
            this.lblTypeValue.Name = "lblTypeValue";
            this.lblTypeValue.Text = "—";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(205, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Прошивка:";
            // 
            // lblVersionValue
            // 
            this.lblVersionValue.AutoSize = true;
            this.lblVersionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVersionValue.Location = new System.Drawing.Point(275, 50);
            this.lblVersionValue.Name = "lblVersionValue";
            this.lblVersionValue.Text = "—";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabNet);
            this.tabControl.Controls.Add(this.tabChannels);
            this.tabControl.Location = new System.Drawing.Point(12, 76);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(860, 450);
            this.tabControl.TabIndex = 5;
            // 
            // tabNet
            // 
            this.tabNet.Controls.Add(this.lblNetBaud);
            this.tabNet.Controls.Add(this.cbNetBaud);
            this.tabNet.Controls.Add(this.lblNetAddress);
            this.tabNet.Controls.Add(this.nudNetAddress);
            this.tabNet.Controls.Add(this.lblStatusPorts);
            this.tabNet.Controls.Add(this.nudStatusPorts);
            this.tabNet.Controls.Add(this.lblConCOM2);
            this.tabNet.Controls.Add(this.nudConCOM2);
            this.tabNet.Controls.Add(this.lblIP);
            this.tabNet.Controls.Add(this.tbIP);
            this.tabNet.Controls.Add(this.lblMask);
            this.tabNet.Controls.Add(this.tbMask);
            this.tabNet.Controls.Add(this.lblGateway);
            this.tabNet.Controls.Add(this.tbGateway);
            this.tabNet.Controls.Add(this.lblHttp);
            this.tabNet.Controls.Add(this.nudHttp);
            this.tabNet.Controls.Add(this.lblTcp);
            this.tabNet.Controls.Add(this.nudTcp);
            this.tabNet.Controls.Add(this.lblUdp);
            this.tabNet.Controls.Add(this.nudUdp);
            this.tabNet.Controls.Add(this.btnNetRead);
            this.tabNet.Controls.Add(this.btnNetWrite);
            this.tabNet.Location = new System.Drawing.Point(4, 22);
            this.tabNet.Name = "tabNet";
            this.tabNet.Padding = new System.Windows.Forms.Padding(3);
            this.tabNet.Size = new System.Drawing.Size(852, 424);
            this.tabNet.TabIndex = 0;
            this.tabNet.Text = "Сеть";
            this.tabNet.UseVisualStyleBackColor = true;
            // 
            // lblNetBaud
            // 
            this.lblNetBaud.AutoSize = true;
            this.lblNetBaud.Location = new System.Drawing.Point(15, 20);
            this.lblNetBaud.Name = "lblNetBaud";
            this.lblNetBaud.Text = "Скорость обмена:";
            // 
            // cbNetBaud
            // 
            this.cbNetBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetBaud.Location = new System.Drawing.Point(160, 16);
            this.cbNetBaud.Name = "cbNetBaud";
            this.cbNetBaud.Size = new System.Drawing.Size(120, 21);
            this.cbNetBaud.TabIndex = 0;
            // 
            // lblNetAddress
            // 
            this.lblNetAddress.AutoSize = true;
            this.lblNetAddress.Location = new System.Drawing.Point(15, 50);
            this.lblNetAddress.Name = "lblNetAddress";
            this.lblNetAddress.Text = "Сетевой адрес:";
            // 
            // nudNetAddress
            // 
            this.nudNetAddress.Location = new System.Drawing.Point(160, 47);
            this.nudNetAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudNetAddress.Name = "nudNetAddress";
            this.nudNetAddress.Size = new System.Drawing.Size(120, 20);
            this.nudNetAddress.TabIndex = 1;
            // 
            // lblStatusPorts
            // 
            this.lblStatusPorts.AutoSize = true;
            this.lblStatusPorts.Location = new System.Drawing.Point(15, 80);
            this.lblStatusPorts.Name = "lblStatusPorts";
            this.lblStatusPorts.Text = "Состояние портов:";
            // 
            // nudStatusPorts
            // 
            this.nudStatusPorts.Location = new System.Drawing.Point(160, 77);
            this.nudStatusPorts.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudStatusPorts.Name = "nudStatusPorts";
            this.nudStatusPorts.Size = new System.Drawing.Size(120, 20);
            this.nudStatusPorts.TabIndex = 2;
            // 
            // lblConCOM2
            // 
            this.lblConCOM2.AutoSize = true;
            this.lblConCOM2.Location = new System.Drawing.Point(15, 110);
            this.lblConCOM2.Name = "lblConCOM2";
            this.lblConCOM2.Text = "Подключение COM2:";
            // 
            // nudConCOM2
            // 
            this.nudConCOM2.Location = new System.Drawing.Point(160, 107);
            this.nudConCOM2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudConCOM2.Name = "nudConCOM2";
            this.nudConCOM2.Size = new System.Drawing.Size(120, 20);
            this.nudConCOM2.TabIndex = 3;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(15, 140);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "IP-адрес:";
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(160, 137);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(120, 20);
            this.tbIP.TabIndex = 4;
            // 
            // lblMask
            // 
            this.lblMask.AutoSize = true;
            this.lblMask.Location = new System.Drawing.Point(15, 170);
            this.lblMask.Name = "lblMask";
            this.lblMask.Text = "Маска подсети:";
            // 
            // tbMask
            // 
            this.tbMask.Location = new System.Drawing.Point(160, 167);
            this.tbMask.Name = "tbMask";
            this.tbMask.Size = new System.Drawing.Size(120, 20);
            this.tbMask.TabIndex = 5;
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(15, 200);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "Шлюз:";
            // 
            // tbGateway
            // 
            this.tbGateway.Location = new System.Drawing.Point(160, 197);
            this.tbGateway.Name = "tbGateway";
            this.tbGateway.Size = new System.Drawing.Size(120, 20);
            this.tbGateway.TabIndex = 6;
            // 
            // lblHttp
            // 
            this.lblHttp.AutoSize = true;
            this.lblHttp.Location = new System.Drawing.Point(15, 230);
            this.lblHttp.Name = "lblHttp";
            this.lblHttp.Text = "HTTP-порт:";
            // 
            // nudHttp
            // 
            this.nudHttp.Location = new System.Drawing.Point(160, 227);
            this.nudHttp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudHttp.Name = "nudHttp";
            this.nudHttp.Size = new System.Drawing.Size(120, 20);
            this.nudHttp.TabIndex = 7;
            // 
            // lblTcp
            // 
            this.lblTcp.AutoSize = true;
            this.lblTcp.Location = new System.Drawing.Point(15, 260);
            this.lblTcp.Name = "lblTcp";
            this.lblTcp.Text = "TCP-порт:";
            // 
            // nudTcp
            // 
            this.nudTcp.Location = new System.Drawing.Point(160, 257);
            this.nudTcp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTcp.Name = "nudTcp";
            this.nudTcp.Size = new System.Drawing.Size(120, 20);
            this.nudTcp.TabIndex = 8;
            // 
            // lblUdp
            // 
            this.lblUdp.AutoSize = true;
            this.lblUdp.Location = new System.Drawing.Point(15, 290);
            this.lblUdp.Name = "lblUdp";
            this.lblUdp.Text = "UDP-порт:";
            // 
            // nudUdp
            // 
            this.nudUdp.Location = new System.Drawing.Point(160, 287);
            this.nudUdp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudUdp.Name = "nudUdp";
            this.nudUdp.Size = new System.Drawing.Size(120, 20);
            this.nudUdp.TabIndex = 9;
            // 
            // btnNetRead
            // 
            this.btnNetRead.Image = global::SGM130_Configurator.Properties.Resources.ic_unarchive_black_24dp;
            this.btnNetRead.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNetRead.Location = new System.Drawing.Point(15, 330);
            this.btnNetRead.Name = "btnNetRead";
            this.btnNetRead.Size = new System.Drawing.Size(125, 32);
            this.btnNetRead.TabIndex = 10;
            this.btnNetRead.Text = "Считать";
            this.btnNetRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNetRead.UseVisualStyleBackColor = true;
            this.btnNetRead.Click += new System.EventHandler(this.btnNetRead_Click);
            // 
            // btnNetWrite
            // 
            this.btnNetWrite.Image = global::SGM130_Configurator.Properties.Resources.ic_save_black_24dp;
            this.btnNetWrite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNetWrite.Location = new System.Drawing.Point(155, 330);
            this.btnNetWrite.Name = "btnNetWrite";
            this.btnNetWrite.Size = new System.Drawing.Size(125, 32);
            this.btnNetWrite.TabIndex = 11;
            this.btnNetWrite.Text = "Записать";
            this.btnNetWrite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNetWrite.UseVisualStyleBackColor = true;
            this.btnNetWrite.Click += new System.EventHandler(this.btnNetWrite_Click);
            // 
            // tabChannels
            // 
            this.tabChannels.Controls.Add(this.lblRange);
            this.tabChannels.Controls.Add(this.nudStart);
            this.tabChannels.Controls.Add(this.lblRangeTo);
            this.tabChannels.Controls.Add(this.nudEnd);
            this.tabChannels.Controls.Add(this.chkSigned);
            this.tabChannels.Controls.Add(this.btnReadAll);
            this.tabChannels.Controls.Add(this.chkPoll);
            this.tabChannels.Controls.Add(this.btnTok);
            this.tabChannels.Controls.Add(this.lblTok);
            this.tabChannels.Controls.Add(this.dgvChannels);
            this.tabChannels.Location = new System.Drawing.Point(4, 22);
            this.tabChannels.Name = "tabChannels";
            this.tabChannels.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannels.Size = new System.Drawing.Size(852, 424);
            this.tabChannels.TabIndex = 1;
            this.tabChannels.Text = "Каналы";
            this.tabChannels.UseVisualStyleBackColor = true;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(6, 15);
            this.lblRange.Name = "lblRange";
            this.lblRange.Text = "Каналы с";
            // 
            // nudStart
            // 
            this.nudStart.Location = new System.Drawing.Point(65, 12);
            this.nudStart.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(45, 20);
            this.nudStart.TabIndex = 0;
            this.nudStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStart.ValueChanged += new System.EventHandler(this.nudRange_ValueChanged);
            // 
            // lblRangeTo
            // 
            this.lblRangeTo.AutoSize = true;
            this.lblRangeTo.Location = new System.Drawing.Point(118, 15);
            this.lblRangeTo.Name = "lblRangeTo";
            this.lblRangeTo.Text = "по";
            // 
            // nudEnd
            // 
            this.nudEnd.Location = new System.Drawing.Point(140, 12);
            this.nudEnd.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nudEnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEnd.Name = "nudEnd";
            this.nudEnd.Size = new System.Drawing.Size(45, 20);
            this.nudEnd.TabIndex = 1;
            this.nudEnd.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudEnd.ValueChanged += new System.EventHandler(this.nudRange_ValueChanged);
            // 
            // chkSigned
            // 
            this.chkSigned.AutoSize = true;
            this.chkSigned.Location = new System.Drawing.Point(200, 13);
            this.chkSigned.Name = "chkSigned";
            this.chkSigned.TabIndex = 2;
            this.chkSigned.Text = "АЦП со знаком";
            this.chkSigned.UseVisualStyleBackColor = true;
            this.chkSigned.CheckedChanged += new System.EventHandler(this.chkSigned_CheckedChanged);
            // 
            // btnReadAll
            // 
            this.btnReadAll.Image = global::SGM130_Configurator.Properties.Resources.ic_unarchive_black_24dp;
            this.btnReadAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReadAll.Location = new System.Drawing.Point(330, 6);
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.Size = new System.Drawing.Size(125, 32);
            this.btnReadAll.TabIndex = 3;
            this.btnReadAll.Text = "Считать все";
            this.btnReadAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadAll.UseVisualStyleBackColor = true;
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // 
            // chkPoll
            // 
            this.chkPoll.AutoSize = true;
            this.chkPoll.Location = new System.Drawing.Point(470, 13);
            this.chkPoll.Name = "chkPoll";
            this.chkPoll.TabIndex = 4;
            this.chkPoll.Text = "Опрос";
            this.chkPoll.UseVisualStyleBackColor = true;
            this.chkPoll.CheckedChanged += new System.EventHandler(this.chkPoll_CheckedChanged);
            // 
            // btnTok
            // 
            this.btnTok.Location = new System.Drawing.Point(550, 6);
            this.btnTok.Name = "btnTok";
            this.btnTok.Size = new System.Drawing.Size(75, 32);
            this.btnTok.TabIndex = 5;
            this.btnTok.Text = "Ток";
            this.btnTok.UseVisualStyleBackColor = true;
            this.btnTok.Click += new System.EventHandler(this.btnTok_Click);
            // 
            // lblTok
            // 
            this.lblTok.AutoSize = true;
            this.lblTok.Location = new System.Drawing.Point(635, 15);
            this.lblTok.Name = "lblTok";
            // 
            // dgvChannels
            // 
            this.dgvChannels.AllowUserToAddRows = false;
            this.dgvChannels.AllowUserToDeleteRows = false;
            this.dgvChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvChannels.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvChannels.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChannel});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannels.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannels.Location = new System.Drawing.Point(6, 44);
            this.dgvChannels.Name = "dgvChannels";
            this.dgvChannels.RowHeadersVisible = false;
            this.dgvChannels.Size = new System.Drawing.Size(840, 374);
            this.dgvChannels.TabIndex = 6;
            this.dgvChannels.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannels_CellEndEdit);
            // 
            // colChannel
            // 
            this.colChannel.HeaderText = "Канал";
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            // 
            // timerPoll
            // 
            this.timerPoll.Interval = 1000;
            this.timerPoll.Tick += new System.EventHandler(this.timerPoll_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(884, 22);
            this.statusStrip.TabIndex = 6;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(869, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblBaud);
            this.Controls.Add(this.cbBaud);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.nudAddress);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblTypeValue);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionValue);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Конфигуратор СГМ130";
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabNet.ResumeLayout(false);
            this.tabNet.PerformLayout();
            this.tabChannels.ResumeLayout(false);
            this.tabChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNetAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConCOM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHttp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUdp)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Label lblBaud;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.NumericUpDown nudAddress;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblTypeValue;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionValue;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabNet;
        private System.Windows.Forms.Label lblNetBaud;
        private System.Windows.Forms.ComboBox cbNetBaud;
        private System.Windows.Forms.Label lblNetAddress;
        private System.Windows.Forms.NumericUpDown nudNetAddress;
        private System.Windows.Forms.Label lblStatusPorts;
        private System.Windows.Forms.NumericUpDown nudStatusPorts;
        private System.Windows.Forms.Label lblConCOM2;
        private System.Windows.Forms.NumericUpDown nudConCOM2;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label lblMask;
        private System.Windows.Forms.TextBox tbMask;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox tbGateway;
        private System.Windows.Forms.Label lblHttp;
        private System.Windows.Forms.NumericUpDown nudHttp;
        private System.Windows.Forms.Label lblTcp;
        private System.Windows.Forms.NumericUpDown nudTcp;
        private System.Windows.Forms.Label lblUdp;
        private System.Windows.Forms.NumericUpDown nudUdp;
        private System.Windows.Forms.Button btnNetRead;
        private System.Windows.Forms.Button btnNetWrite;
        private System.Windows.Forms.TabPage tabChannels;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.Label lblRangeTo;
        private System.Windows.Forms.NumericUpDown nudEnd;
        private System.Windows.Forms.CheckBox chkSigned;
        private System.Windows.Forms.Button btnReadAll;
        private System.Windows.Forms.CheckBox chkPoll;
        private System.Windows.Forms.Button btnTok;
        private System.Windows.Forms.Label lblTok;
        private System.Windows.Forms.DataGridView dgvChannels;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.Timer timerPoll;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    }
}
