namespace TelvoLor
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdSenden = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lstEmpfaenger = new System.Windows.Forms.ListBox();
            this.txtBetreff = new System.Windows.Forms.TextBox();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.EineMailSendenTimer = new System.Windows.Forms.Timer(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtIntervall = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtBCC = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lstAnhang = new System.Windows.Forms.ListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtReplyTo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMeineFirmaOrganisation = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMeineEMail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMeinName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkVerschluesseln = new System.Windows.Forms.CheckBox();
            this.txtPasswort = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBenutzername = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtReplyTo2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMeineFirmaOrganisation2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMeineEMail2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMeinName2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkVerschluesseln2 = new System.Windows.Forms.CheckBox();
            this.txtPasswort2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBenutzername2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSMTPServer2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblUmgeleitet = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSenden
            // 
            this.cmdSenden.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSenden.Location = new System.Drawing.Point(647, 414);
            this.cmdSenden.Name = "cmdSenden";
            this.cmdSenden.Size = new System.Drawing.Size(115, 60);
            this.cmdSenden.TabIndex = 2;
            this.cmdSenden.Text = "Senden";
            this.cmdSenden.UseVisualStyleBackColor = true;
            this.cmdSenden.Click += new System.EventHandler(this.cmdSenden_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(463, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Empfänger:";
            // 
            // lstEmpfaenger
            // 
            this.lstEmpfaenger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstEmpfaenger.FormattingEnabled = true;
            this.lstEmpfaenger.HorizontalScrollbar = true;
            this.lstEmpfaenger.ItemHeight = 14;
            this.lstEmpfaenger.Location = new System.Drawing.Point(467, 44);
            this.lstEmpfaenger.Name = "lstEmpfaenger";
            this.lstEmpfaenger.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstEmpfaenger.Size = new System.Drawing.Size(295, 172);
            this.lstEmpfaenger.TabIndex = 10;
            this.lstEmpfaenger.TabStop = false;
            this.lstEmpfaenger.SelectedIndexChanged += new System.EventHandler(this.lstEmpfaenger_SelectedIndexChanged);
            this.lstEmpfaenger.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstEmpfaenger_KeyUp);
            // 
            // txtBetreff
            // 
            this.txtBetreff.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBetreff.Location = new System.Drawing.Point(74, 262);
            this.txtBetreff.Name = "txtBetreff";
            this.txtBetreff.Size = new System.Drawing.Size(688, 26);
            this.txtBetreff.TabIndex = 0;
            this.txtBetreff.TextChanged += new System.EventHandler(this.txtBetreff_TextChanged);
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(74, 295);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(683, 113);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // EineMailSendenTimer
            // 
            this.EineMailSendenTimer.Tick += new System.EventHandler(this.EineMailSendenTimer_Tick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 18);
            this.label5.TabIndex = 16;
            this.label5.Text = "&Text:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.Controls.Add(this.txtIntervall);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Location = new System.Drawing.Point(576, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(186, 34);
            this.panel3.TabIndex = 17;
            // 
            // txtIntervall
            // 
            this.txtIntervall.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIntervall.Location = new System.Drawing.Point(150, 6);
            this.txtIntervall.MaxLength = 2;
            this.txtIntervall.Name = "txtIntervall";
            this.txtIntervall.Size = new System.Drawing.Size(33, 22);
            this.txtIntervall.TabIndex = 9;
            this.txtIntervall.TabStop = false;
            this.txtIntervall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIntervall.TextChanged += new System.EventHandler(this.txtIntervall_TextChanged);
            this.txtIntervall.Leave += new System.EventHandler(this.txtIntervall_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(146, 14);
            this.label11.TabIndex = 6;
            this.label11.Text = "Intervall in Sekunden:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel4.Controls.Add(this.txtBCC);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new System.Drawing.Point(470, 222);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(292, 34);
            this.panel4.TabIndex = 18;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // txtBCC
            // 
            this.txtBCC.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBCC.Location = new System.Drawing.Point(72, 6);
            this.txtBCC.MaxLength = 0;
            this.txtBCC.Name = "txtBCC";
            this.txtBCC.Size = new System.Drawing.Size(212, 22);
            this.txtBCC.TabIndex = 9;
            this.txtBCC.TabStop = false;
            this.txtBCC.TextChanged += new System.EventHandler(this.txtBCC_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 14);
            this.label12.TabIndex = 6;
            this.label12.Text = "BCC an:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(7, 412);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 18);
            this.label13.TabIndex = 19;
            this.label13.Text = "&Anhang:";
            // 
            // lstAnhang
            // 
            this.lstAnhang.AllowDrop = true;
            this.lstAnhang.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAnhang.FormattingEnabled = true;
            this.lstAnhang.HorizontalScrollbar = true;
            this.lstAnhang.ItemHeight = 14;
            this.lstAnhang.Location = new System.Drawing.Point(73, 414);
            this.lstAnhang.Name = "lstAnhang";
            this.lstAnhang.Size = new System.Drawing.Size(568, 60);
            this.lstAnhang.TabIndex = 20;
            this.lstAnhang.TabStop = false;
            this.lstAnhang.SelectedIndexChanged += new System.EventHandler(this.lstAnhang_SelectedIndexChanged);
            this.lstAnhang.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstAnhang_DragDrop);
            this.lstAnhang.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstAnhang_DragEnter);
            this.lstAnhang.DoubleClick += new System.EventHandler(this.lstAnhang_DoubleClick);
            this.lstAnhang.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstAnhang_KeyUp);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 269);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 18);
            this.label15.TabIndex = 12;
            this.label15.Text = "&Betreff:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(7, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(457, 251);
            this.tabControl1.TabIndex = 21;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(449, 222);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "SMTP1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.Controls.Add(this.txtReplyTo);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtMeineFirmaOrganisation);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtMeineEMail);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtMeinName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(3, 101);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 115);
            this.panel2.TabIndex = 17;
            // 
            // txtReplyTo
            // 
            this.txtReplyTo.BackColor = System.Drawing.Color.White;
            this.txtReplyTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReplyTo.Location = new System.Drawing.Point(162, 89);
            this.txtReplyTo.Name = "txtReplyTo";
            this.txtReplyTo.Size = new System.Drawing.Size(271, 22);
            this.txtReplyTo.TabIndex = 25;
            this.txtReplyTo.TabStop = false;
            this.txtReplyTo.TextChanged += new System.EventHandler(this.txtReplyTo_TextChanged_1);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(11, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 14);
            this.label14.TabIndex = 24;
            this.label14.Text = "Rückantwort an:";
            // 
            // txtMeineFirmaOrganisation
            // 
            this.txtMeineFirmaOrganisation.BackColor = System.Drawing.Color.White;
            this.txtMeineFirmaOrganisation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeineFirmaOrganisation.Location = new System.Drawing.Point(162, 61);
            this.txtMeineFirmaOrganisation.Name = "txtMeineFirmaOrganisation";
            this.txtMeineFirmaOrganisation.Size = new System.Drawing.Size(271, 22);
            this.txtMeineFirmaOrganisation.TabIndex = 23;
            this.txtMeineFirmaOrganisation.TabStop = false;
            this.txtMeineFirmaOrganisation.TextChanged += new System.EventHandler(this.txtMeineFirmaOrganisation_TextChanged_2);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(11, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "Firma / Organisation:";
            // 
            // txtMeineEMail
            // 
            this.txtMeineEMail.BackColor = System.Drawing.Color.White;
            this.txtMeineEMail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeineEMail.Location = new System.Drawing.Point(162, 32);
            this.txtMeineEMail.Name = "txtMeineEMail";
            this.txtMeineEMail.Size = new System.Drawing.Size(271, 22);
            this.txtMeineEMail.TabIndex = 21;
            this.txtMeineEMail.TabStop = false;
            this.txtMeineEMail.TextChanged += new System.EventHandler(this.txtMeineEMail_TextChanged_2);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 14);
            this.label3.TabIndex = 20;
            this.label3.Text = "Meine E-Mail-Adresse:";
            // 
            // txtMeinName
            // 
            this.txtMeinName.BackColor = System.Drawing.Color.White;
            this.txtMeinName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeinName.Location = new System.Drawing.Point(162, 3);
            this.txtMeinName.Name = "txtMeinName";
            this.txtMeinName.Size = new System.Drawing.Size(271, 22);
            this.txtMeinName.TabIndex = 19;
            this.txtMeinName.TabStop = false;
            this.txtMeinName.TextChanged += new System.EventHandler(this.txtMeinName_TextChanged_2);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 14);
            this.label1.TabIndex = 18;
            this.label1.Text = "Mein Name:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.chkVerschluesseln);
            this.panel1.Controls.Add(this.txtPasswort);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtBenutzername);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtSMTPServer);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 91);
            this.panel1.TabIndex = 12;
            // 
            // chkVerschluesseln
            // 
            this.chkVerschluesseln.AutoSize = true;
            this.chkVerschluesseln.Location = new System.Drawing.Point(322, 60);
            this.chkVerschluesseln.Name = "chkVerschluesseln";
            this.chkVerschluesseln.Size = new System.Drawing.Size(111, 18);
            this.chkVerschluesseln.TabIndex = 9;
            this.chkVerschluesseln.TabStop = false;
            this.chkVerschluesseln.Text = "verschlüsseln";
            this.chkVerschluesseln.UseVisualStyleBackColor = true;
            this.chkVerschluesseln.CheckedChanged += new System.EventHandler(this.chkVerschluesseln_CheckedChanged_1);
            this.chkVerschluesseln.CheckStateChanged += new System.EventHandler(this.chkVerschluesseln_CheckStateChanged);
            // 
            // txtPasswort
            // 
            this.txtPasswort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswort.Location = new System.Drawing.Point(135, 58);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.PasswordChar = '*';
            this.txtPasswort.Size = new System.Drawing.Size(181, 22);
            this.txtPasswort.TabIndex = 8;
            this.txtPasswort.TabStop = false;
            this.txtPasswort.TextChanged += new System.EventHandler(this.txtPasswort_TextChanged_2);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(11, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "Passwort:";
            // 
            // txtBenutzername
            // 
            this.txtBenutzername.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBenutzername.Location = new System.Drawing.Point(135, 33);
            this.txtBenutzername.Name = "txtBenutzername";
            this.txtBenutzername.Size = new System.Drawing.Size(298, 22);
            this.txtBenutzername.TabIndex = 6;
            this.txtBenutzername.TabStop = false;
            this.txtBenutzername.TextChanged += new System.EventHandler(this.txtBenutzername_TextChanged_1);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(11, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "Benutzername:";
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTPServer.Location = new System.Drawing.Point(135, 8);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(298, 22);
            this.txtSMTPServer.TabIndex = 4;
            this.txtSMTPServer.TabStop = false;
            this.txtSMTPServer.TextChanged += new System.EventHandler(this.txtSMTPServer_TextChanged_1);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(11, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "SMTP-Server:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(449, 222);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "SMTP2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel5.Controls.Add(this.txtReplyTo2);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.txtMeineFirmaOrganisation2);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.txtMeineEMail2);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.txtMeinName2);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Location = new System.Drawing.Point(4, 101);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 115);
            this.panel5.TabIndex = 19;
            // 
            // txtReplyTo2
            // 
            this.txtReplyTo2.BackColor = System.Drawing.Color.White;
            this.txtReplyTo2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReplyTo2.Location = new System.Drawing.Point(162, 89);
            this.txtReplyTo2.Name = "txtReplyTo2";
            this.txtReplyTo2.Size = new System.Drawing.Size(271, 22);
            this.txtReplyTo2.TabIndex = 25;
            this.txtReplyTo2.TabStop = false;
            this.txtReplyTo2.TextChanged += new System.EventHandler(this.txtReplyTo2_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(11, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 14);
            this.label6.TabIndex = 24;
            this.label6.Text = "Rückantwort an:";
            // 
            // txtMeineFirmaOrganisation2
            // 
            this.txtMeineFirmaOrganisation2.BackColor = System.Drawing.Color.White;
            this.txtMeineFirmaOrganisation2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeineFirmaOrganisation2.Location = new System.Drawing.Point(162, 61);
            this.txtMeineFirmaOrganisation2.Name = "txtMeineFirmaOrganisation2";
            this.txtMeineFirmaOrganisation2.Size = new System.Drawing.Size(271, 22);
            this.txtMeineFirmaOrganisation2.TabIndex = 23;
            this.txtMeineFirmaOrganisation2.TabStop = false;
            this.txtMeineFirmaOrganisation2.TextChanged += new System.EventHandler(this.txtMeineFirmaOrganisation2_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(11, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 14);
            this.label10.TabIndex = 22;
            this.label10.Text = "Firma / Organisation:";
            // 
            // txtMeineEMail2
            // 
            this.txtMeineEMail2.BackColor = System.Drawing.Color.White;
            this.txtMeineEMail2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeineEMail2.Location = new System.Drawing.Point(162, 32);
            this.txtMeineEMail2.Name = "txtMeineEMail2";
            this.txtMeineEMail2.Size = new System.Drawing.Size(271, 22);
            this.txtMeineEMail2.TabIndex = 21;
            this.txtMeineEMail2.TabStop = false;
            this.txtMeineEMail2.TextChanged += new System.EventHandler(this.txtMeineEMail2_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(11, 35);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(146, 14);
            this.label16.TabIndex = 20;
            this.label16.Text = "Meine E-Mail-Adresse:";
            // 
            // txtMeinName2
            // 
            this.txtMeinName2.BackColor = System.Drawing.Color.White;
            this.txtMeinName2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeinName2.Location = new System.Drawing.Point(162, 3);
            this.txtMeinName2.Name = "txtMeinName2";
            this.txtMeinName2.Size = new System.Drawing.Size(271, 22);
            this.txtMeinName2.TabIndex = 19;
            this.txtMeinName2.TabStop = false;
            this.txtMeinName2.TextChanged += new System.EventHandler(this.txtMeinName2_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(11, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(81, 14);
            this.label17.TabIndex = 18;
            this.label17.Text = "Mein Name:";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel6.Controls.Add(this.chkVerschluesseln2);
            this.panel6.Controls.Add(this.txtPasswort2);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.txtBenutzername2);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.txtSMTPServer2);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel6.Location = new System.Drawing.Point(4, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(440, 91);
            this.panel6.TabIndex = 18;
            // 
            // chkVerschluesseln2
            // 
            this.chkVerschluesseln2.AutoSize = true;
            this.chkVerschluesseln2.Location = new System.Drawing.Point(322, 60);
            this.chkVerschluesseln2.Name = "chkVerschluesseln2";
            this.chkVerschluesseln2.Size = new System.Drawing.Size(111, 18);
            this.chkVerschluesseln2.TabIndex = 9;
            this.chkVerschluesseln2.TabStop = false;
            this.chkVerschluesseln2.Text = "verschlüsseln";
            this.chkVerschluesseln2.UseVisualStyleBackColor = true;
            this.chkVerschluesseln2.CheckedChanged += new System.EventHandler(this.chkVerschluesseln2_CheckedChanged);
            // 
            // txtPasswort2
            // 
            this.txtPasswort2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswort2.Location = new System.Drawing.Point(135, 58);
            this.txtPasswort2.Name = "txtPasswort2";
            this.txtPasswort2.PasswordChar = '*';
            this.txtPasswort2.Size = new System.Drawing.Size(181, 22);
            this.txtPasswort2.TabIndex = 8;
            this.txtPasswort2.TabStop = false;
            this.txtPasswort2.TextChanged += new System.EventHandler(this.txtPasswort2_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(11, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 14);
            this.label18.TabIndex = 7;
            this.label18.Text = "Passwort:";
            // 
            // txtBenutzername2
            // 
            this.txtBenutzername2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBenutzername2.Location = new System.Drawing.Point(135, 33);
            this.txtBenutzername2.Name = "txtBenutzername2";
            this.txtBenutzername2.Size = new System.Drawing.Size(298, 22);
            this.txtBenutzername2.TabIndex = 6;
            this.txtBenutzername2.TabStop = false;
            this.txtBenutzername2.TextChanged += new System.EventHandler(this.txtBenutzername2_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(11, 33);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 14);
            this.label19.TabIndex = 5;
            this.label19.Text = "Benutzername:";
            // 
            // txtSMTPServer2
            // 
            this.txtSMTPServer2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTPServer2.Location = new System.Drawing.Point(135, 8);
            this.txtSMTPServer2.Name = "txtSMTPServer2";
            this.txtSMTPServer2.Size = new System.Drawing.Size(298, 22);
            this.txtSMTPServer2.TabIndex = 4;
            this.txtSMTPServer2.TabStop = false;
            this.txtSMTPServer2.TextChanged += new System.EventHandler(this.txtSMTPServer2_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(11, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 14);
            this.label20.TabIndex = 3;
            this.label20.Text = "SMTP-Server:";
            // 
            // lblUmgeleitet
            // 
            this.lblUmgeleitet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblUmgeleitet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUmgeleitet.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUmgeleitet.Location = new System.Drawing.Point(148, 4);
            this.lblUmgeleitet.Name = "lblUmgeleitet";
            this.lblUmgeleitet.Size = new System.Drawing.Size(422, 23);
            this.lblUmgeleitet.TabIndex = 22;
            this.lblUmgeleitet.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 480);
            this.Controls.Add(this.lblUmgeleitet);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lstAnhang);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtBetreff);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lstEmpfaenger);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdSenden);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E-Mails versenden";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdSenden;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lstEmpfaenger;
        private System.Windows.Forms.TextBox txtBetreff;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Timer EineMailSendenTimer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtIntervall;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtBCC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox lstAnhang;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtReplyTo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMeineFirmaOrganisation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMeineEMail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMeinName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkVerschluesseln;
        private System.Windows.Forms.TextBox txtPasswort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtBenutzername;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSMTPServer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txtReplyTo2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMeineFirmaOrganisation2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMeineEMail2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMeinName2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox chkVerschluesseln2;
        private System.Windows.Forms.TextBox txtPasswort2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtBenutzername2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtSMTPServer2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblUmgeleitet;
    }
}
