namespace Evletec.Configuradores.TT8750Pluss
{
    partial class Principal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            this._serialAparelho = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLer = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._tempoEmSleep = new System.Windows.Forms.ComboBox();
            this._tempoAteSleep = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._tempoCom = new System.Windows.Forms.ComboBox();
            this.grupoIP = new System.Windows.Forms.GroupBox();
            this._ServidorIpCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._porta2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._ip2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._porta5 = new System.Windows.Forms.TextBox();
            this._porta4 = new System.Windows.Forms.TextBox();
            this._porta3 = new System.Windows.Forms.TextBox();
            this._porta1 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._ip5 = new System.Windows.Forms.TextBox();
            this._ip4 = new System.Windows.Forms.TextBox();
            this._ip3 = new System.Windows.Forms.TextBox();
            this._ip1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this._apn = new System.Windows.Forms.TextBox();
            this._usuario = new System.Windows.Forms.TextBox();
            this._senha = new System.Windows.Forms.TextBox();
            this.btnFechaPorta = new System.Windows.Forms.Button();
            this.btnConfigurar = new System.Windows.Forms.Button();
            this.lblPorta = new System.Windows.Forms.Label();
            this.comboPortas = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._tempoExcessoVelocidade = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._velocidade = new System.Windows.Forms.TextBox();
            this._excesso_velocidade_ativar = new System.Windows.Forms.CheckBox();
            this._abasDebug = new System.Windows.Forms.TabControl();
            this._debugComandos = new System.Windows.Forms.TabPage();
            this.listadebug = new System.Windows.Forms.ListView();
            this.ContadorComandosPendentes = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this._debug_sensor2 = new System.Windows.Forms.CheckBox();
            this._debug_sensor1 = new System.Windows.Forms.CheckBox();
            this._debug_atuador3 = new System.Windows.Forms.CheckBox();
            this._debug_atuador1 = new System.Windows.Forms.CheckBox();
            this._debug_atuador2 = new System.Windows.Forms.CheckBox();
            this._btnAtuador1 = new System.Windows.Forms.Button();
            this._debug_ignicao = new System.Windows.Forms.CheckBox();
            this._debug_analogico2 = new System.Windows.Forms.Label();
            this._debug_analogico1 = new System.Windows.Forms.Label();
            this._debug_odometroP = new System.Windows.Forms.Label();
            this._debug_odometroT = new System.Windows.Forms.Label();
            this._debug_sequencia = new System.Windows.Forms.Label();
            this._orignEnt = new System.Windows.Forms.Label();
            this._cEER = new System.Windows.Forms.Label();
            this._origSide = new System.Windows.Forms.Label();
            this._defBy = new System.Windows.Forms.Label();
            this._cgEER = new System.Windows.Forms.Label();
            this._StatusGPRS = new System.Windows.Forms.Label();
            this._StatusGPRS2 = new System.Windows.Forms.Label();
            this._IpRastreador = new System.Windows.Forms.Label();
            this._debug_tensao = new System.Windows.Forms.Label();
            this._debug_voltagem = new System.Windows.Forms.Label();
            this._debug_proa = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this._debug_velocidade = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this._debug_longitude = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this._debug_latitude = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._debug_validade_gps = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this._debug_dtevento = new System.Windows.Forms.Label();
            this._debug_dtgps = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._debug_evento = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._isDebug = new System.Windows.Forms.CheckBox();
            this._jammer = new System.Windows.Forms.CheckBox();
            this._sensor1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._sensor2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnPadraoLanriMex = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._odometroGPS = new System.Windows.Forms.CheckBox();
            this._bateriaPrincipal = new System.Windows.Forms.CheckBox();
            this._bateriaInterna = new System.Windows.Forms.CheckBox();
            this._odometroParcial = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.abasPrincipal = new System.Windows.Forms.TabControl();
            this.tabConfigs = new System.Windows.Forms.TabPage();
            this.tabIO = new System.Windows.Forms.TabPage();
            this._sensorAnalogico2 = new System.Windows.Forms.CheckBox();
            this._sensorAnalogico1 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this._atuador3 = new System.Windows.Forms.ComboBox();
            this._atuador2 = new System.Windows.Forms.ComboBox();
            this._atuador1 = new System.Windows.Forms.ComboBox();
            this.tabExtras = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this._jammerTempo = new System.Windows.Forms.NumericUpDown();
            this._jammerC1 = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this._jammerSinal = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this._jammerBloqueio = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tabDebug = new System.Windows.Forms.TabPage();
            this.barraStatus = new System.Windows.Forms.StatusStrip();
            this._lblMensagemConfigurando = new System.Windows.Forms.ToolStripStatusLabel();
            this.balaoDica = new System.Windows.Forms.ToolTip(this.components);
            this.label40 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.grupoIP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this._abasDebug.SuspendLayout();
            this._debugComandos.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.abasPrincipal.SuspendLayout();
            this.tabConfigs.SuspendLayout();
            this.tabIO.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabExtras.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._jammerTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jammerC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jammerSinal)).BeginInit();
            this.tabDebug.SuspendLayout();
            this.barraStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // _serialAparelho
            // 
            this._serialAparelho.AutoSize = true;
            this._serialAparelho.Location = new System.Drawing.Point(461, 9);
            this._serialAparelho.Name = "_serialAparelho";
            this._serialAparelho.Size = new System.Drawing.Size(22, 13);
            this._serialAparelho.TabIndex = 30;
            this._serialAparelho.Text = "     ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(419, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Serial: ";
            // 
            // btnLer
            // 
            this.btnLer.Location = new System.Drawing.Point(207, 4);
            this.btnLer.Name = "btnLer";
            this.btnLer.Size = new System.Drawing.Size(53, 23);
            this.btnLer.TabIndex = 28;
            this.btnLer.Text = "Ler";
            this.btnLer.UseVisualStyleBackColor = true;
            this.btnLer.Click += new System.EventHandler(this.btnLer_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._tempoEmSleep);
            this.groupBox3.Controls.Add(this._tempoAteSleep);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this._tempoCom);
            this.groupBox3.Location = new System.Drawing.Point(6, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(256, 111);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tempos";
            // 
            // _tempoEmSleep
            // 
            this._tempoEmSleep.FormattingEnabled = true;
            this._tempoEmSleep.Location = new System.Drawing.Point(131, 86);
            this._tempoEmSleep.Name = "_tempoEmSleep";
            this._tempoEmSleep.Size = new System.Drawing.Size(111, 21);
            this._tempoEmSleep.TabIndex = 6;
            // 
            // _tempoAteSleep
            // 
            this._tempoAteSleep.FormattingEnabled = true;
            this._tempoAteSleep.Location = new System.Drawing.Point(132, 52);
            this._tempoAteSleep.Name = "_tempoAteSleep";
            this._tempoAteSleep.Size = new System.Drawing.Size(111, 21);
            this._tempoAteSleep.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 90);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Posição em Sleep:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Tempo de comunicação";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Tempo ate Sleep";
            // 
            // _tempoCom
            // 
            this._tempoCom.FormattingEnabled = true;
            this._tempoCom.Location = new System.Drawing.Point(132, 18);
            this._tempoCom.Name = "_tempoCom";
            this._tempoCom.Size = new System.Drawing.Size(111, 21);
            this._tempoCom.TabIndex = 4;
            // 
            // grupoIP
            // 
            this.grupoIP.Controls.Add(this._ServidorIpCombo);
            this.grupoIP.Controls.Add(this.label3);
            this.grupoIP.Controls.Add(this._porta2);
            this.grupoIP.Controls.Add(this.label4);
            this.grupoIP.Controls.Add(this._ip2);
            this.grupoIP.Controls.Add(this.label26);
            this.grupoIP.Controls.Add(this.label24);
            this.grupoIP.Controls.Add(this.label22);
            this.grupoIP.Controls.Add(this.label2);
            this.grupoIP.Controls.Add(this._porta5);
            this.grupoIP.Controls.Add(this._porta4);
            this.grupoIP.Controls.Add(this._porta3);
            this.grupoIP.Controls.Add(this._porta1);
            this.grupoIP.Controls.Add(this.label25);
            this.grupoIP.Controls.Add(this.label23);
            this.grupoIP.Controls.Add(this.label21);
            this.grupoIP.Controls.Add(this.label1);
            this.grupoIP.Controls.Add(this._ip5);
            this.grupoIP.Controls.Add(this._ip4);
            this.grupoIP.Controls.Add(this._ip3);
            this.grupoIP.Controls.Add(this._ip1);
            this.grupoIP.Location = new System.Drawing.Point(268, 6);
            this.grupoIP.Name = "grupoIP";
            this.grupoIP.Size = new System.Drawing.Size(256, 228);
            this.grupoIP.TabIndex = 26;
            this.grupoIP.TabStop = false;
            this.grupoIP.Text = "Comunicação";
            // 
            // _ServidorIpCombo
            // 
            this._ServidorIpCombo.FormattingEnabled = true;
            this._ServidorIpCombo.Location = new System.Drawing.Point(12, 27);
            this._ServidorIpCombo.Name = "_ServidorIpCombo";
            this._ServidorIpCombo.Size = new System.Drawing.Size(232, 21);
            this._ServidorIpCombo.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(183, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Porta 2";
            // 
            // _porta2
            // 
            this._porta2.Location = new System.Drawing.Point(183, 72);
            this._porta2.Name = "_porta2";
            this._porta2.Size = new System.Drawing.Size(61, 20);
            this._porta2.TabIndex = 10;
            this._porta2.Text = "6501";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "IP 2";
            // 
            // _ip2
            // 
            this._ip2.Location = new System.Drawing.Point(12, 72);
            this._ip2.Name = "_ip2";
            this._ip2.Size = new System.Drawing.Size(155, 20);
            this._ip2.TabIndex = 9;
            this._ip2.Text = "203.0.113.22";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(183, 183);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 16;
            this.label26.Text = "Porta 5";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(183, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 13);
            this.label24.TabIndex = 16;
            this.label24.Text = "Porta 4";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(183, 97);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "Porta 3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Porta 1";
            // 
            // _porta5
            // 
            this._porta5.Location = new System.Drawing.Point(183, 201);
            this._porta5.Name = "_porta5";
            this._porta5.Size = new System.Drawing.Size(61, 20);
            this._porta5.TabIndex = 8;
            this._porta5.Text = "6501";
            // 
            // _porta4
            // 
            this._porta4.Location = new System.Drawing.Point(183, 158);
            this._porta4.Name = "_porta4";
            this._porta4.Size = new System.Drawing.Size(61, 20);
            this._porta4.TabIndex = 8;
            this._porta4.Text = "6501";
            // 
            // _porta3
            // 
            this._porta3.Location = new System.Drawing.Point(183, 115);
            this._porta3.Name = "_porta3";
            this._porta3.Size = new System.Drawing.Size(61, 20);
            this._porta3.TabIndex = 8;
            this._porta3.Text = "6501";
            // 
            // _porta1
            // 
            this._porta1.Location = new System.Drawing.Point(183, 29);
            this._porta1.Name = "_porta1";
            this._porta1.Size = new System.Drawing.Size(61, 20);
            this._porta1.TabIndex = 8;
            this._porta1.Text = "6501";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 183);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "IP 5";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 140);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(26, 13);
            this.label23.TabIndex = 15;
            this.label23.Text = "IP 4";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 97);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "IP 3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "IP 1";
            // 
            // _ip5
            // 
            this._ip5.Location = new System.Drawing.Point(12, 201);
            this._ip5.Name = "_ip5";
            this._ip5.Size = new System.Drawing.Size(155, 20);
            this._ip5.TabIndex = 7;
            this._ip5.Text = "203.0.113.22";
            // 
            // _ip4
            // 
            this._ip4.Location = new System.Drawing.Point(12, 158);
            this._ip4.Name = "_ip4";
            this._ip4.Size = new System.Drawing.Size(155, 20);
            this._ip4.TabIndex = 7;
            this._ip4.Text = "203.0.113.22";
            // 
            // _ip3
            // 
            this._ip3.Location = new System.Drawing.Point(12, 115);
            this._ip3.Name = "_ip3";
            this._ip3.Size = new System.Drawing.Size(155, 20);
            this._ip3.TabIndex = 7;
            this._ip3.Text = "203.0.113.22";
            // 
            // _ip1
            // 
            this._ip1.Location = new System.Drawing.Point(12, 29);
            this._ip1.Name = "_ip1";
            this._ip1.Size = new System.Drawing.Size(155, 20);
            this._ip1.TabIndex = 7;
            this._ip1.Text = "203.0.113.22";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAPN);
            this.groupBox1.Controls.Add(this.lblSenha);
            this.groupBox1.Controls.Add(this.lblUsuario);
            this.groupBox1.Controls.Add(this._apn);
            this.groupBox1.Controls.Add(this._usuario);
            this.groupBox1.Controls.Add(this._senha);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 111);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chip";
            // 
            // lblAPN
            // 
            this.lblAPN.AutoSize = true;
            this.lblAPN.Location = new System.Drawing.Point(6, 25);
            this.lblAPN.Name = "lblAPN";
            this.lblAPN.Size = new System.Drawing.Size(32, 13);
            this.lblAPN.TabIndex = 2;
            this.lblAPN.Text = "APN:";
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(6, 79);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 3;
            this.lblSenha.Text = "Senha:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(6, 52);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(46, 13);
            this.lblUsuario.TabIndex = 4;
            this.lblUsuario.Text = "Usuario:";
            // 
            // _apn
            // 
            this._apn.Location = new System.Drawing.Point(60, 21);
            this._apn.Name = "_apn";
            this._apn.Size = new System.Drawing.Size(183, 20);
            this._apn.TabIndex = 1;
            this._apn.Text = "generica.claro.com.br";
            // 
            // _usuario
            // 
            this._usuario.Location = new System.Drawing.Point(60, 48);
            this._usuario.Name = "_usuario";
            this._usuario.Size = new System.Drawing.Size(183, 20);
            this._usuario.TabIndex = 2;
            this._usuario.Text = "claro";
            // 
            // _senha
            // 
            this._senha.Location = new System.Drawing.Point(60, 75);
            this._senha.Name = "_senha";
            this._senha.Size = new System.Drawing.Size(183, 20);
            this._senha.TabIndex = 3;
            this._senha.Text = "claro";
            // 
            // btnFechaPorta
            // 
            this.btnFechaPorta.Location = new System.Drawing.Point(112, 4);
            this.btnFechaPorta.Name = "btnFechaPorta";
            this.btnFechaPorta.Size = new System.Drawing.Size(89, 23);
            this.btnFechaPorta.TabIndex = 24;
            this.btnFechaPorta.Text = "Abrir Porta";
            this.btnFechaPorta.UseVisualStyleBackColor = true;
            this.btnFechaPorta.Click += new System.EventHandler(this.btnFechaPorta_Click);
            // 
            // btnConfigurar
            // 
            this.btnConfigurar.Location = new System.Drawing.Point(265, 4);
            this.btnConfigurar.Name = "btnConfigurar";
            this.btnConfigurar.Size = new System.Drawing.Size(53, 23);
            this.btnConfigurar.TabIndex = 22;
            this.btnConfigurar.Text = "Gravar";
            this.btnConfigurar.UseVisualStyleBackColor = true;
            this.btnConfigurar.Click += new System.EventHandler(this.btnConfigurar_Click);
            // 
            // lblPorta
            // 
            this.lblPorta.AutoSize = true;
            this.lblPorta.Location = new System.Drawing.Point(9, 9);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(35, 13);
            this.lblPorta.TabIndex = 21;
            this.lblPorta.Text = "Porta:";
            // 
            // comboPortas
            // 
            this.comboPortas.FormattingEnabled = true;
            this.comboPortas.Location = new System.Drawing.Point(45, 6);
            this.comboPortas.Name = "comboPortas";
            this.comboPortas.Size = new System.Drawing.Size(61, 21);
            this.comboPortas.TabIndex = 20;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._tempoExcessoVelocidade);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this._velocidade);
            this.groupBox2.Controls.Add(this._excesso_velocidade_ativar);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(256, 137);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Excesso de Velocidade";
            // 
            // _tempoExcessoVelocidade
            // 
            this._tempoExcessoVelocidade.FormattingEnabled = true;
            this._tempoExcessoVelocidade.Location = new System.Drawing.Point(74, 74);
            this._tempoExcessoVelocidade.Name = "_tempoExcessoVelocidade";
            this._tempoExcessoVelocidade.Size = new System.Drawing.Size(127, 21);
            this._tempoExcessoVelocidade.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Tempo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Velocidade";
            // 
            // _velocidade
            // 
            this._velocidade.Location = new System.Drawing.Point(74, 44);
            this._velocidade.Name = "_velocidade";
            this._velocidade.Size = new System.Drawing.Size(127, 20);
            this._velocidade.TabIndex = 1;
            this.balaoDica.SetToolTip(this._velocidade, "Velocidade em KM/H\nOBS: O rastreador trabalha com velocidade em nós, \nentão é feit" +
        "a uma conversão da unidade de medida\nde KM/H para Nós, o que pode gerar uma pequ" +
        "ena\nvariação do valor final esperado");
            // 
            // _excesso_velocidade_ativar
            // 
            this._excesso_velocidade_ativar.AutoSize = true;
            this._excesso_velocidade_ativar.Location = new System.Drawing.Point(15, 21);
            this._excesso_velocidade_ativar.Name = "_excesso_velocidade_ativar";
            this._excesso_velocidade_ativar.Size = new System.Drawing.Size(53, 17);
            this._excesso_velocidade_ativar.TabIndex = 0;
            this._excesso_velocidade_ativar.Text = "Ativar";
            this._excesso_velocidade_ativar.UseVisualStyleBackColor = true;
            // 
            // _abasDebug
            // 
            this._abasDebug.Controls.Add(this._debugComandos);
            this._abasDebug.Controls.Add(this.tabPage2);
            this._abasDebug.Location = new System.Drawing.Point(6, 6);
            this._abasDebug.Name = "_abasDebug";
            this._abasDebug.SelectedIndex = 0;
            this._abasDebug.Size = new System.Drawing.Size(640, 286);
            this._abasDebug.TabIndex = 1;
            // 
            // _debugComandos
            // 
            this._debugComandos.Controls.Add(this.listadebug);
            this._debugComandos.Controls.Add(this.ContadorComandosPendentes);
            this._debugComandos.Location = new System.Drawing.Point(4, 22);
            this._debugComandos.Name = "_debugComandos";
            this._debugComandos.Padding = new System.Windows.Forms.Padding(3);
            this._debugComandos.Size = new System.Drawing.Size(632, 260);
            this._debugComandos.TabIndex = 0;
            this._debugComandos.Text = "Debug Comandos";
            this._debugComandos.UseVisualStyleBackColor = true;
            // 
            // listadebug
            // 
            this.listadebug.Location = new System.Drawing.Point(3, 6);
            this.listadebug.Name = "listadebug";
            this.listadebug.Size = new System.Drawing.Size(623, 235);
            this.listadebug.TabIndex = 0;
            this.listadebug.UseCompatibleStateImageBehavior = false;
            this.listadebug.View = System.Windows.Forms.View.List;
            // 
            // ContadorComandosPendentes
            // 
            this.ContadorComandosPendentes.AutoSize = true;
            this.ContadorComandosPendentes.Location = new System.Drawing.Point(6, 244);
            this.ContadorComandosPendentes.Name = "ContadorComandosPendentes";
            this.ContadorComandosPendentes.Size = new System.Drawing.Size(41, 13);
            this.ContadorComandosPendentes.TabIndex = 40;
            this.ContadorComandosPendentes.Text = "label21";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this._debug_sensor2);
            this.tabPage2.Controls.Add(this._debug_sensor1);
            this.tabPage2.Controls.Add(this._debug_atuador3);
            this.tabPage2.Controls.Add(this._debug_atuador1);
            this.tabPage2.Controls.Add(this._debug_atuador2);
            this.tabPage2.Controls.Add(this._btnAtuador1);
            this.tabPage2.Controls.Add(this._debug_ignicao);
            this.tabPage2.Controls.Add(this._debug_analogico2);
            this.tabPage2.Controls.Add(this._debug_analogico1);
            this.tabPage2.Controls.Add(this._debug_odometroP);
            this.tabPage2.Controls.Add(this._debug_odometroT);
            this.tabPage2.Controls.Add(this._debug_sequencia);
            this.tabPage2.Controls.Add(this._orignEnt);
            this.tabPage2.Controls.Add(this._cEER);
            this.tabPage2.Controls.Add(this._origSide);
            this.tabPage2.Controls.Add(this._defBy);
            this.tabPage2.Controls.Add(this._cgEER);
            this.tabPage2.Controls.Add(this._StatusGPRS);
            this.tabPage2.Controls.Add(this._StatusGPRS2);
            this.tabPage2.Controls.Add(this._IpRastreador);
            this.tabPage2.Controls.Add(this._debug_tensao);
            this.tabPage2.Controls.Add(this._debug_voltagem);
            this.tabPage2.Controls.Add(this._debug_proa);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this._debug_velocidade);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this._debug_longitude);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this._debug_latitude);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this._debug_validade_gps);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this._debug_dtevento);
            this.tabPage2.Controls.Add(this._debug_dtgps);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this._debug_evento);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(632, 260);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Debug Rastreador";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // _debug_sensor2
            // 
            this._debug_sensor2.AutoSize = true;
            this._debug_sensor2.Enabled = false;
            this._debug_sensor2.Location = new System.Drawing.Point(390, 121);
            this._debug_sensor2.Name = "_debug_sensor2";
            this._debug_sensor2.Size = new System.Drawing.Size(68, 17);
            this._debug_sensor2.TabIndex = 3;
            this._debug_sensor2.Text = "Sensor 2";
            this._debug_sensor2.UseVisualStyleBackColor = true;
            // 
            // _debug_sensor1
            // 
            this._debug_sensor1.AutoSize = true;
            this._debug_sensor1.Enabled = false;
            this._debug_sensor1.Location = new System.Drawing.Point(390, 98);
            this._debug_sensor1.Name = "_debug_sensor1";
            this._debug_sensor1.Size = new System.Drawing.Size(68, 17);
            this._debug_sensor1.TabIndex = 3;
            this._debug_sensor1.Text = "Sensor 1";
            this._debug_sensor1.UseVisualStyleBackColor = true;
            // 
            // _debug_atuador3
            // 
            this._debug_atuador3.AutoSize = true;
            this._debug_atuador3.Enabled = false;
            this._debug_atuador3.Location = new System.Drawing.Point(390, 75);
            this._debug_atuador3.Name = "_debug_atuador3";
            this._debug_atuador3.Size = new System.Drawing.Size(72, 17);
            this._debug_atuador3.TabIndex = 3;
            this._debug_atuador3.Text = "Atuador 3";
            this._debug_atuador3.UseVisualStyleBackColor = true;
            // 
            // _debug_atuador1
            // 
            this._debug_atuador1.AutoSize = true;
            this._debug_atuador1.Enabled = false;
            this._debug_atuador1.Location = new System.Drawing.Point(390, 29);
            this._debug_atuador1.Name = "_debug_atuador1";
            this._debug_atuador1.Size = new System.Drawing.Size(122, 17);
            this._debug_atuador1.TabIndex = 3;
            this._debug_atuador1.Text = "Atuador 1 (Bloqueio)";
            this._debug_atuador1.UseVisualStyleBackColor = true;
            // 
            // _debug_atuador2
            // 
            this._debug_atuador2.AutoSize = true;
            this._debug_atuador2.Enabled = false;
            this._debug_atuador2.Location = new System.Drawing.Point(390, 52);
            this._debug_atuador2.Name = "_debug_atuador2";
            this._debug_atuador2.Size = new System.Drawing.Size(72, 17);
            this._debug_atuador2.TabIndex = 3;
            this._debug_atuador2.Text = "Atuador 2";
            this._debug_atuador2.UseVisualStyleBackColor = true;
            // 
            // _btnAtuador1
            // 
            this._btnAtuador1.Location = new System.Drawing.Point(551, 7);
            this._btnAtuador1.Name = "_btnAtuador1";
            this._btnAtuador1.Size = new System.Drawing.Size(75, 23);
            this._btnAtuador1.TabIndex = 38;
            this._btnAtuador1.Text = "Atuador 1";
            this._btnAtuador1.UseVisualStyleBackColor = true;
            this._btnAtuador1.Click += new System.EventHandler(this._btnAtuador1_Click);
            // 
            // _debug_ignicao
            // 
            this._debug_ignicao.AutoSize = true;
            this._debug_ignicao.Enabled = false;
            this._debug_ignicao.Location = new System.Drawing.Point(390, 6);
            this._debug_ignicao.Name = "_debug_ignicao";
            this._debug_ignicao.Size = new System.Drawing.Size(61, 17);
            this._debug_ignicao.TabIndex = 3;
            this._debug_ignicao.Text = "Ignição";
            this._debug_ignicao.UseVisualStyleBackColor = true;
            // 
            // _debug_analogico2
            // 
            this._debug_analogico2.AutoSize = true;
            this._debug_analogico2.Location = new System.Drawing.Point(195, 140);
            this._debug_analogico2.Name = "_debug_analogico2";
            this._debug_analogico2.Size = new System.Drawing.Size(51, 13);
            this._debug_analogico2.TabIndex = 1;
            this._debug_analogico2.Text = "EVENTO";
            // 
            // _debug_analogico1
            // 
            this._debug_analogico1.AutoSize = true;
            this._debug_analogico1.Location = new System.Drawing.Point(195, 121);
            this._debug_analogico1.Name = "_debug_analogico1";
            this._debug_analogico1.Size = new System.Drawing.Size(51, 13);
            this._debug_analogico1.TabIndex = 1;
            this._debug_analogico1.Text = "EVENTO";
            // 
            // _debug_odometroP
            // 
            this._debug_odometroP.AutoSize = true;
            this._debug_odometroP.Location = new System.Drawing.Point(261, 77);
            this._debug_odometroP.Name = "_debug_odometroP";
            this._debug_odometroP.Size = new System.Drawing.Size(51, 13);
            this._debug_odometroP.TabIndex = 1;
            this._debug_odometroP.Text = "EVENTO";
            // 
            // _debug_odometroT
            // 
            this._debug_odometroT.AutoSize = true;
            this._debug_odometroT.Location = new System.Drawing.Point(261, 55);
            this._debug_odometroT.Name = "_debug_odometroT";
            this._debug_odometroT.Size = new System.Drawing.Size(51, 13);
            this._debug_odometroT.TabIndex = 1;
            this._debug_odometroT.Text = "EVENTO";
            // 
            // _debug_sequencia
            // 
            this._debug_sequencia.AutoSize = true;
            this._debug_sequencia.Location = new System.Drawing.Point(261, 7);
            this._debug_sequencia.Name = "_debug_sequencia";
            this._debug_sequencia.Size = new System.Drawing.Size(51, 13);
            this._debug_sequencia.TabIndex = 1;
            this._debug_sequencia.Text = "EVENTO";
            // 
            // _orignEnt
            // 
            this._orignEnt.AutoSize = true;
            this._orignEnt.Location = new System.Drawing.Point(461, 174);
            this._orignEnt.Name = "_orignEnt";
            this._orignEnt.Size = new System.Drawing.Size(51, 13);
            this._orignEnt.TabIndex = 1;
            this._orignEnt.Text = "EVENTO";
            // 
            // _cEER
            // 
            this._cEER.AutoSize = true;
            this._cEER.Location = new System.Drawing.Point(461, 223);
            this._cEER.Name = "_cEER";
            this._cEER.Size = new System.Drawing.Size(51, 13);
            this._cEER.TabIndex = 1;
            this._cEER.Text = "EVENTO";
            // 
            // _origSide
            // 
            this._origSide.AutoSize = true;
            this._origSide.Location = new System.Drawing.Point(461, 199);
            this._origSide.Name = "_origSide";
            this._origSide.Size = new System.Drawing.Size(51, 13);
            this._origSide.TabIndex = 1;
            this._origSide.Text = "EVENTO";
            // 
            // _defBy
            // 
            this._defBy.AutoSize = true;
            this._defBy.Location = new System.Drawing.Point(461, 152);
            this._defBy.Name = "_defBy";
            this._defBy.Size = new System.Drawing.Size(51, 13);
            this._defBy.TabIndex = 1;
            this._defBy.Text = "EVENTO";
            // 
            // _cgEER
            // 
            this._cgEER.AutoSize = true;
            this._cgEER.Location = new System.Drawing.Point(276, 199);
            this._cgEER.Name = "_cgEER";
            this._cgEER.Size = new System.Drawing.Size(51, 13);
            this._cgEER.TabIndex = 1;
            this._cgEER.Text = "EVENTO";
            // 
            // _StatusGPRS
            // 
            this._StatusGPRS.AutoSize = true;
            this._StatusGPRS.Location = new System.Drawing.Point(6, 223);
            this._StatusGPRS.Name = "_StatusGPRS";
            this._StatusGPRS.Size = new System.Drawing.Size(51, 13);
            this._StatusGPRS.TabIndex = 1;
            this._StatusGPRS.Text = "EVENTO";
            // 
            // _StatusGPRS2
            // 
            this._StatusGPRS2.AutoSize = true;
            this._StatusGPRS2.Location = new System.Drawing.Point(6, 199);
            this._StatusGPRS2.Name = "_StatusGPRS2";
            this._StatusGPRS2.Size = new System.Drawing.Size(51, 13);
            this._StatusGPRS2.TabIndex = 1;
            this._StatusGPRS2.Text = "EVENTO";
            // 
            // _IpRastreador
            // 
            this._IpRastreador.AutoSize = true;
            this._IpRastreador.Location = new System.Drawing.Point(276, 174);
            this._IpRastreador.Name = "_IpRastreador";
            this._IpRastreador.Size = new System.Drawing.Size(51, 13);
            this._IpRastreador.TabIndex = 1;
            this._IpRastreador.Text = "EVENTO";
            // 
            // _debug_tensao
            // 
            this._debug_tensao.AutoSize = true;
            this._debug_tensao.Location = new System.Drawing.Point(261, 99);
            this._debug_tensao.Name = "_debug_tensao";
            this._debug_tensao.Size = new System.Drawing.Size(51, 13);
            this._debug_tensao.TabIndex = 1;
            this._debug_tensao.Text = "EVENTO";
            // 
            // _debug_voltagem
            // 
            this._debug_voltagem.AutoSize = true;
            this._debug_voltagem.Location = new System.Drawing.Point(261, 33);
            this._debug_voltagem.Name = "_debug_voltagem";
            this._debug_voltagem.Size = new System.Drawing.Size(51, 13);
            this._debug_voltagem.TabIndex = 1;
            this._debug_voltagem.Text = "EVENTO";
            // 
            // _debug_proa
            // 
            this._debug_proa.AutoSize = true;
            this._debug_proa.Location = new System.Drawing.Point(82, 174);
            this._debug_proa.Name = "_debug_proa";
            this._debug_proa.Size = new System.Drawing.Size(51, 13);
            this._debug_proa.TabIndex = 1;
            this._debug_proa.Text = "EVENTO";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(195, 77);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(66, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Odometro P:";
            // 
            // _debug_velocidade
            // 
            this._debug_velocidade.AutoSize = true;
            this._debug_velocidade.Location = new System.Drawing.Point(82, 152);
            this._debug_velocidade.Name = "_debug_velocidade";
            this._debug_velocidade.Size = new System.Drawing.Size(51, 13);
            this._debug_velocidade.TabIndex = 1;
            this._debug_velocidade.Text = "EVENTO";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(195, 55);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(66, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Odometro T:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(195, 174);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(75, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Rastreador IP:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(195, 7);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(61, 13);
            this.label37.TabIndex = 0;
            this.label37.Text = "Sequencia:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(195, 99);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Tensão:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(195, 33);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Bateria:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 174);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Proa:";
            // 
            // _debug_longitude
            // 
            this._debug_longitude.AutoSize = true;
            this._debug_longitude.Location = new System.Drawing.Point(82, 125);
            this._debug_longitude.Name = "_debug_longitude";
            this._debug_longitude.Size = new System.Drawing.Size(51, 13);
            this._debug_longitude.TabIndex = 1;
            this._debug_longitude.Text = "EVENTO";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 152);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Velocidade:";
            // 
            // _debug_latitude
            // 
            this._debug_latitude.AutoSize = true;
            this._debug_latitude.Location = new System.Drawing.Point(82, 101);
            this._debug_latitude.Name = "_debug_latitude";
            this._debug_latitude.Size = new System.Drawing.Size(51, 13);
            this._debug_latitude.TabIndex = 1;
            this._debug_latitude.Text = "EVENTO";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 125);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Longitude:";
            // 
            // _debug_validade_gps
            // 
            this._debug_validade_gps.AutoSize = true;
            this._debug_validade_gps.Location = new System.Drawing.Point(82, 79);
            this._debug_validade_gps.Name = "_debug_validade_gps";
            this._debug_validade_gps.Size = new System.Drawing.Size(51, 13);
            this._debug_validade_gps.TabIndex = 1;
            this._debug_validade_gps.Text = "EVENTO";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Latitude:";
            // 
            // _debug_dtevento
            // 
            this._debug_dtevento.AutoSize = true;
            this._debug_dtevento.Location = new System.Drawing.Point(82, 33);
            this._debug_dtevento.Name = "_debug_dtevento";
            this._debug_dtevento.Size = new System.Drawing.Size(51, 13);
            this._debug_dtevento.TabIndex = 1;
            this._debug_dtevento.Text = "EVENTO";
            // 
            // _debug_dtgps
            // 
            this._debug_dtgps.AutoSize = true;
            this._debug_dtgps.Location = new System.Drawing.Point(82, 56);
            this._debug_dtgps.Name = "_debug_dtgps";
            this._debug_dtgps.Size = new System.Drawing.Size(51, 13);
            this._debug_dtgps.TabIndex = 1;
            this._debug_dtgps.Text = "EVENTO";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Validade GPS:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 33);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 13);
            this.label33.TabIndex = 0;
            this.label33.Text = "Data Evento:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Data GPS:";
            // 
            // _debug_evento
            // 
            this._debug_evento.AutoSize = true;
            this._debug_evento.Location = new System.Drawing.Point(83, 7);
            this._debug_evento.Name = "_debug_evento";
            this._debug_evento.Size = new System.Drawing.Size(13, 13);
            this._debug_evento.TabIndex = 1;
            this._debug_evento.Text = "_";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Evento:";
            // 
            // _isDebug
            // 
            this._isDebug.AutoSize = true;
            this._isDebug.Enabled = false;
            this._isDebug.Location = new System.Drawing.Point(367, 19);
            this._isDebug.Name = "_isDebug";
            this._isDebug.Size = new System.Drawing.Size(88, 17);
            this._isDebug.TabIndex = 35;
            this._isDebug.Text = "Debug Mode";
            this._isDebug.UseVisualStyleBackColor = true;
            // 
            // _jammer
            // 
            this._jammer.AutoSize = true;
            this._jammer.Location = new System.Drawing.Point(9, 19);
            this._jammer.Name = "_jammer";
            this._jammer.Size = new System.Drawing.Size(109, 17);
            this._jammer.TabIndex = 32;
            this._jammer.Text = "Monitorar Jammer";
            this._jammer.UseVisualStyleBackColor = true;
            // 
            // _sensor1
            // 
            this._sensor1.FormattingEnabled = true;
            this._sensor1.Location = new System.Drawing.Point(63, 22);
            this._sensor1.Name = "_sensor1";
            this._sensor1.Size = new System.Drawing.Size(163, 21);
            this._sensor1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Sensor 1";
            // 
            // _sensor2
            // 
            this._sensor2.FormattingEnabled = true;
            this._sensor2.Location = new System.Drawing.Point(63, 52);
            this._sensor2.Name = "_sensor2";
            this._sensor2.Size = new System.Drawing.Size(163, 21);
            this._sensor2.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Sensor 2";
            // 
            // btnPadraoLanriMex
            // 
            this.btnPadraoLanriMex.Location = new System.Drawing.Point(324, 4);
            this.btnPadraoLanriMex.Name = "btnPadraoLanriMex";
            this.btnPadraoLanriMex.Size = new System.Drawing.Size(89, 23);
            this.btnPadraoLanriMex.TabIndex = 28;
            this.btnPadraoLanriMex.Text = "Padrão LanriMex";
            this.btnPadraoLanriMex.UseVisualStyleBackColor = true;
            this.btnPadraoLanriMex.Click += new System.EventHandler(this.btnPadraoLanriMex_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._odometroGPS);
            this.groupBox4.Controls.Add(this._bateriaPrincipal);
            this.groupBox4.Controls.Add(this._bateriaInterna);
            this.groupBox4.Controls.Add(this._isDebug);
            this.groupBox4.Controls.Add(this._odometroParcial);
            this.groupBox4.Location = new System.Drawing.Point(6, 149);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(461, 84);
            this.groupBox4.TabIndex = 36;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Adicionais";
            // 
            // _odometroGPS
            // 
            this._odometroGPS.AutoSize = true;
            this._odometroGPS.Location = new System.Drawing.Point(194, 19);
            this._odometroGPS.Name = "_odometroGPS";
            this._odometroGPS.Size = new System.Drawing.Size(141, 17);
            this._odometroGPS.TabIndex = 0;
            this._odometroGPS.Text = "Habilita Hodometro GPS";
            this.balaoDica.SetToolTip(this._odometroGPS, "Hodometro GPS não pode ter seu valor reiniciado");
            this._odometroGPS.UseVisualStyleBackColor = true;
            // 
            // _bateriaPrincipal
            // 
            this._bateriaPrincipal.AutoSize = true;
            this._bateriaPrincipal.Location = new System.Drawing.Point(6, 52);
            this._bateriaPrincipal.Name = "_bateriaPrincipal";
            this._bateriaPrincipal.Size = new System.Drawing.Size(177, 17);
            this._bateriaPrincipal.TabIndex = 32;
            this._bateriaPrincipal.Text = "Enviar Valor de Bateria Principal";
            this._bateriaPrincipal.UseVisualStyleBackColor = true;
            // 
            // _bateriaInterna
            // 
            this._bateriaInterna.AutoSize = true;
            this._bateriaInterna.Location = new System.Drawing.Point(6, 19);
            this._bateriaInterna.Name = "_bateriaInterna";
            this._bateriaInterna.Size = new System.Drawing.Size(170, 17);
            this._bateriaInterna.TabIndex = 32;
            this._bateriaInterna.Text = "Enviar Valor de Bateria Interna";
            this._bateriaInterna.UseVisualStyleBackColor = true;
            // 
            // _odometroParcial
            // 
            this._odometroParcial.AutoSize = true;
            this._odometroParcial.Location = new System.Drawing.Point(194, 52);
            this._odometroParcial.Name = "_odometroParcial";
            this._odometroParcial.Size = new System.Drawing.Size(154, 17);
            this._odometroParcial.TabIndex = 32;
            this._odometroParcial.Text = "Habilitar Hodometro Parcial";
            this.balaoDica.SetToolTip(this._odometroParcial, "Hodometro Parcial reinicia o valor sempre que a ignição é ligada");
            this._odometroParcial.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this._sensor1);
            this.groupBox5.Controls.Add(this._sensor2);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(6, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 111);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Entradas";
            // 
            // abasPrincipal
            // 
            this.abasPrincipal.Controls.Add(this.tabConfigs);
            this.abasPrincipal.Controls.Add(this.tabIO);
            this.abasPrincipal.Controls.Add(this.tabExtras);
            this.abasPrincipal.Controls.Add(this.tabDebug);
            this.abasPrincipal.Location = new System.Drawing.Point(12, 33);
            this.abasPrincipal.Name = "abasPrincipal";
            this.abasPrincipal.SelectedIndex = 0;
            this.abasPrincipal.Size = new System.Drawing.Size(660, 324);
            this.abasPrincipal.TabIndex = 41;
            // 
            // tabConfigs
            // 
            this.tabConfigs.Controls.Add(this.groupBox1);
            this.tabConfigs.Controls.Add(this.grupoIP);
            this.tabConfigs.Controls.Add(this.groupBox3);
            this.tabConfigs.Location = new System.Drawing.Point(4, 22);
            this.tabConfigs.Name = "tabConfigs";
            this.tabConfigs.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfigs.Size = new System.Drawing.Size(652, 298);
            this.tabConfigs.TabIndex = 0;
            this.tabConfigs.Text = "Transmissão";
            this.balaoDica.SetToolTip(this.tabConfigs, "Aba com as configurações de Tempo e APN");
            this.tabConfigs.UseVisualStyleBackColor = true;
            // 
            // tabIO
            // 
            this.tabIO.Controls.Add(this._sensorAnalogico2);
            this.tabIO.Controls.Add(this._sensorAnalogico1);
            this.tabIO.Controls.Add(this.groupBox6);
            this.tabIO.Controls.Add(this.groupBox5);
            this.tabIO.Location = new System.Drawing.Point(4, 22);
            this.tabIO.Name = "tabIO";
            this.tabIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabIO.Size = new System.Drawing.Size(652, 298);
            this.tabIO.TabIndex = 2;
            this.tabIO.Text = "Sensores e Atuadores";
            this.balaoDica.SetToolTip(this.tabIO, "Aba com as Configurações de Entradas e Saidas");
            this.tabIO.UseVisualStyleBackColor = true;
            // 
            // _sensorAnalogico2
            // 
            this._sensorAnalogico2.AutoSize = true;
            this._sensorAnalogico2.Location = new System.Drawing.Point(261, 125);
            this._sensorAnalogico2.Name = "_sensorAnalogico2";
            this._sensorAnalogico2.Size = new System.Drawing.Size(204, 17);
            this._sensorAnalogico2.TabIndex = 32;
            this._sensorAnalogico2.Text = "Habilitar Envio do Sensor Analogico 2";
            this._sensorAnalogico2.UseVisualStyleBackColor = true;
            // 
            // _sensorAnalogico1
            // 
            this._sensorAnalogico1.AutoSize = true;
            this._sensorAnalogico1.Location = new System.Drawing.Point(17, 125);
            this._sensorAnalogico1.Name = "_sensorAnalogico1";
            this._sensorAnalogico1.Size = new System.Drawing.Size(204, 17);
            this._sensorAnalogico1.TabIndex = 32;
            this._sensorAnalogico1.Text = "Habilitar Envio do Sensor Analogico 1";
            this._sensorAnalogico1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this._atuador3);
            this.groupBox6.Controls.Add(this._atuador2);
            this.groupBox6.Controls.Add(this._atuador1);
            this.groupBox6.Location = new System.Drawing.Point(252, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(231, 111);
            this.groupBox6.TabIndex = 38;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Saidas";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 82);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 13);
            this.label29.TabIndex = 23;
            this.label29.Text = "Atuador 3";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 55);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 23;
            this.label28.Text = "Atuador 2";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Atuador 1";
            // 
            // _atuador3
            // 
            this._atuador3.FormattingEnabled = true;
            this._atuador3.Location = new System.Drawing.Point(61, 79);
            this._atuador3.Name = "_atuador3";
            this._atuador3.Size = new System.Drawing.Size(157, 21);
            this._atuador3.TabIndex = 4;
            // 
            // _atuador2
            // 
            this._atuador2.FormattingEnabled = true;
            this._atuador2.Location = new System.Drawing.Point(61, 52);
            this._atuador2.Name = "_atuador2";
            this._atuador2.Size = new System.Drawing.Size(157, 21);
            this._atuador2.TabIndex = 4;
            // 
            // _atuador1
            // 
            this._atuador1.FormattingEnabled = true;
            this._atuador1.Location = new System.Drawing.Point(61, 22);
            this._atuador1.Name = "_atuador1";
            this._atuador1.Size = new System.Drawing.Size(157, 21);
            this._atuador1.TabIndex = 4;
            this.balaoDica.SetToolTip(this._atuador1, "Atuador Associado normalmente ao Bloqueio.\nDefinir como nivel baixo para um funci" +
        "onamento\ncorreto. Caso a função de detecção de jammer com\nbloqueio esteja ativ" +
        "a, é importante manter como nivel\nbaixo");
            // 
            // tabExtras
            // 
            this.tabExtras.Controls.Add(this.groupBox7);
            this.tabExtras.Controls.Add(this.groupBox2);
            this.tabExtras.Controls.Add(this.groupBox4);
            this.tabExtras.Location = new System.Drawing.Point(4, 22);
            this.tabExtras.Name = "tabExtras";
            this.tabExtras.Padding = new System.Windows.Forms.Padding(3);
            this.tabExtras.Size = new System.Drawing.Size(652, 298);
            this.tabExtras.TabIndex = 3;
            this.tabExtras.Text = "Adicionais";
            this.balaoDica.SetToolTip(this.tabExtras, "Aba contendo configurações adicionais do aparelho");
            this.tabExtras.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this._jammerTempo);
            this.groupBox7.Controls.Add(this._jammerC1);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this._jammerSinal);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this._jammerBloqueio);
            this.groupBox7.Controls.Add(this._jammer);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Location = new System.Drawing.Point(268, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(200, 137);
            this.groupBox7.TabIndex = 37;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Jammer";
            // 
            // _jammerTempo
            // 
            this._jammerTempo.Location = new System.Drawing.Point(119, 89);
            this._jammerTempo.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this._jammerTempo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._jammerTempo.Name = "_jammerTempo";
            this._jammerTempo.Size = new System.Drawing.Size(43, 20);
            this._jammerTempo.TabIndex = 33;
            this._jammerTempo.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // _jammerC1
            // 
            this._jammerC1.Location = new System.Drawing.Point(119, 63);
            this._jammerC1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this._jammerC1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._jammerC1.Name = "_jammerC1";
            this._jammerC1.Size = new System.Drawing.Size(43, 20);
            this._jammerC1.TabIndex = 33;
            this._jammerC1.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 93);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(105, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Tempo de Detecção";
            // 
            // _jammerSinal
            // 
            this._jammerSinal.Location = new System.Drawing.Point(119, 37);
            this._jammerSinal.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this._jammerSinal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._jammerSinal.Name = "_jammerSinal";
            this._jammerSinal.Size = new System.Drawing.Size(43, 20);
            this._jammerSinal.TabIndex = 33;
            this._jammerSinal.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 67);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Variação de C1";
            // 
            // _jammerBloqueio
            // 
            this._jammerBloqueio.AutoSize = true;
            this._jammerBloqueio.Location = new System.Drawing.Point(9, 114);
            this._jammerBloqueio.Name = "_jammerBloqueio";
            this._jammerBloqueio.Size = new System.Drawing.Size(127, 17);
            this._jammerBloqueio.TabIndex = 32;
            this._jammerBloqueio.Text = "Bloquear ao Detectar";
            this._jammerBloqueio.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 41);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Variação de Sinal";
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this._abasDebug);
            this.tabDebug.Location = new System.Drawing.Point(4, 22);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabDebug.Size = new System.Drawing.Size(652, 298);
            this.tabDebug.TabIndex = 1;
            this.tabDebug.Text = "Debug";
            this.balaoDica.SetToolTip(this.tabDebug, "Aba de Debug do Aparelho e atuação");
            this.tabDebug.UseVisualStyleBackColor = true;
            // 
            // barraStatus
            // 
            this.barraStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._lblMensagemConfigurando});
            this.barraStatus.Location = new System.Drawing.Point(0, 413);
            this.barraStatus.Name = "barraStatus";
            this.barraStatus.Size = new System.Drawing.Size(684, 22);
            this.barraStatus.TabIndex = 42;
            this.barraStatus.Text = "statusStrip1";
            // 
            // _lblMensagemConfigurando
            // 
            this._lblMensagemConfigurando.Name = "_lblMensagemConfigurando";
            this._lblMensagemConfigurando.Size = new System.Drawing.Size(118, 17);
            this._lblMensagemConfigurando.Text = "toolStripStatusLabel1";
            // 
            // balaoDica
            // 
            this.balaoDica.IsBalloon = true;
            this.balaoDica.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.balaoDica.ToolTipTitle = "SkyPatroll TT8750 Pluss";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(4, 367);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(37, 13);
            this.label40.TabIndex = 44;
            this.label40.Text = "String:";
            this.label40.Visible = false;
            this.label40.Click += new System.EventHandler(this.label40_Click);
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 435);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.barraStatus);
            this.Controls.Add(this.abasPrincipal);
            this.Controls.Add(this._serialAparelho);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnPadraoLanriMex);
            this.Controls.Add(this.btnLer);
            this.Controls.Add(this.btnFechaPorta);
            this.Controls.Add(this.btnConfigurar);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.comboPortas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Principal";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurador Skypatroll TT8750 Pluss";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Principal_FormClosed);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grupoIP.ResumeLayout(false);
            this.grupoIP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this._abasDebug.ResumeLayout(false);
            this._debugComandos.ResumeLayout(false);
            this._debugComandos.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.abasPrincipal.ResumeLayout(false);
            this.tabConfigs.ResumeLayout(false);
            this.tabIO.ResumeLayout(false);
            this.tabIO.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabExtras.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._jammerTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jammerC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jammerSinal)).EndInit();
            this.tabDebug.ResumeLayout(false);
            this.barraStatus.ResumeLayout(false);
            this.barraStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Label _serialAparelho;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Button btnLer;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.ComboBox _tempoAteSleep;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox _tempoCom;
        public System.Windows.Forms.GroupBox grupoIP;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox _porta2;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox _ip2;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox _porta1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox _ip1;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label lblAPN;
        public System.Windows.Forms.Label lblSenha;
        public System.Windows.Forms.Label lblUsuario;
        public System.Windows.Forms.TextBox _apn;
        public System.Windows.Forms.TextBox _usuario;
        public System.Windows.Forms.TextBox _senha;
        public System.Windows.Forms.Button btnFechaPorta;
        public System.Windows.Forms.Button btnConfigurar;
        public System.Windows.Forms.Label lblPorta;
        public System.Windows.Forms.ComboBox comboPortas;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _velocidade;
        private System.Windows.Forms.CheckBox _excesso_velocidade_ativar;
        private System.Windows.Forms.ListView listadebug;
        public System.Windows.Forms.ComboBox _tempoExcessoVelocidade;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox _jammer;
        public System.Windows.Forms.ComboBox _sensor1;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox _sensor2;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Button btnPadraoLanriMex;
        private System.Windows.Forms.CheckBox _isDebug;
        private System.Windows.Forms.TabControl _abasDebug;
        private System.Windows.Forms.TabPage _debugComandos;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label _debug_evento;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label _debug_dtgps;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label _debug_validade_gps;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label _debug_longitude;
        private System.Windows.Forms.Label _debug_latitude;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label _debug_proa;
        private System.Windows.Forms.Label _debug_velocidade;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label _debug_voltagem;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox _tempoEmSleep;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button _btnAtuador1;
        private System.Windows.Forms.CheckBox _debug_atuador2;
        private System.Windows.Forms.CheckBox _debug_ignicao;
        private System.Windows.Forms.Label ContadorComandosPendentes;
        private System.Windows.Forms.TabControl abasPrincipal;
        private System.Windows.Forms.TabPage tabConfigs;
        private System.Windows.Forms.TabPage tabDebug;
        private System.Windows.Forms.StatusStrip barraStatus;
        private System.Windows.Forms.ToolStripStatusLabel _lblMensagemConfigurando;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox _porta5;
        public System.Windows.Forms.TextBox _porta4;
        public System.Windows.Forms.TextBox _porta3;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox _ip5;
        public System.Windows.Forms.TextBox _ip4;
        public System.Windows.Forms.TextBox _ip3;
        private System.Windows.Forms.TabPage tabIO;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.ComboBox _atuador1;
        private System.Windows.Forms.ToolTip balaoDica;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.ComboBox _atuador3;
        public System.Windows.Forms.ComboBox _atuador2;
        private System.Windows.Forms.TabPage tabExtras;
        private System.Windows.Forms.CheckBox _sensorAnalogico2;
        private System.Windows.Forms.CheckBox _sensorAnalogico1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown _jammerTempo;
        private System.Windows.Forms.NumericUpDown _jammerC1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown _jammerSinal;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox _jammerBloqueio;
        private System.Windows.Forms.CheckBox _odometroParcial;
        private System.Windows.Forms.CheckBox _bateriaInterna;
        private System.Windows.Forms.CheckBox _bateriaPrincipal;
        private System.Windows.Forms.CheckBox _odometroGPS;
        private System.Windows.Forms.CheckBox _debug_sensor2;
        private System.Windows.Forms.CheckBox _debug_sensor1;
        private System.Windows.Forms.CheckBox _debug_atuador3;
        private System.Windows.Forms.CheckBox _debug_atuador1;
        private System.Windows.Forms.Label _debug_analogico2;
        private System.Windows.Forms.Label _debug_analogico1;
        private System.Windows.Forms.Label _debug_dtevento;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label _debug_odometroP;
        private System.Windows.Forms.Label _debug_odometroT;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label _debug_tensao;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label _debug_sequencia;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label _IpRastreador;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label _StatusGPRS;
        private System.Windows.Forms.Label _StatusGPRS2;
        private System.Windows.Forms.Label _cgEER;
        private System.Windows.Forms.Label _orignEnt;
        private System.Windows.Forms.Label _cEER;
        private System.Windows.Forms.Label _origSide;
        private System.Windows.Forms.Label _defBy;
        private System.Windows.Forms.ComboBox _ServidorIpCombo;
        public System.Windows.Forms.Label label40;
    }
}
