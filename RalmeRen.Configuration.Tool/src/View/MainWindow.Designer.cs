using RalmeRen.Configuration.Tool.Resources;

namespace RalmeRen.Configuration.Tool.View
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.pictureBox_SpectraLogo = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_ConfigurationData = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_EndpointUrl = new System.Windows.Forms.TextBox();
            this.label_EndpointUrl = new System.Windows.Forms.Label();
            this.panel_EndpointError = new System.Windows.Forms.Panel();
            this.label_EndpointLearnMore = new System.Windows.Forms.Label();
            this.label_MissingOrInvalidEndpointUrl = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            this.label_BrokerName = new System.Windows.Forms.Label();
            this.button_Verify = new System.Windows.Forms.Button();
            this.panel_BucketError = new System.Windows.Forms.Panel();
            this.label_MissingBrokerName = new System.Windows.Forms.Label();
            this.textBox_BrokerName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label_Username = new System.Windows.Forms.Label();
            this.textBox_Username = new System.Windows.Forms.TextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.label_MissingPassword = new System.Windows.Forms.Label();
            this.label_MissingUsername = new System.Windows.Forms.Label();
            this.label_MissingOrInvalidPort = new System.Windows.Forms.Label();
            this.label_SpectraRioBrokerConfiguration = new System.Windows.Forms.Label();
            this.button_Advance = new System.Windows.Forms.Button();
            this.panel_Advance = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_Proxy = new System.Windows.Forms.TextBox();
            this.panel_ProxyError = new System.Windows.Forms.Panel();
            this.label_InvalidProxy = new System.Windows.Forms.Label();
            this.label_ProxyLearnMore = new System.Windows.Forms.Label();
            this.label_Proxy = new System.Windows.Forms.Label();
            this.label_SystemName = new System.Windows.Forms.Label();
            this.textBox_SystemName = new System.Windows.Forms.TextBox();
            this.label_MissingSystemName = new System.Windows.Forms.Label();
            this.label_pollingInterval = new System.Windows.Forms.Label();
            this.numericUpDown_pollingInterval = new System.Windows.Forms.NumericUpDown();
            this.label_VersionNumber = new System.Windows.Forms.Label();
            this.toolTip_Proxy = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_NumberOfThreads = new System.Windows.Forms.ToolTip(this.components);
            this.button_Licenses = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpectraLogo)).BeginInit();
            this.tableLayoutPanel_ConfigurationData.SuspendLayout();
            this.panel_EndpointError.SuspendLayout();
            this.panel_BucketError.SuspendLayout();
            this.panel_Advance.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_ProxyError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pollingInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_SpectraLogo
            // 
            this.pictureBox_SpectraLogo.Image = Properties.Resources.Logo_DeepStorage;
            this.pictureBox_SpectraLogo.Location = new System.Drawing.Point(10, 11);
            this.pictureBox_SpectraLogo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBox_SpectraLogo.Name = "pictureBox_SpectraLogo";
            this.pictureBox_SpectraLogo.Size = new System.Drawing.Size(225, 66);
            this.pictureBox_SpectraLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_SpectraLogo.TabIndex = 0;
            this.pictureBox_SpectraLogo.TabStop = false;
            // 
            // tableLayoutPanel_ConfigurationData
            // 
            this.tableLayoutPanel_ConfigurationData.ColumnCount = 2;
            this.tableLayoutPanel_ConfigurationData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel_ConfigurationData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 247F));
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.textBox_EndpointUrl, 1, 0);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_EndpointUrl, 0, 0);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.panel_EndpointError, 1, 1);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.button_Save, 1, 10);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_BrokerName, 0, 8);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.button_Verify, 0, 10);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.panel_BucketError, 1, 9);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.textBox_BrokerName, 1, 8);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_Password, 0, 6);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.textBox_Password, 1, 6);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_Username, 0, 4);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.textBox_Username, 1, 4);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_Port, 0, 2);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.textBox_Port, 1, 2);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_MissingPassword, 1, 7);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_MissingUsername, 1, 5);
            this.tableLayoutPanel_ConfigurationData.Controls.Add(this.label_MissingOrInvalidPort, 1, 3);
            this.tableLayoutPanel_ConfigurationData.Location = new System.Drawing.Point(281, 49);
            this.tableLayoutPanel_ConfigurationData.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel_ConfigurationData.Name = "tableLayoutPanel_ConfigurationData";
            this.tableLayoutPanel_ConfigurationData.RowCount = 11;
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_ConfigurationData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel_ConfigurationData.Size = new System.Drawing.Size(382, 289);
            this.tableLayoutPanel_ConfigurationData.TabIndex = 2;
            // 
            // textBox_EndpointUrl
            // 
            this.textBox_EndpointUrl.Location = new System.Drawing.Point(138, 2);
            this.textBox_EndpointUrl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_EndpointUrl.Name = "textBox_EndpointUrl";
            this.textBox_EndpointUrl.Size = new System.Drawing.Size(205, 20);
            this.textBox_EndpointUrl.TabIndex = 6;
            this.textBox_EndpointUrl.TextChanged += new System.EventHandler(this.TextBox_EndpointUrl_TextChanged);
            // 
            // label_EndpointUrl
            // 
            this.label_EndpointUrl.AutoSize = true;
            this.label_EndpointUrl.Location = new System.Drawing.Point(2, 0);
            this.label_EndpointUrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_EndpointUrl.Name = "label_EndpointUrl";
            this.label_EndpointUrl.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_EndpointUrl.Size = new System.Drawing.Size(85, 21);
            this.label_EndpointUrl.TabIndex = 0;
            this.label_EndpointUrl.Text = "Endpoint URL:";
            this.label_EndpointUrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_EndpointError
            // 
            this.panel_EndpointError.Controls.Add(this.label_EndpointLearnMore);
            this.panel_EndpointError.Controls.Add(this.label_MissingOrInvalidEndpointUrl);
            this.panel_EndpointError.Location = new System.Drawing.Point(138, 26);
            this.panel_EndpointError.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_EndpointError.Name = "panel_EndpointError";
            this.panel_EndpointError.Size = new System.Drawing.Size(206, 20);
            this.panel_EndpointError.TabIndex = 16;
            // 
            // label_EndpointLearnMore
            // 
            this.label_EndpointLearnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_EndpointLearnMore.AutoSize = true;
            this.label_EndpointLearnMore.BackColor = System.Drawing.SystemColors.Control;
            this.label_EndpointLearnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EndpointLearnMore.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_EndpointLearnMore.Location = new System.Drawing.Point(4, -2);
            this.label_EndpointLearnMore.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label_EndpointLearnMore.Name = "label_EndpointLearnMore";
            this.label_EndpointLearnMore.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.label_EndpointLearnMore.Size = new System.Drawing.Size(64, 21);
            this.label_EndpointLearnMore.TabIndex = 14;
            this.label_EndpointLearnMore.Text = "Learn more";
            this.label_EndpointLearnMore.Visible = false;
            this.label_EndpointLearnMore.Click += new System.EventHandler(this.Label_EndpointMoreInfo_Click);
            this.label_EndpointLearnMore.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.label_EndpointLearnMore.MouseHover += new System.EventHandler(this.Label_MouseHover);
            // 
            // label_MissingOrInvalidEndpointUrl
            // 
            this.label_MissingOrInvalidEndpointUrl.AutoSize = true;
            this.label_MissingOrInvalidEndpointUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MissingOrInvalidEndpointUrl.ForeColor = System.Drawing.Color.Red;
            this.label_MissingOrInvalidEndpointUrl.Location = new System.Drawing.Point(0, -5);
            this.label_MissingOrInvalidEndpointUrl.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label_MissingOrInvalidEndpointUrl.Name = "label_MissingOrInvalidEndpointUrl";
            this.label_MissingOrInvalidEndpointUrl.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.label_MissingOrInvalidEndpointUrl.Size = new System.Drawing.Size(4, 21);
            this.label_MissingOrInvalidEndpointUrl.TabIndex = 10;
            this.label_MissingOrInvalidEndpointUrl.Visible = false;
            // 
            // button_Save
            // 
            this.button_Save.Enabled = false;
            this.button_Save.Location = new System.Drawing.Point(138, 250);
            this.button_Save.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(57, 26);
            this.button_Save.TabIndex = 5;
            this.button_Save.Text = "Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.Button_Save_Click);
            // 
            // label_BrokerName
            // 
            this.label_BrokerName.AutoSize = true;
            this.label_BrokerName.Location = new System.Drawing.Point(2, 192);
            this.label_BrokerName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_BrokerName.Name = "label_BrokerName";
            this.label_BrokerName.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_BrokerName.Size = new System.Drawing.Size(80, 21);
            this.label_BrokerName.TabIndex = 3;
            this.label_BrokerName.Text = "Broker Name:";
            // 
            // button_Verify
            // 
            this.button_Verify.AutoSize = true;
            this.button_Verify.Location = new System.Drawing.Point(2, 250);
            this.button_Verify.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_Verify.Name = "button_Verify";
            this.button_Verify.Size = new System.Drawing.Size(58, 23);
            this.button_Verify.TabIndex = 4;
            this.button_Verify.Text = "Verify";
            this.button_Verify.UseVisualStyleBackColor = true;
            this.button_Verify.Click += new System.EventHandler(this.Button_Verify_Click);
            // 
            // panel_BucketError
            // 
            this.panel_BucketError.Controls.Add(this.label_MissingBrokerName);
            this.panel_BucketError.Location = new System.Drawing.Point(138, 218);
            this.panel_BucketError.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_BucketError.Name = "panel_BucketError";
            this.panel_BucketError.Size = new System.Drawing.Size(204, 20);
            this.panel_BucketError.TabIndex = 8;
            // 
            // label_MissingBrokerName
            // 
            this.label_MissingBrokerName.AutoSize = true;
            this.label_MissingBrokerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MissingBrokerName.ForeColor = System.Drawing.Color.Red;
            this.label_MissingBrokerName.Location = new System.Drawing.Point(2, -5);
            this.label_MissingBrokerName.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label_MissingBrokerName.Name = "label_MissingBrokerName";
            this.label_MissingBrokerName.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.label_MissingBrokerName.Size = new System.Drawing.Size(4, 21);
            this.label_MissingBrokerName.TabIndex = 13;
            this.label_MissingBrokerName.Visible = false;
            // 
            // textBox_BrokerName
            // 
            this.textBox_BrokerName.Location = new System.Drawing.Point(138, 194);
            this.textBox_BrokerName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_BrokerName.Name = "textBox_BrokerName";
            this.textBox_BrokerName.Size = new System.Drawing.Size(205, 20);
            this.textBox_BrokerName.TabIndex = 9;
            this.textBox_BrokerName.TextChanged += new System.EventHandler(this.TextBox_BrokerName_TextChanged);
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(2, 144);
            this.label_Password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_Password.Size = new System.Drawing.Size(64, 21);
            this.label_Password.TabIndex = 2;
            this.label_Password.Text = "Password:";
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(138, 146);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(205, 20);
            this.textBox_Password.TabIndex = 8;
            this.textBox_Password.UseSystemPasswordChar = true;
            this.textBox_Password.TextChanged += new System.EventHandler(this.TextBox_Password_TextChanged);
            // 
            // label_Username
            // 
            this.label_Username.AutoSize = true;
            this.label_Username.Location = new System.Drawing.Point(2, 96);
            this.label_Username.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Username.Name = "label_Username";
            this.label_Username.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_Username.Size = new System.Drawing.Size(66, 21);
            this.label_Username.TabIndex = 1;
            this.label_Username.Text = "Username:";
            // 
            // textBox_Username
            // 
            this.textBox_Username.Location = new System.Drawing.Point(138, 98);
            this.textBox_Username.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_Username.Name = "textBox_Username";
            this.textBox_Username.Size = new System.Drawing.Size(205, 20);
            this.textBox_Username.TabIndex = 7;
            this.textBox_Username.TextChanged += new System.EventHandler(this.TextBox_Username_TextChanged);
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(2, 48);
            this.label_Port.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Port.Name = "label_Port";
            this.label_Port.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_Port.Size = new System.Drawing.Size(37, 21);
            this.label_Port.TabIndex = 17;
            this.label_Port.Text = "Port:";
            // 
            // textBox_Port
            // 
            this.textBox_Port.Location = new System.Drawing.Point(138, 50);
            this.textBox_Port.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(206, 20);
            this.textBox_Port.TabIndex = 18;
            this.textBox_Port.TextChanged += new System.EventHandler(this.TextBox_Port_TextChanged);
            // 
            // label_MissingPassword
            // 
            this.label_MissingPassword.AutoSize = true;
            this.label_MissingPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MissingPassword.ForeColor = System.Drawing.Color.Red;
            this.label_MissingPassword.Location = new System.Drawing.Point(138, 168);
            this.label_MissingPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MissingPassword.Name = "label_MissingPassword";
            this.label_MissingPassword.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_MissingPassword.Size = new System.Drawing.Size(8, 21);
            this.label_MissingPassword.TabIndex = 12;
            this.label_MissingPassword.Visible = false;
            // 
            // label_MissingUsername
            // 
            this.label_MissingUsername.AutoSize = true;
            this.label_MissingUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MissingUsername.ForeColor = System.Drawing.Color.Red;
            this.label_MissingUsername.Location = new System.Drawing.Point(138, 120);
            this.label_MissingUsername.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MissingUsername.Name = "label_MissingUsername";
            this.label_MissingUsername.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_MissingUsername.Size = new System.Drawing.Size(8, 21);
            this.label_MissingUsername.TabIndex = 11;
            this.label_MissingUsername.Visible = false;
            // 
            // label_MissingOrInvalidPort
            // 
            this.label_MissingOrInvalidPort.AutoSize = true;
            this.label_MissingOrInvalidPort.ForeColor = System.Drawing.Color.Red;
            this.label_MissingOrInvalidPort.Location = new System.Drawing.Point(138, 72);
            this.label_MissingOrInvalidPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MissingOrInvalidPort.Name = "label_MissingOrInvalidPort";
            this.label_MissingOrInvalidPort.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_MissingOrInvalidPort.Size = new System.Drawing.Size(8, 21);
            this.label_MissingOrInvalidPort.TabIndex = 19;
            this.label_MissingOrInvalidPort.Visible = false;
            // 
            // label_SpectraRioBrokerConfiguration
            // 
            this.label_SpectraRioBrokerConfiguration.AutoSize = true;
            this.label_SpectraRioBrokerConfiguration.BackColor = System.Drawing.SystemColors.HotTrack;
            this.label_SpectraRioBrokerConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_SpectraRioBrokerConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SpectraRioBrokerConfiguration.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_SpectraRioBrokerConfiguration.Location = new System.Drawing.Point(286, 7);
            this.label_SpectraRioBrokerConfiguration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_SpectraRioBrokerConfiguration.Name = "label_SpectraRioBrokerConfiguration";
            this.label_SpectraRioBrokerConfiguration.Padding = new System.Windows.Forms.Padding(73, 0, 73, 0);
            this.label_SpectraRioBrokerConfiguration.Size = new System.Drawing.Size(413, 22);
            this.label_SpectraRioBrokerConfiguration.TabIndex = 3;
            this.label_SpectraRioBrokerConfiguration.Text = "SpectraRioBroker Configuration";
            // 
            // button_Advance
            // 
            this.button_Advance.Location = new System.Drawing.Point(284, 343);
            this.button_Advance.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_Advance.Name = "button_Advance";
            this.button_Advance.Size = new System.Drawing.Size(193, 24);
            this.button_Advance.TabIndex = 5;
            this.button_Advance.Text = "Show Advanced Configuration";
            this.button_Advance.UseVisualStyleBackColor = true;
            this.button_Advance.Click += new System.EventHandler(this.Button_Advance_Click);
            // 
            // panel_Advance
            // 
            this.panel_Advance.Controls.Add(this.tableLayoutPanel1);
            this.panel_Advance.Location = new System.Drawing.Point(281, 371);
            this.panel_Advance.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_Advance.Name = "panel_Advance";
            this.panel_Advance.Size = new System.Drawing.Size(387, 168);
            this.panel_Advance.TabIndex = 6;
            this.panel_Advance.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.41177F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.58823F));
            this.tableLayoutPanel1.Controls.Add(this.textBox_Proxy, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_ProxyError, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Proxy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_SystemName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_SystemName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_MissingSystemName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_pollingInterval, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_pollingInterval, 1, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 146);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBox_Proxy
            // 
            this.textBox_Proxy.Location = new System.Drawing.Point(152, 2);
            this.textBox_Proxy.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_Proxy.Name = "textBox_Proxy";
            this.textBox_Proxy.Size = new System.Drawing.Size(194, 20);
            this.textBox_Proxy.TabIndex = 2;
            this.textBox_Proxy.TextChanged += new System.EventHandler(this.TextBox_Proxy_TextChanged);
            // 
            // panel_ProxyError
            // 
            this.panel_ProxyError.Controls.Add(this.label_InvalidProxy);
            this.panel_ProxyError.Controls.Add(this.label_ProxyLearnMore);
            this.panel_ProxyError.Location = new System.Drawing.Point(152, 26);
            this.panel_ProxyError.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel_ProxyError.Name = "panel_ProxyError";
            this.panel_ProxyError.Size = new System.Drawing.Size(193, 20);
            this.panel_ProxyError.TabIndex = 8;
            // 
            // label_InvalidProxy
            // 
            this.label_InvalidProxy.AutoSize = true;
            this.label_InvalidProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_InvalidProxy.ForeColor = System.Drawing.Color.Red;
            this.label_InvalidProxy.Location = new System.Drawing.Point(2, -5);
            this.label_InvalidProxy.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.label_InvalidProxy.Name = "label_InvalidProxy";
            this.label_InvalidProxy.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.label_InvalidProxy.Size = new System.Drawing.Size(4, 21);
            this.label_InvalidProxy.TabIndex = 4;
            this.label_InvalidProxy.Visible = false;
            // 
            // label_ProxyLearnMore
            // 
            this.label_ProxyLearnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ProxyLearnMore.AutoSize = true;
            this.label_ProxyLearnMore.BackColor = System.Drawing.SystemColors.Control;
            this.label_ProxyLearnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ProxyLearnMore.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label_ProxyLearnMore.Location = new System.Drawing.Point(4, -5);
            this.label_ProxyLearnMore.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.label_ProxyLearnMore.Name = "label_ProxyLearnMore";
            this.label_ProxyLearnMore.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.label_ProxyLearnMore.Size = new System.Drawing.Size(64, 21);
            this.label_ProxyLearnMore.TabIndex = 5;
            this.label_ProxyLearnMore.Text = "Learn more";
            this.label_ProxyLearnMore.Visible = false;
            this.label_ProxyLearnMore.Click += new System.EventHandler(this.Label_ProxyMoreInfo_Click);
            this.label_ProxyLearnMore.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            this.label_ProxyLearnMore.MouseHover += new System.EventHandler(this.Label_MouseHover);
            // 
            // label_Proxy
            // 
            this.label_Proxy.AutoSize = true;
            this.label_Proxy.Location = new System.Drawing.Point(2, 0);
            this.label_Proxy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Proxy.Name = "label_Proxy";
            this.label_Proxy.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_Proxy.Size = new System.Drawing.Size(69, 21);
            this.label_Proxy.TabIndex = 0;
            this.label_Proxy.Text = "Proxy URL:";
            this.toolTip_Proxy.SetToolTip(this.label_Proxy, TooltipStrings.ProxyTooltip);
            // 
            // label_SystemName
            // 
            this.label_SystemName.AutoSize = true;
            this.label_SystemName.Location = new System.Drawing.Point(2, 48);
            this.label_SystemName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_SystemName.Name = "label_SystemName";
            this.label_SystemName.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_SystemName.Size = new System.Drawing.Size(83, 21);
            this.label_SystemName.TabIndex = 9;
            this.label_SystemName.Text = "System Name:";
            // 
            // textBox_SystemName
            // 
            this.textBox_SystemName.Location = new System.Drawing.Point(152, 50);
            this.textBox_SystemName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_SystemName.Name = "textBox_SystemName";
            this.textBox_SystemName.Size = new System.Drawing.Size(194, 20);
            this.textBox_SystemName.TabIndex = 10;
            this.textBox_SystemName.TextChanged += new System.EventHandler(this.TextBox_SystemName_TextChanged);
            // 
            // label_MissingSystemName
            // 
            this.label_MissingSystemName.AutoSize = true;
            this.label_MissingSystemName.ForeColor = System.Drawing.Color.Red;
            this.label_MissingSystemName.Location = new System.Drawing.Point(152, 72);
            this.label_MissingSystemName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_MissingSystemName.Name = "label_MissingSystemName";
            this.label_MissingSystemName.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_MissingSystemName.Size = new System.Drawing.Size(8, 21);
            this.label_MissingSystemName.TabIndex = 11;
            this.label_MissingSystemName.Visible = false;
            // 
            // label_pollingInterval
            // 
            this.label_pollingInterval.AutoSize = true;
            this.label_pollingInterval.Location = new System.Drawing.Point(2, 96);
            this.label_pollingInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_pollingInterval.Name = "label_pollingInterval";
            this.label_pollingInterval.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.label_pollingInterval.Size = new System.Drawing.Size(115, 21);
            this.label_pollingInterval.TabIndex = 12;
            this.label_pollingInterval.Text = "Polling Interval (Sec):";
            // 
            // numericUpDown_pollingInterval
            // 
            this.numericUpDown_pollingInterval.Location = new System.Drawing.Point(152, 98);
            this.numericUpDown_pollingInterval.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.numericUpDown_pollingInterval.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown_pollingInterval.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_pollingInterval.Name = "numericUpDown_pollingInterval";
            this.numericUpDown_pollingInterval.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_pollingInterval.TabIndex = 13;
            this.numericUpDown_pollingInterval.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown_pollingInterval.ValueChanged += new System.EventHandler(this.NumericUpDown_pollingInterval_ValueChanged);
            // 
            // label_VersionNumber
            // 
            this.label_VersionNumber.AutoSize = true;
            this.label_VersionNumber.Location = new System.Drawing.Point(16, 561);
            this.label_VersionNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_VersionNumber.Name = "label_VersionNumber";
            this.label_VersionNumber.Size = new System.Drawing.Size(31, 13);
            this.label_VersionNumber.TabIndex = 7;
            this.label_VersionNumber.Text = "0.0.0";
            // 
            // button_Licenses
            // 
            this.button_Licenses.AutoSize = true;
            this.button_Licenses.Location = new System.Drawing.Point(574, 557);
            this.button_Licenses.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_Licenses.Name = "button_Licenses";
            this.button_Licenses.Size = new System.Drawing.Size(59, 23);
            this.button_Licenses.TabIndex = 8;
            this.button_Licenses.Text = "Licenses";
            this.button_Licenses.UseVisualStyleBackColor = true;
            this.button_Licenses.Click += new System.EventHandler(this.button_LicenseAgreement_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 603);
            this.Controls.Add(this.button_Licenses);
            this.Controls.Add(this.label_VersionNumber);
            this.Controls.Add(this.panel_Advance);
            this.Controls.Add(this.button_Advance);
            this.Controls.Add(this.label_SpectraRioBrokerConfiguration);
            this.Controls.Add(this.tableLayoutPanel_ConfigurationData);
            this.Controls.Add(this.pictureBox_SpectraLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LorvaFen Avid Interplay Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SpectraLogo)).EndInit();
            this.tableLayoutPanel_ConfigurationData.ResumeLayout(false);
            this.tableLayoutPanel_ConfigurationData.PerformLayout();
            this.panel_EndpointError.ResumeLayout(false);
            this.panel_EndpointError.PerformLayout();
            this.panel_BucketError.ResumeLayout(false);
            this.panel_BucketError.PerformLayout();
            this.panel_Advance.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_ProxyError.ResumeLayout(false);
            this.panel_ProxyError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pollingInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_SpectraLogo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConfigurationData;
        private System.Windows.Forms.Label label_EndpointUrl;
        private System.Windows.Forms.Label label_Username;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_BrokerName;
        private System.Windows.Forms.Button button_Verify;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.TextBox textBox_EndpointUrl;
        private System.Windows.Forms.TextBox textBox_Username;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.TextBox textBox_BrokerName;
        private System.Windows.Forms.Label label_MissingOrInvalidEndpointUrl;
        private System.Windows.Forms.Label label_MissingUsername;
        private System.Windows.Forms.Label label_MissingPassword;
        private System.Windows.Forms.Label label_MissingBrokerName;
        private System.Windows.Forms.Label label_SpectraRioBrokerConfiguration;
        private System.Windows.Forms.Button button_Advance;
        private System.Windows.Forms.Panel panel_Advance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_Proxy;
        private System.Windows.Forms.Label label_VersionNumber;
        private System.Windows.Forms.ToolTip toolTip_Proxy;
        private System.Windows.Forms.ToolTip toolTip_NumberOfThreads;
        private System.Windows.Forms.Label label_EndpointLearnMore;
        private System.Windows.Forms.Panel panel_EndpointError;
        private System.Windows.Forms.Panel panel_BucketError;
        private System.Windows.Forms.Button button_Licenses;
        private System.Windows.Forms.TextBox textBox_Proxy;
        private System.Windows.Forms.Panel panel_ProxyError;
        private System.Windows.Forms.Label label_InvalidProxy;
        private System.Windows.Forms.Label label_ProxyLearnMore;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.Label label_MissingOrInvalidPort;
        private System.Windows.Forms.Label label_SystemName;
        private System.Windows.Forms.TextBox textBox_SystemName;
        private System.Windows.Forms.Label label_MissingSystemName;
        private System.Windows.Forms.Label label_pollingInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown_pollingInterval;
    }
}
