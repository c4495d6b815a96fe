/*
 * Configures a GPS tracker attached to a serial port by exchanging AT command lines with it, and
 * shows the tracker's reports and network status. Commands are queued by DisparaComando in
 * comandosPendentes. EnviaComando writes the head of the queue from a worker after 750 ms, and the
 * head is removed only when si_DataReceived sees a reply line containing OK or RDY, which then
 * writes the next one. sp_DataReceived cuts the incoming bytes into whole lines and hands each to
 * si_DataReceived on the UI thread, which passes it to the query-reply parser, the event-table
 * parser and, for lines carrying the IMEI, the report parser, each filling form controls.
 * EnviaConfiguracoes turns the form into one long write sequence and sets configurando until the
 * closing device-ID reply arrives, while a background loop polls network status every five seconds
 * when the queue is idle. Nothing is written until btnFechaPorta_Click has opened the port.
 */
using Evletec.Libs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evletec.Configuradores.TT8750Pluss
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Lets SetText re-enter itself on the UI thread, and lets sp_DataReceived post each
        /// received line to si_DataReceived through BeginInvoke.
        /// </summary>
        public delegate void SetTextDeleg(string text);

        /// <summary>
        /// Lets SetDebugList re-enter itself on the UI thread through Invoke when it is called from
        /// a worker.
        /// </summary>
        public delegate void SetDebugListDeleg(string text);

        /// <summary>
        /// Lets SetContador re-enter itself on the UI thread. It takes no argument because the
        /// counter text is rebuilt from fields.
        /// </summary>
        public delegate void SetValueDeleg();

        /// <summary>
        /// Port names from SerialPort.GetPortNames at the last refresh. LendoPortas clears it on
        /// every call but refills it only while no port is open.
        /// </summary>
        List<string> listaPortasCOM;
        /// <summary>
        /// FIFO of outgoing commands, each already ending in Environment.NewLine. The first entry
        /// is the one being written or awaiting its reply, and it stays in place until an OK or RDY
        /// line removes it. The UI thread, the polling task and the sender worker all touch it, so
        /// every change locks the list itself. Duplicates are allowed, and removal always takes the
        /// first entry.
        /// </summary>
        List<string> comandosPendentes;
        List<string> comandosErro;

        /// <summary>
        /// Maps of label to seconds, bound to the time combos. The selected value becomes a counter
        /// limit in ConfiguraContador. TrataRetornoConsultas adds an entry when the device reports
        /// a time that is not in the map, so these maps grow at run time.
        /// </summary>
        Dictionary<string, int> temposComunicacao;
        Dictionary<string, int> temposAteSleep;
        Dictionary<string, int> temposExcessoVelocidade;
        Dictionary<string, int> temposEmSleep;
        /// <summary>
        /// Maps each sensor choice label to an EventosRastreador value. The value picks the branch
        /// in ConfigurarEntrada and is matched against the event ID that TrataRetornoConsultaEvento
        /// reads back.
        /// </summary>
        Dictionary<string, int> sensores;
        /// <summary>
        /// Maps each output level label to the number written as the level in
        /// ConfigurarNivelAtuador: 0 for the negative output, 1 for the positive.
        /// </summary>
        Dictionary<string, int> atuadores;

        /// <summary>
        /// Created on the first open attempt in btnFechaPorta_Click and reused after that. It is
        /// null until then.
        /// </summary>
        SerialPort porta;
        /// <summary>
        /// Copied from porta.IsOpen at the end of each open or close click. The polling loop and
        /// LendoPortas read this flag rather than the port.
        /// </summary>
        bool portasAbertas;
        /// <summary>
        /// True from the first $TTCNT: line until the line for counter index 32. While it is set,
        /// si_DataReceived passes every line to TrataRetornoConsultas, so counter lines without a
        /// colon are still parsed. SetContador shows it after the pending count.
        /// </summary>
        bool contadorLendo;
        /// <summary>
        /// Set by the $TTFNT: header line and cleared by the next line containing OK. While it is
        /// set, each line goes to TrataRetornoConsultaEvento.
        /// </summary>
        bool lendoEventos;
        /// <summary>
        /// Last known state of the output driven by $TTIOCO3. The replies $TTIOCO3:0,0 and
        /// $TTIOCO3:1,1 update it, and the actuator button flips it when it queues a change.
        /// </summary>
        bool atuador1;
        /// <summary>
        /// True from the moment EnviaComando schedules a write until an OK or RDY reply removes the
        /// queue head. While it is true, further EnviaComando calls start no second writer. Opening
        /// or closing the port resets it.
        /// </summary>
        bool enviando;
        /// <summary>
        /// Holds the bytes after the last line end of the previous read. They are put in front of
        /// the next read, so a line split across two DataReceived events is handled whole.
        /// </summary>
        string restoRecebido = string.Empty;

        /// <summary>
        /// Maps each server choice label to one host, or to several hosts joined by '/'.
        /// EnviaConfiguracoes spreads the value over the five server slots.
        /// </summary>
        Dictionary<string, string> servidoresCombo;

        /// <summary>
        /// Mask of optional report fields that TrataRetornoDebug uses to find each field's
        /// position. The start value holds until ConfiguraMascaraPosicao runs, either during a
        /// write or from the actuator button. Reading the mask back from the device changes the
        /// checkboxes but not this field.
        /// </summary>
        private int Mascara = 426905854;
        /// <summary>
        /// Device identity taken from the $TTDEVID: reply. Lines that contain it are treated as
        /// tracker reports. The whitespace test in si_DataReceived keeps that from happening before
        /// the identity is known.
        /// </summary>
        private string IMEI;
        /// <summary>
        /// True while a configuration write is queued. It pauses the polling loop. It is cleared,
        /// with a success message, when the $TTDEVID: reply arrives, and SolicitaConfiguracoes also
        /// clears it.
        /// </summary>
        private bool configurando;

        /// <summary>
        /// Sets the initial state, lists the ports, binds every combo to its map, starts the
        /// polling loop and hides the tabs. The fields start disabled, and the action buttons stay
        /// off until a port is opened.
        /// </summary>
        public Principal()
        {
            InitializeComponent();

            listaPortasCOM = new List<string>();

            comandosPendentes = new List<string>();
            comandosErro = new List<string>();

            portasAbertas = false;
            contadorLendo = false;
            lendoEventos = false;
            atuador1 = false;
            configurando = false;
            IMEI = string.Empty;

            LendoPortas();

            // An empty text clears the status label and, through SetDebugList, adds an empty entry
            // to the hidden command list.
            SetText(string.Empty);

            btnLer.Enabled = portasAbertas;
            btnConfigurar.Enabled = portasAbertas;
            btnPadraoLanriMex.Enabled = portasAbertas;
            _btnAtuador1.Visible = false;
            // Disables the edit fields, resets the server text boxes and clears the report labels,
            // the same reset that a port close performs.
            AlteraEdicaoCampos(false);

            // Values containing '/' hold several hosts. EnviaConfiguracoes repeats the first host
            // until there are five slots, and a value without '/' is used for all five.
            servidoresCombo = new Dictionary<string, string>() {
                {"Comunitario","203.0.113.10/203.0.113.11/203.0.113.12"},
                {"Cliente A / Cliente B","203.0.113.13/203.0.113.14"},
                {"Cliente C","203.0.113.15" },
                {"Cliente D / Cliente E","203.0.113.16" },
                {"Cliente F / Cliente G","203.0.113.17" },
                {"Cliente H","203.0.113.18" },
                {"Cliente I","203.0.113.19" },
                {"Cliente J","203.0.113.20" },
                {"Cliente K","203.0.113.21" }
            };

            // The placeholder maps to -1, which EnviaConfiguracoes sends as the counter limit if
            // it is left selected.
            temposComunicacao = new Dictionary<string, int>(){
                {"Valor nao atribuido",-1 },
                {"10 segundos",10 },
                {"20 segundos",20},
                {"30 segundos",30 },
                {"45 segundos",45 },
                {"1 minuto",60 },
                {"2 minutos",120 },
                {"3 minutos",180 },
                {"4 minutos",240 },
                {"5 minutos",300 },
                {"10 minutos",600 }
            };


            // Same shape as the communication times, with longer steps up to twelve hours. These
            // feed counter index 2, the time until sleep.
            temposAteSleep = new Dictionary<string, int>(){
                {"Valor nao atribuido",-1 },
                {"1 minuto",60 },
                {"2 minutos",120 },
                {"3 minutos",180 },
                {"4 minutos",240 },
                {"5 minutos",300 },
                {"10 minutos",600 },
                {"20 minutos",1200 },
                {"30 minutos",1800 },
                {"1 hora",3600 },
                {"2 horas",7200 },
                {"3 horas",10800 },
                {"4 horas",14400 },
                {"5 horas",18000 },
                {"10 horas",36000 },
                {"12 horas",43200 }
            };


            // The placeholder here maps to 1, not -1 as in the other time maps. Leaving it
            // selected therefore sends a one-second validation time to ConfiguraExcessoVelocidade.
            temposExcessoVelocidade = new Dictionary<string, int>(){
                {"Valor nao atribuido",1 },
                {"5  Segundos",5 },
                {"10 Segundos",10 },
                {"20 Segundos",20 },
                {"30 Segundos",30 },
                {"40 Segundos",40 },
                {"50 Segundos",50 },
                {"60 Segundos",60 },
            };

            // Feeds counter index 3, the position interval while asleep. TrataRetornoConsultas
            // matches index 3 replies against these values.
            temposEmSleep = new Dictionary<string, int>() {
                {"Valor nao atribuido",-1 },
                {"5 minutos",300 },
                {"10 minutos",600 },
                {"15 minutos",900 },
                {"30 minutos",1800 },
                {"1 hora",3600 },
                {"2 horas",7200 },
                {"3 horas",10800 },
                {"4 horas",14400 },
                {"5 horas",18000 },
                {"6 horas",21600 },
                {"12 horas",43200 }
            };

            // Only these ten event IDs can be chosen for an input, and ConfigurarEntrada has one
            // branch for each. The panic button is the only choice without a restore event.
            sensores = new Dictionary<string, int>() {
                {"Botão Panico",(int)EventosRastreador.BotaoPanico },
                {"Painel",(int)EventosRastreador.PainelViolacao },
                {"Sensor Configuravel 1",(int)EventosRastreador.SensorConfiguravel1Violacao },
                {"Sensor Configuravel 2",(int)EventosRastreador.SensorConfiguravel2Violacao },
                {"Sensor Configuravel 3",(int)EventosRastreador.SensorConfiguravel3Violacao },
                {"Sensor Configuravel 4",(int)EventosRastreador.SensorConfiguravel4Violacao },
                {"Sensor Configuravel 5",(int)EventosRastreador.SensorConfiguravel5Violacao },
                {"Sensor Configuravel 6",(int)EventosRastreador.SensorConfiguravel6Violacao },
                {"Sensor Configuravel 7",(int)EventosRastreador.SensorConfiguravel7Violacao },
                {"Sensor Configuravel 8",(int)EventosRastreador.SensorConfiguravel8Violacao },
            };

            // Levels 0 and 1 are also what TrataRetornoConsultaEvento reads back into the output
            // combos.
            atuadores = new Dictionary<string, int>() {
                {"Saida Negativo", 0},
                {"Saida Positivo", 1}
            };


            // Binding a Dictionary through a BindingSource makes each item a KeyValuePair, so Key
            // is shown and SelectedValue returns Value. TrataRetornoConsultas casts the items of
            // the time combos back to KeyValuePair<string, int>, which depends on this binding.
            _ServidorIpCombo.DataSource = new BindingSource(servidoresCombo, null);
            _ServidorIpCombo.DisplayMember = "Key";
            _ServidorIpCombo.ValueMember = "Value";

            _tempoCom.DataSource = new BindingSource(temposComunicacao, null);
            _tempoCom.DisplayMember = "Key";
            _tempoCom.ValueMember = "Value";

            _tempoAteSleep.DataSource = new BindingSource(temposAteSleep, null);
            _tempoAteSleep.DisplayMember = "Key";
            _tempoAteSleep.ValueMember = "Value";

            _tempoExcessoVelocidade.DataSource = new BindingSource(temposExcessoVelocidade, null);
            _tempoExcessoVelocidade.DisplayMember = "Key";
            _tempoExcessoVelocidade.ValueMember = "Value";

            // Each combo gets its own BindingSource over the shared map. Selecting in one
            // therefore does not move the other, as it would if both used the same BindingSource.
            _sensor1.DataSource = new BindingSource(sensores, null);
            _sensor1.DisplayMember = "Key";
            _sensor1.ValueMember = "Value";
            // Sets the default input choices. The preset button selects the same pair before it
            // writes.
            _sensor1.SelectedValue = (int)EventosRastreador.BotaoPanico;

            _sensor2.DataSource = new BindingSource(sensores, null);
            _sensor2.DisplayMember = "Key";
            _sensor2.ValueMember = "Value";
            _sensor2.SelectedValue = (int)EventosRastreador.SensorConfiguravel2Violacao;

            _tempoEmSleep.DataSource = new BindingSource(temposEmSleep, null);
            _tempoEmSleep.DisplayMember = "Key";
            _tempoEmSleep.ValueMember = "Value";

            _atuador1.DataSource = new BindingSource(atuadores, null);
            _atuador1.DisplayMember = "Key";
            _atuador1.ValueMember = "Value";

            _atuador2.DataSource = new BindingSource(atuadores, null);
            _atuador2.DisplayMember = "Key";
            _atuador2.ValueMember = "Value";

            _atuador3.DataSource = new BindingSource(atuadores, null);
            _atuador3.DisplayMember = "Key";
            _atuador3.ValueMember = "Value";


            // Appends the entry assembly's version to the title as major.minor.build.revision
            // after " Ver. ".
            var version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            string versionString = String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            Text += string.Format(" Ver. {0}", versionString);

            // This background loop runs for the life of the form and wakes every 5 seconds. While
            // the port is open, no configuration is being written and no command awaits its reply,
            // it queues the network and status queries and starts the sender. Skipping it while
            // configurando is set keeps these queries from interleaving with the configuration
            // commands, and skipping it while the queue is not empty keeps a stalled queue from
            // growing.
            Task.Factory.StartNew(async () =>
            {
                while (true)
                {
                    if (portasAbertas && !configurando && comandosPendentes.Count == 0)
                    {
                        // Each query is appended to the queue in this order. The replies reach
                        // TrataRetornoConsultas and fill the registration, address and call-error
                        // labels on the debug tab.
                        DisparaComando("AT+CREG?");
                        DisparaComando("AT+CGREG?");
                        DisparaComando("AT$TTNETIP?");
                        DisparaComando("at$ttlocgsm=1");
                        DisparaComando("AT+CEER");

                        // Starts the writer for the first query. The rest follow one by one as OK
                        // replies arrive.
                        EnviaComando();
                    }
                    // The wait runs on every pass, whether or not queries were queued, so the
                    // conditions are checked every five seconds.
                    await Task.Delay(5000);
                }
            });

            // The tabs appear only once a port opens. The command list stays hidden.
            abasPrincipal.Visible = false;
            listadebug.Visible = false;

            // The command-list page is retitled and then removed from the debug tab control,
            // leaving only the tracker report page. SetDebugList still adds entries to its list.
            _debugComandos.Text = "RenriTro";
            _abasDebug.TabPages.RemoveAt(0);
        }

        /// <summary>
        /// Refills the port combo from SerialPort.GetPortNames and selects the first name. While a
        /// port is open it only clears listaPortasCOM and leaves the combo as it is. If no ports
        /// are found, nothing is selected, and trying to open shows a message.
        /// </summary>
        private void LendoPortas()
        {
            listaPortasCOM.Clear();

            if (!portasAbertas)
            {
                comboPortas.Items.Clear();

                listaPortasCOM.AddRange(SerialPort.GetPortNames().ToList());

                foreach (var porta in listaPortasCOM)
                {
                    comboPortas.Items.Add(porta);
                }

                if (comboPortas.Items.Count > 0)
                {
                    comboPortas.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread for each DataReceived event raised by porta.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadExisting returns whatever is buffered, which may end in the middle of a
                // line.
                string received = restoRecebido + ((SerialPort)sender).ReadExisting();
                // A line is handled only once its end has arrived. What follows the last line end
                // is kept and put before the next read.
                restoRecebido = received.Substring(received.LastIndexOfAny(new char[] { '\r', '\n' }) + 1);
                // For example, with nothing carried and a read of "OK\r\nAT$T", the last line end
                // is at index 3, so "AT$T" is kept and "OK" is handled here. If the read has no
                // line end at all, LastIndexOfAny gives -1, the whole buffer is kept and nothing
                // is handled.
                received = received.Substring(0, received.Length - restoRecebido.Length).Trim();
                if (received.Length > 0 && !string.IsNullOrWhiteSpace(received.Trim()))
                {
                    // Splitting on both characters leaves an empty item inside each \r\n pair. The
                    // test below skips those.
                    string[] linhas = received.Split(new char[] { '\r', '\n' });
                    foreach (var linha in linhas)
                    {
                        if (linha.Length > 0 && !string.IsNullOrWhiteSpace(linha.Trim()))
                        {
                            // DataReceived runs on a thread-pool thread, so each non-empty line is
                            // handed to the UI thread with BeginInvoke. ReadExisting can return
                            // several lines at once.
                            this.BeginInvoke(new SetTextDeleg(si_DataReceived), new object[] { linha });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as BeginInvoke on a form whose handle is gone, is logged, and
                // the lines of this read are not handled.
                Logs.GravaExcessao(ex, "");
            }
        }

        /// <summary>
        /// Runs on the UI thread once per line, in arrival order. A line may reach several
        /// handlers: the query parser, the event parser, the report parser and the queue advance
        /// are tested one after another. The order matters. A $TTFNT: line first sets lendoEventos
        /// in TrataRetornoConsultas and is then passed to TrataRetornoConsultaEvento by the next
        /// test. An OK line both ends the event listing and completes the command at the head of
        /// the queue.
        /// </summary>
        private void si_DataReceived(string data)
        {
            // A colon marks a reply with a prefix. While contadorLendo is set, lines without a
            // colon also go in as counter lines.
            if (data.Contains(":") || contadorLendo)
            {
                TrataRetornoConsultas(data);
            }

            if (lendoEventos)
            {
                TrataRetornoConsultaEvento(data);
            }

            // The OK after an event listing ends it, so later lines are no longer checked against
            // the event patterns.
            if (lendoEventos && data.Contains("OK"))
            {
                lendoEventos = false;
            }

            // The report parser itself skips the device-ID reply, which also contains the IMEI.
            if (!string.IsNullOrWhiteSpace(IMEI) && data.Contains(IMEI))
            {
                TrataRetornoDebug(data);
            }

            // Matching is by substring, so any line containing OK or RDY counts as the reply to
            // the head command.
            if (data.Contains("OK") || data.Contains("RDY"))
            {
                lock (comandosPendentes)
                {
                    if (comandosPendentes.Count > 0)
                    {
                        // Removing the head and clearing enviando before calling EnviaComando is
                        // what lets the next command be written. If the queue is already empty,
                        // nothing is removed and enviando is left as it is.
                        comandosPendentes.Remove(comandosPendentes.First());
                        enviando = false;
                        EnviaComando();
                    }
                }
                // Refreshes the pending count after every reply line, whether or not a command was
                // removed.
                SetContador();
            }
        }

        /// <summary>
        /// Shows text in the status strip and copies it to the command list without the word
        /// Executando and without colons. The sender worker calls this method, and Invoke then
        /// blocks that worker until the UI thread has applied the text. For example, "Executando:
        /// AT\r\n" is listed as " AT\r\n".
        /// </summary>
        private void SetText(string text)
        {
            try
            {
                if (barraStatus.InvokeRequired)
                {
                    var d = new SetTextDeleg(SetText);
                    this.Invoke(d, new object[] { text });
                }
                else
                {
                    _lblMensagemConfigurando.Text = text;
                    SetDebugList(text.Replace("Executando", string.Empty).Replace(":", string.Empty));
                }
            }
            catch (Exception ex)
            {
                Logs.GravaExcessao(ex, "");
            }

            // Runs on the calling thread after either branch. SetContador marshals itself when
            // needed.
            SetContador();
        }

        /// <summary>
        /// Adds one entry to the command list on the UI thread, then refreshes the pending count.
        /// </summary>
        private void SetDebugList(string text)
        {
            try
            {
                if (listadebug.InvokeRequired)
                {
                    var d = new SetDebugListDeleg(SetDebugList);
                    this.Invoke(d, new object[] { text });
                }
                else
                {
                    listadebug.Items.Add(text);
                }
            }
            catch (Exception ex)
            {
                Logs.GravaExcessao(ex, "");
            }

            SetContador();
        }

        /// <summary>
        /// Shows the queue length and the contadorLendo flag, for example "3 Comando(s) Pendente(s)
        /// False". The count is read without the queue lock.
        /// </summary>
        private void SetContador() {
            if (ContadorComandosPendentes.InvokeRequired)
            {
                var d = new SetValueDeleg(SetContador);
                this.Invoke(d);
            }
            else
            {
                ContadorComandosPendentes.Text = string.Format("{0} Comando(s) Pendente(s) {1}",comandosPendentes.Count, contadorLendo);
            }

        }

        /// <summary>
        /// Only queues the command; nothing is written until EnviaComando runs. The line end added
        /// here is \r\n on Windows, which terminates the AT command. For example, "AT" is stored as
        /// "AT\r\n".
        /// </summary>
        private void DisparaComando(string comando)
        {

            string comandoComCR = string.Format("{0}{1}", comando, Environment.NewLine);
            // The polling task, the sender and the UI thread all use the queue, so each takes its
            // lock.
            lock (comandosPendentes)
            {
                comandosPendentes.Add(comandoComCR);
            }
        }

        /// <summary>
        /// Starts writing the queue head if the port is open, the queue is not empty and no write
        /// is awaiting its reply; otherwise it does nothing. If porta is still null, the IsOpen
        /// test throws and the catch logs it. Each routine that queues commands ends by calling
        /// this method, and si_DataReceived calls it after each reply, so commands go out one at a
        /// time.
        /// </summary>
        private void EnviaComando()
        {
            try
            {
                if (porta.IsOpen)
                {
                    lock (comandosPendentes)
                    {
                        if (comandosPendentes.Count > 0 && !enviando)
                        {
                            // This runs on a worker thread. It waits 750 ms, then writes the
                            // current head of the queue without removing it. Removal happens only
                            // when the OK reply arrives, and only then is enviando cleared, so a
                            // call while a command awaits its reply starts no second sender. A
                            // failure in the worker is logged as this method's own are.
                            enviando = true;
                            Task.Run(() =>
                            {
                                // The 750 ms pause comes before each write, so a command is sent
                                // at least 750 ms after the previous reply.
                                Task.Delay(750).Wait();

                                string comandoComCR;
                                lock (comandosPendentes)
                                {
                                    // The head is read again under the lock because the queue may
                                    // have changed during the pause. If it is empty now,
                                    // FirstOrDefault gives null and neither step below runs.
                                    comandoComCR = comandosPendentes.FirstOrDefault();
                                }

                                if (!string.IsNullOrWhiteSpace(comandoComCR))
                                {
                                    SetText(string.Format("Executando: {0}", comandoComCR));
                                }

                                if (!string.IsNullOrWhiteSpace(comandoComCR))
                                {
                                    // Writes the text with its line end. With WriteTimeout at 2000
                                    // ms, a blocked write throws and the continuation logs it.
                                    porta.Write(comandoComCR);
                                }

                            }).ContinueWith(t => Logs.GravaExcessao(t.Exception, ""), TaskContinuationOptions.OnlyOnFaulted);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logs.GravaExcessao(ex, "");
            }

        }

        /// <summary>
        /// Enables or disables every editable setting. Whatever the flag, it also shows the server
        /// combo, hides the manual IP and port boxes with their labels, resets those boxes to fixed
        /// values and clears all report labels. It is called when the port opens or closes and when
        /// a write finishes, so each call also discards server values that were read into the
        /// hidden boxes.
        /// </summary>
        private void AlteraEdicaoCampos(bool enable)
        {
            _apn.Enabled = enable;
            _usuario.Enabled = enable;
            _senha.Enabled = enable;

            _ServidorIpCombo.Visible = true;
            label1.Visible = false;
            label2.Visible = false;
            label3.Visible = false;
            label4.Visible = false;
            label21.Visible = false;
            label22.Visible = false;
            label23.Visible = false;
            label24.Visible = false;
            label25.Visible = false;
            label26.Visible = false;

            _ip1.Visible = false;
            _ip2.Visible = false;
            _ip3.Visible = false;
            _ip4.Visible = false;
            _ip5.Visible = false;

            _porta1.Visible = false;
            _porta2.Visible = false;
            _porta3.Visible = false;
            _porta4.Visible = false;
            _porta5.Visible = false;

            // These resets matter for writes. EnviaConfiguracoes takes the port for all five
            // servers from _porta1, so the port sent is the one set here unless a later $TTSRVDST
            // reply replaces it.
            _ip1.Text = "203.0.113.10";
            _ip2.Text = "203.0.113.10";
            _ip3.Text = "203.0.113.10";
            _ip4.Text = "203.0.113.10";
            _ip5.Text = "203.0.113.10";

            _porta1.Text = "6502";
            _porta2.Text = "6502";
            _porta3.Text = "6502";
            _porta4.Text = "6502";
            _porta5.Text = "6502";

            _ServidorIpCombo.Enabled = enable;
            _tempoCom.Enabled = enable;
            _tempoAteSleep.Enabled = enable;
            _velocidade.Enabled = enable;
            _tempoExcessoVelocidade.Enabled = enable;
            _excesso_velocidade_ativar.Enabled = enable;
            _sensor1.Enabled = enable;
            _sensor2.Enabled = enable;
            _atuador1.Enabled = enable;
            _atuador2.Enabled = enable;
            _atuador3.Enabled = enable;
            _jammer.Enabled = enable;
            _isDebug.Enabled = enable;
            _tempoEmSleep.Enabled = enable;

            _sensorAnalogico1.Enabled = enable;
            _sensorAnalogico2.Enabled = enable;
            _jammerBloqueio.Enabled = enable;

            _jammerC1.Enabled = enable;
            _jammerSinal.Enabled = enable;
            _jammerTempo.Enabled = enable;

            _bateriaInterna.Enabled = enable;
            _bateriaPrincipal.Enabled = enable;
            _odometroGPS.Enabled = enable;
            _odometroParcial.Enabled = enable;

            _debug_evento.Text = string.Empty;
            _debug_dtgps.Text = string.Empty;
            _debug_latitude.Text = string.Empty;
            _debug_longitude.Text = string.Empty;
            _debug_proa.Text = string.Empty;
            _debug_validade_gps.Text = string.Empty;
            _debug_velocidade.Text = string.Empty;
            _debug_voltagem.Text = string.Empty;
            _debug_dtevento.Text = string.Empty;
            _debug_odometroP.Text = string.Empty;
            _debug_odometroT.Text = string.Empty;
            _debug_tensao.Text = string.Empty;
            _debug_sequencia.Text = string.Empty;
            _debug_analogico1.Text = string.Empty;
            _debug_analogico2.Text = string.Empty;
            _cgEER.Text = string.Empty;
            _cEER.Text = string.Empty;
            _IpRastreador.Text = string.Empty;
            _defBy.Text = string.Empty;
            _orignEnt.Text = string.Empty;
            _origSide.Text = string.Empty;
            _StatusGPRS.Text = string.Empty;
            _StatusGPRS2.Text = string.Empty;
        }

        /// <summary>
        /// Builds the whole configuration from the form, queues it and starts the writer. The
        /// sequence begins by restoring factory defaults (AT&amp;F), saving (AT&amp;W) and
        /// resetting, then clears the event and command table before adding entries. It ends with a
        /// save, a reset and two queries. The last query, AT$TTDEVID?, must stay last: its reply is
        /// what clears configurando, re-enables the fields and shows the success message.
        /// </summary>
        private void EnviaConfiguracoes()
        {
            // If any of the three is empty, nothing is queued and configurando stays unchanged.
            if (string.IsNullOrWhiteSpace(_apn.Text) || string.IsNullOrWhiteSpace(_usuario.Text) || string.IsNullOrWhiteSpace(_senha.Text))
            {
                MessageBox.Show("É preciso informar a APN, usuario e senha para poder enviar a configuração");
                return;
            }

            // Disabling the fields here also resets the server boxes and clears the report labels,
            // as AlteraEdicaoCampos does on every call.
            AlteraEdicaoCampos(false);

            // Set before queuing so the polling loop adds no queries between the configuration
            // commands.
            configurando = true;

            DisparaComando("AT&F");
            DisparaComando("AT&W");
            DisparaComando("AT$RESET");

            DisparaComando(ConfiguraAPN(_apn.Text));
            DisparaComando(ConfiguraUsuarioSenhaAPN(_usuario.Text, _senha.Text));

            // SelectedValue is the host string from servidoresCombo, possibly joined by '/'.
            var servidoresIP = _ServidorIpCombo.SelectedValue as string;
            List<string> listaServidores = new List<string>();

            // For example, "a/b/c" gives [a, b, c], diferenca is 2 and a is added twice, giving
            // [a, b, c, a, a]. With more than five hosts, diferenca is negative, nothing is added
            // and only the first five are used.
            if (servidoresIP.Contains("/"))
            {
                listaServidores = servidoresIP.Split('/').ToList();
                int diferenca = 5 - listaServidores.Count();
                if (diferenca > 0)
                {
                    for (int i = 0; i < diferenca; i++)
                    {
                        listaServidores.Add(listaServidores.First());
                    }
                }

            }
            else
            {
                listaServidores.Add(servidoresIP);
                listaServidores.Add(servidoresIP);
                listaServidores.Add(servidoresIP);
                listaServidores.Add(servidoresIP);
                listaServidores.Add(servidoresIP);
            }


            // Each slot gets its host, the port from _porta1 and protocol 2. For slot 1 on port
            // 6502 the command is AT$TTSRVDST=1,1,"host",6502,2.
            DisparaComando(ConfiguraIPs(listaServidores[0], _porta1.Text.ToInt(), 1, 2));
            DisparaComando(ConfiguraIPs(listaServidores[1], _porta1.Text.ToInt(), 2, 2));
            DisparaComando(ConfiguraIPs(listaServidores[2], _porta1.Text.ToInt(), 3, 2));
            DisparaComando(ConfiguraIPs(listaServidores[3], _porta1.Text.ToInt(), 4, 2));
            DisparaComando(ConfiguraIPs(listaServidores[4], _porta1.Text.ToInt(), 5, 2));

            DisparaComando(ConfiguraWakeUp());
            DisparaComando("AT$TTFNTDEL=0D");//deleta eventos e comandos

            // Entries follow one pattern: ConfiguraEvento(group, type, category, p1, p2). Type 3
            // with category 25 and an event ID sets what the group sends, and debug mode adds a
            // category 57 entry with the same ID. Most groups below add this pair after their
            // trigger entries.
            DisparaComando(ConfiguraEvento(GrupoEvento.WakeUp, 3, 25, EventosRastreador.WakeUp, 0));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.WakeUp, 3, 57, EventosRastreador.WakeUp, 0));
            }

            // Sets the acknowledgement timeout and retry behaviour described in ConfiguraACK.
            DisparaComando(ConfiguraACK());
            // Builds the position mask from the checkboxes and also stores it in Mascara, so later
            // reports are parsed with the layout just written.
            DisparaComando(ConfiguraMascaraPosicao());
            DisparaComando("AT$TTMSGMASK=0,402653190");

            // Counter index 1 uses counter 2 and the chosen limit. ConfiguraContador puts the
            // index first, so 120 seconds gives AT$TTCNT=1,2,120,0. The type 1 entry that follows
            // has the same index, 1, as its first parameter, and the sleep and sleep-position
            // groups repeat this with 2 and 3.
            DisparaComando(ConfiguraContador(2, 1, (int)_tempoCom.SelectedValue, 0));//tempo ate o primeiro evento
            DisparaComando(ConfiguraEvento(GrupoEvento.Posicao, 1, 14, 1, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.Posicao, 3, 25, EventosRastreador.Posicao, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.Posicao, 3, 18, 1, 4));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.Posicao, 3, 57, EventosRastreador.Posicao, 1));
            }

            // The time until sleep becomes counter index 2. The group then adds entries for
            // categories 9, 25, 19, 55 and 56, plus 57 in debug mode.
            DisparaComando(ConfiguraContador(2, 2, (int)_tempoAteSleep.SelectedValue, 0));//tempo ate o sleep
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 1, 14, 2, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 2, 9, 0, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 25, EventosRastreador.InicioSleep, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 19, 1, 10));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 55, 1, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 55, 2, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 56, 3, 0));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.InicioSleep, 3, 57, EventosRastreador.InicioSleep, 1));
            }


            // The position interval while asleep becomes counter index 3, matched by the type 1
            // entry whose first parameter is 3.
            DisparaComando(ConfiguraContador(2, 3, (int)_tempoEmSleep.SelectedValue, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.PosicaoEmSleep, 1, 14, 3, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.PosicaoEmSleep, 3, 25, EventosRastreador.PosicaoEmSleep, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.PosicaoEmSleep, 3, 18, 1, 4));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.PosicaoEmSleep, 3, 57, EventosRastreador.PosicaoEmSleep, 1));
            }

            // Outputs 1 to 3 get the level chosen in their combos. SelectedValue is the 0 or 1
            // from atuadores.
            DisparaComando(ConfigurarNivelAtuador(1, (int)_atuador1.SelectedValue));
            DisparaComando(ConfigurarNivelAtuador(2, (int)_atuador2.SelectedValue));
            DisparaComando(ConfigurarNivelAtuador(3, (int)_atuador3.SelectedValue));
            // Queues the trigger and report entries for each input according to the event chosen
            // for it.
            ConfigurarEntrada(1);
            ConfigurarEntrada(2);
            
            // The ignition-on trigger is category 9 with parameters 1,1. Ignition off below uses
            // 0,0.
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 0, 9, 1, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 3, 25, EventosRastreador.IgnicaoOn, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 3, 55, 3, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 3, 56, 1, 0));
            // Partial odometer: stored-command slot 3 gets AT$TTTRODOM=0, and the category 28
            // entry names slot 3 in its first parameter. The jammer rules below use slots 1 and 2
            // the same way, so the three slots do not overlap.
            if (_odometroParcial.Checked)
            {
                DisparaComando(ConfigurarComandoATMemoria(3, "AT$TTTRODOM=0"));
                DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 3, 28, 3, 0));
            }

            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOn, 3, 57, EventosRastreador.IgnicaoOn, 1));
            }

            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOff, 0, 9, 0, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOff, 3, 25, EventosRastreador.IgnicaoOff, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOff, 3, 56, 2, 0));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.IgnicaoOff, 3, 57, EventosRastreador.IgnicaoOff, 1));
            }

            // All three speed limits are written with 0 first, which replaces any earlier limit.
            // Only slot 1 is then set, and only when the alert is enabled.
            DisparaComando(ConfiguraExcessoVelocidade(1, 0, 0));
            DisparaComando(ConfiguraExcessoVelocidade(2, 0, 0));
            DisparaComando(ConfiguraExcessoVelocidade(3, 0, 0));
            if (_excesso_velocidade_ativar.Checked)
            {
                // The km/h text is converted to knots in ConfiguraExcessoVelocidade, and the
                // chosen time is sent as the validation delay.
                DisparaComando(ConfiguraExcessoVelocidade(1, _velocidade.Text.ToInt(), (int)_tempoExcessoVelocidade.SelectedValue));
                // Start and end of overspeed use category 27, with parameters 1,1 for the start
                // and 1,0 for the end.
                DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeInicio, 0, 27, 1, 1));
                DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeInicio, 3, 25, EventosRastreador.ExcessoVelocidade, 1));
                if (_isDebug.Checked)
                {
                    DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeInicio, 3, 57, EventosRastreador.ExcessoVelocidade, 1));
                }

                DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeFim, 0, 27, 1, 0));
                DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeFim, 3, 25, EventosRastreador.RetornouVelocidade, 1));
                if (_isDebug.Checked)
                {
                    DisparaComando(ConfiguraEvento(GrupoEvento.ExcessoVelocidadeFim, 3, 57, EventosRastreador.RetornouVelocidade, 1));
                }
            }

            // Main battery uses category 3, with parameters 0,0 for loss and 1,1 for connection.
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaPerda, 0, 3, 0, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaPerda, 3, 25, EventosRastreador.BateriaPerda, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.BateriaPerda, 3, 57, EventosRastreador.BateriaPerda, 1));
            }

            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaConexao, 0, 3, 1, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaConexao, 3, 25, EventosRastreador.BateriaConexao, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.BateriaConexao, 3, 57, EventosRastreador.BateriaConexao, 1));
            }

            // Detection is first written disabled, with 255 for the three values. When the box is
            // checked, a second write enables it with the form's values; with the designer
            // defaults this is AT$TTGSMJDC=1,10,40,30.
            DisparaComando(ConfiguraDeteccaoJammer(false, 255, 255, 255));
            if (_jammer.Checked)
            {
                DisparaComando(ConfiguraDeteccaoJammer(_jammer.Checked, (int)_jammerSinal.Value, (int)_jammerC1.Value, (int)_jammerTempo.Value));
                DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 0, 40, 1, 1));
                DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 3, 25, EventosRastreador.Jammer, 1));
                if (_isDebug.Checked)
                {
                    DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 3, 57, EventosRastreador.Jammer, 1));
                }

                if (_jammer.Checked && _jammerBloqueio.Checked)
                {
                    // Blocking on detection stores AT$TTIOCO3=1, the same command the actuator
                    // button sends, in slot 1 and runs it through a category 28 entry. The unblock
                    // group below stores AT$TTIOCO3=0 in slot 2.
                    DisparaComando(ConfigurarComandoATMemoria(1, "AT$TTIOCO3=1"));
                    DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 3, 28, 1, 0));
                    DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 3, 25, EventosRastreador.JammerBloqueio, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(GrupoEvento.Jammer, 3, 57, EventosRastreador.JammerBloqueio, 1));
                    }
                }
                if (_jammer.Checked && _jammerBloqueio.Checked)
                {
                    DisparaComando(ConfigurarComandoATMemoria(2, "AT$TTIOCO3=0"));
                    DisparaComando(ConfiguraEvento(GrupoEvento.JammerDesbloqueio, 0, 40, 0, 0));
                    DisparaComando(ConfiguraEvento(GrupoEvento.JammerDesbloqueio, 3, 25, EventosRastreador.JammerDesbloqueio, 1));
                    DisparaComando(ConfiguraEvento(GrupoEvento.JammerDesbloqueio, 3, 28, 2, 0));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(GrupoEvento.JammerDesbloqueio, 3, 57, EventosRastreador.JammerDesbloqueio, 1));
                    }
                }
            }

            // GPS antenna loss and connection use category 46, with 0,0 and 1,1.
            DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSPerda, 0, 46, 0, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSPerda, 3, 25, EventosRastreador.AntenaGPSPerda, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSPerda, 3, 57, EventosRastreador.AntenaGPSPerda, 1));
            }

            DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSConexao, 0, 46, 1, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSConexao, 3, 25, EventosRastreador.AntenaGPSConexao, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.AntenaGPSConexao, 3, 57, EventosRastreador.AntenaGPSConexao, 1));
            }

            // Internal battery loss uses type 6 and category 48. The connection entry below uses
            // type 0 with 1,100.
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaPerda, 6, 48, 0, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaPerda, 3, 25, EventosRastreador.BateriaInternaPerda, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaPerda, 3, 57, EventosRastreador.BateriaInternaPerda, 1));
            }

            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaConexao, 0, 48, 1, 100));
            DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaConexao, 3, 25, EventosRastreador.BateriaInternaConexao, 1));
            if (_isDebug.Checked)
            {
                DisparaComando(ConfiguraEvento(GrupoEvento.BateriaInternaConexao, 3, 57, EventosRastreador.BateriaInternaConexao, 1));
            }

            // Modem power-up, category 10, has no category 25 report entry, only the category 55
            // and 56 entries.
            DisparaComando(ConfiguraEvento(GrupoEvento.ModemPowerUP, 0, 10, 1, 1));
            DisparaComando(ConfiguraEvento(GrupoEvento.ModemPowerUP, 3, 56, 1, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.ModemPowerUP, 3, 55, 2, 0));
            DisparaComando(ConfiguraEvento(GrupoEvento.ModemPowerUP, 3, 55, 3, 0));

            DisparaComando("AT$TTARG=2");
            // A final save and reset, then queries of the output state and the device ID. The
            // device-ID reply ends the write.
            DisparaComando("AT&W");
            DisparaComando("AT$RESET");
            DisparaComando("AT$TTIOCO3?");
            DisparaComando("AT$TTDEVID?");

            // Only the first command is written here. Each OK reply sends the next one, so a long
            // sequence takes at least 750 ms per command.
            EnviaComando();
        }

        /// <summary>
        /// Builds the command that stores another AT command, quoted, in a numbered slot. Slot 1
        /// with AT$TTIOCO3=1 gives AT$TTSTOCMD=1,"AT$TTIOCO3=1".
        /// </summary>
        private string ConfigurarComandoATMemoria(int indice, string comandoAT) {
            return string.Format("AT$TTSTOCMD={0},\"{1}\"", indice, comandoAT);
        }

        private string SolicitarComandoATMemoria() {
            return "AT$TTSTOCMD?";
        }

        /// <summary>
        /// The enable flag becomes 1 or 0 and the three values are passed as they are, so (true,
        /// 10, 40, 30) gives AT$TTGSMJDC=1,10,40,30. TrataRetornoConsultas parses the reply back
        /// into the same controls.
        /// </summary>
        private string ConfiguraDeteccaoJammer(bool habilitado,int sinal, int valorC1, int tempo)
        {
            return string.Format("AT$TTGSMJDC={0},{1},{2},{3}", habilitado ? 1 : 0, sinal, valorC1, tempo);

                /*$TTGSMJDC:<Status>,<Sensitivity>,<RuleC1>,<DetectionTime>

<Status> - Status das Funcionalidades 
0 - Desabilitado 
1 - Habilitado

<Sensitivity> - Variação de sinal
   1-255

<RuleC1> - Variação aceita de C1* (uma ORDEM é gerada quando o C1 SUPERA o limiar)
if (RuleC1 == 255) 
   // üotimo recepção do GSM Padrão. 
   // Qualquer outra configuração irá sobrepor o valor padrão.
   C1 <= 40 & C2 <= Rule_C1

<DetectionTime> - Tempo de leitura*  
   0 - 60*/
        }
        
        /// <summary>
        /// Its reply, prefixed $TTGSMJDC:, fills the jammer controls.
        /// </summary>
        private string SolicitarDeteccaoJammer() {
            return "AT$TTGSMJDC?";
        }

        /// <summary>
        /// An index of 1 to 3 selects the limit slot, and tempo is the validation time in seconds.
        /// A velocidade of 0 sends 0, which EnviaConfiguracoes uses to clear all three slots.
        /// </summary>
        private string ConfiguraExcessoVelocidade(int indice, int velocidade, int tempo)
        {
            // The device takes the limit in knots, so km/h is multiplied by 0.539956803 and
            // rounded, as the read rounds it back. For example, 100 km/h gives 53.9956, which is
            // sent as 54.
            return string.Format("AT$TTOVSDEF={0},{1},{2}", indice, (int)Math.Round(velocidade * 0.539956803), tempo);
        /*$TTOVSDEF:<Index>,<Limit>,<DeltaTime> 

<Index> - Index para configuração dos pontos de limite 
   1-3

<Limit> - A velocidade utiliza Knots 
   Knots en Km/h 1 – 1.852 
   Km/h en Knots 1 – 0.539956803

   0 – Desabilita funcionamento 
   1-MAX_INT (Limit*1.852 Km/h) 
 
<DeltaTime> - Tempo de validação do evento de excesso de velocidade em Seg. 
   0 - 60*/
        }

        /// <summary>
        /// Only slot 1 of its reply is parsed.
        /// </summary>
        private string SolicitarExcessoVelocidade() {
            return "AT$TTOVSDEF?";
        }

        /// <summary>
        /// Queues the trigger and report entries for input 1 or 2 from the event chosen in its
        /// combo; any entrada other than 1 uses the second input's combo and groups. The trigger is
        /// type 0 with category entrada - 1, so input 1 uses category 0 and input 2 category 1.
        /// Parameters 0,0 mark the start and 1,1 the restore. Every choice except the panic button
        /// also adds the restore group with its matching restore event.
        /// </summary>
        private void ConfigurarEntrada(int entrada)
        {
            int item = (entrada == 1) ? (int)_sensor1.SelectedValue : (int)_sensor2.SelectedValue;
            GrupoEvento grupoInputStart = (entrada == 1) ? GrupoEvento.Entrada1 : GrupoEvento.Entrada2;
            GrupoEvento grupoInputEnd = (entrada == 1) ? GrupoEvento.Entrada1Restaure : GrupoEvento.Entrada2Restaure;

            // The combo value is cast back to the event enum. A value outside the ten choices
            // reaches default and queues nothing.
            switch ((EventosRastreador)item)
            {
                // The panic button has only a start group, so no restore event is sent for it.
                case EventosRastreador.BotaoPanico:
                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.BotaoPanico, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.BotaoPanico, 1));
                    }
                    break;
                // Each remaining case repeats the same commands, differing only in the violation
                // and restore event IDs.
                case EventosRastreador.PainelViolacao: //PainelViolado/Restaurado

                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.PainelViolacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.PainelViolacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.PainelRestaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.PainelRestaure, 1));
                    }
                    break;

                case EventosRastreador.SensorConfiguravel1Violacao:
                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel1Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel1Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel1Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel1Restaure, 1));
                    }
                    break;
                case EventosRastreador.SensorConfiguravel2Violacao:
                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel2Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel2Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel2Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel2Restaure, 1));
                    }
                    break;

                case EventosRastreador.SensorConfiguravel3Violacao:

                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel3Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel3Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel3Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel3Restaure, 1));
                    }
                    break;
                case EventosRastreador.SensorConfiguravel4Violacao:


                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel4Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel4Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel4Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel4Restaure, 1));
                    }
                    break;

                case EventosRastreador.SensorConfiguravel5Violacao:

                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel5Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel5Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel5Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel5Restaure, 1));
                    }

                    break;

                case EventosRastreador.SensorConfiguravel6Violacao:


                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel6Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel6Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel6Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel6Restaure, 1));
                    }

                    break;
                case EventosRastreador.SensorConfiguravel7Violacao:


                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel7Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel7Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel7Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel7Restaure, 1));
                    }

                    break;
                case EventosRastreador.SensorConfiguravel8Violacao:

                    DisparaComando(ConfiguraEvento(grupoInputStart, 0, entrada - 1, 0, 0));
                    DisparaComando(ConfiguraEvento(grupoInputStart, 3, 25, EventosRastreador.SensorConfiguravel8Violacao, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputStart, 3, 57, EventosRastreador.SensorConfiguravel8Violacao, 1));
                    }

                    DisparaComando(ConfiguraEvento(grupoInputEnd, 0, entrada - 1, 1, 1));
                    DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 25, EventosRastreador.SensorConfiguravel8Restaure, 1));
                    if (_isDebug.Checked)
                    {
                        DisparaComando(ConfiguraEvento(grupoInputEnd, 3, 57, EventosRastreador.SensorConfiguravel8Restaure, 1));
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// TrataRetornoConsultaEvento reads these entries back by matching the 16A, 17A and 18A
        /// lines and takes the level from the fourth field.
        /// </summary>
        private string ConfigurarNivelAtuador(int saida, int nivelSaida)
        {
            string compCommand = "AT$TTFNT={0},3,{1},{2},0";
            // Outputs 1, 2 and 3 use function indices 16, 17 and 18, with categories 3, 5 and 6.
            // The level is the first parameter and the second is 0. For example, saida 2 with
            // level 1 gives "AT$TTFNT=17,3,5,1,0".
            return string.Format(compCommand, saida + 15, (saida == 1) ? 3 : (saida == 2) ? 5 : 6, nivelSaida);
        }

        /// <summary>
        /// Returns a fixed setting that takes no input from the form. Its four fields are described
        /// in the block below.
        /// </summary>
        private string ConfiguraACK()
        {
            return "AT$TTACKCFG=10,3,1,1";
        /*$TTACKCFG
Configura o comportamento de repetição de transmissão e gerenciamento dos tempos de espera por um comando ACK do servidor EPC

1- Índice para configuração de timeout para o envio
<Timeout_1> (1-255) Timeout em segundos, padrão: 10.

2- Índice para configuração de número máximo de retentativas de envio
<Retries> (1-255) Número máximo de retransmissões sem receber ACK, padrão: 3.

3- Índice para configuração tempo para repetição do último pacote enviado quando não recebida confirmação.
<CoDelay_1> (0-4) Fator multiplicador para incremento exponencial do delay de repetição Delay home = fator * Timeout do EPC	
sendo:
0 = Repetição sem espera  
1 = 2* Delay home ( intervalo de 20 à 45 segundos na comunicação via celular)
2 = 4* Delay home ( intervalo de 40 à 90 segundos na comunicação via celular)
3 = 8* Delay home ( intervalo de 80 à 180 segundos na comunicação via celular)
4 = 16* Delay home (intervalo de 160 à 360 segundos na comunicação via celular)

4- Caso o primeiro pacote deste tipo não seja recebido pelo servidor
<CoDelay_2> (0-4) Fator multiplicador para incremento exponencial do delay de repetição Delay home = fator * Timeout do EPC
sendo: 
 0 = Repetição sem espera  
 1 = 2* Delay home ( intervalo de 20 à 45 segundos na comunicação via celular)
 2 = 4* Delay home ( intervalo de 40 à 90 segundos na comunicação via celular)
 3 = 8* Delay home ( intervalo de 80 à 180 segundos na comunicação via celular)
 4 = 16* Delay home (intervalo de 160 à 360 segundos na comunicação via celular)*/
        }

        private string SolicitarACK()
        {
            return "AT$TTACKCFG?";
        }

        /// <summary>
        /// Formats one event-table entry from five integers in order. For example, (16, 3, 3, 1, 0)
        /// gives AT$TTFNT=16,3,3,1,0. The overloads below only cast enum arguments to int.
        /// </summary>
        private string ConfiguraEvento(int functionIndex, int functionType, int functionCategory, int parametro1, int parametro2)
        {
            return string.Format("AT$TTFNT={0},{1},{2},{3},{4}", functionIndex, functionType, functionCategory, parametro1, parametro2);
       /* $TTFNT
Configura os eventos de saída e seus parâmetros

<Function_Index> - Número do evento 
   0 A 47

<Type> - Tipo de evento  
   0 Função não usada 
   1 Controle de contador 
   2 Ação online 
   3 Configurar evento (Ex. Configurar um horário para disparo da of) 
   4 Para eventos internos no final de um processo, para que disparemos evento correto  

<Category>- Categoria do evento 
   0 Para indicar um evento entre 0 e 31, na sequencia 
   1. Evento bit 0; 
   2. Evento bit 1; 
   3. Evento bit 2 
   ... 
   50. Evento bit 31 
   1 tempo de mensagem completa 
   2 para ON ( do contador 0 ), valor negativo para OFF ( do contador 0 ) 
   3. o número do evento que queremos configurar 
   4. Cálculo às 04h00  
   5. Calculo ao ligar a ignição  
   6. Calculo ao desligar a ignição  
   9 Ignição ON e OFF  
   10 Power UP Modem 
   14.Tipos de mensagens 
   15.Flags de envio do EPC 
   16.Entradas atuadores 
   17. Saída atuador1  
   18. Saída atuador2 
   19. Entrada sensor 1 
   20. Entrada sensor 2 
   21. #TTFONSUIPIN# 
   22. #TTANTMASTER# 
   25. Flags de envio do EPC 
   28. Entradas a serem monitoradas (usado para calcular hodometro) 
   37. Flags de envio do EPC 
   38. Flags de envio do EPC 
   40. Jammer GSM 
   42. #TTPREJACKON# 
   46. Antena GPS 
   48. Bateria Interna 
   55. Bits para mascara de envio 
   56. Bits para mascara de envio
   
<Parameter1>  
   1. Valor a ser subtraído;
   2. Valor a ser subtraído parcial, utilizado para calcular a velocidade media em deslocamento 
   3. Faz a chamada direta do evento setado em <Parameter2>

<Parameter2>  
   1. Valor para decremento contador associado a bateria 
   3. Entrada/saída para envio com a mensagem completa 
   */
        }

        /// <summary>
        /// Lets a GrupoEvento value be passed as the entry index.
        /// </summary>
        private string ConfiguraEvento(GrupoEvento functionIndex, int functionType, int functionCategory, int parametro1, int parametro2)
        {
            return ConfiguraEvento((int)functionIndex, functionType, functionCategory, parametro1, parametro2);
        }

        /// <summary>
        /// Lets an event ID be passed as the first parameter, as the category 25 and 57 entries do.
        /// </summary>
        private string ConfiguraEvento(GrupoEvento functionIndex, int functionType, int functionCategory, EventosRastreador eventoID, int parametro2)
        {
            return ConfiguraEvento((int)functionIndex, functionType, functionCategory, (int)eventoID, parametro2);
        }

        /// <summary>
        /// Its reply starts the event listing that TrataRetornoConsultaEvento parses line by line.
        /// </summary>
        private string ConsultarEvento() { return "AT$TTFNT?"; }

        /// <summary>
        /// The index is written first and the counter second, the reverse of the parameter order,
        /// so (2, 1, 120, 0) gives AT$TTCNT=1,2,120,0. The reply parser reads the index from the
        /// first field and the limit from the third.
        /// </summary>
        private string ConfiguraContador(int contador, int indice, int limite, int grupo)
        {
            return string.Format("AT$TTCNT={0},{1},{2},{3}", indice, contador, limite, grupo);
                   /*$TTCNT
Configurar as variaveis do contado e a mascara para os eventos a serem executados caso o evento atinja o limite do contador.
Disponível para até 32 eventos por contador.

<Index>  - Indice de identificação do contador
   0- 31
<Counter> - Configuração da variável X ( X<-X-1)
   0 = Desativado
   1- 32
 
<Limit> - Tempo em segundos para o contador ser disparado. 
   1- MAXINT
 
<Bit_Field> - Campo de bit que identifica os eventos a serem executados caso o evento atinja o limite estabelecido pelo contador.
 0 - Evento bit 0; 
 1. Evento bit 1; 
 2 . Evento bit 2
...
 31 . Evento bit 31*/
        }

        /// <summary>
        /// The reply lists counters up to index 32, which TrataRetornoConsultas uses to end the
        /// listing.
        /// </summary>
        private string ConsultarContador() { return "AT$TTCNT?"; }

        /// <summary>
        /// Builds the mask of optional report fields from a fixed base. The GPS antenna and
        /// satellite-count fields are always passed through Auxiliares.MarcarBits, and each checked
        /// option then passes the value through it with that option's ConfigCampos number. The
        /// result is stored in Mascara as well as returned, which is why the actuator button calls
        /// this method and drops the string.
        /// </summary>
        private string ConfiguraMascaraPosicao()
        {
            int Valor = 134222030;

            Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.AntenaGPS); //Antena GPS
            Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.NumeroSatelites);

            if (_sensorAnalogico1.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.Analogico1);
            if (_sensorAnalogico2.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.Analogico2);
            if(_bateriaInterna.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.BateriaInterna);
            if(_odometroParcial.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.OdometroParcial);
            if(_odometroGPS.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.OdometroGPS);
            if(_bateriaPrincipal.Checked)
                Valor = Auxiliares.MarcarBits(Valor, (int)ConfigCampos.BateriaExterna);

            Mascara = Valor;

            // Written as mask index 1. TrataRetornoConsultas reads back only the $TTMSGMASK:01
            // line.
            return string.Format("AT$TTMSGMASK=1,{0}", Valor);
        }

        private string ConsultarMascaras() { return "AT$TTMSGMASK?"; }

        /// <summary>
        /// Fixed wake-up setting that takes no input from the form.
        /// </summary>
        private string ConfiguraWakeUp()
        {
            return "AT$TTWAKEUP=1,1";
        }

        
        private string ConsultarWakeUp() { return "AT$TTWAKEUP?"; }

        /// <summary>
        /// The user and password go inside one quoted string separated by a comma, so ("u", "p")
        /// gives AT$CGPCO=1,"u,p",0. TrataRetornoConsultas splits the reply on commas, so a comma
        /// inside either value shifts the fields it reads back.
        /// </summary>
        private string ConfiguraUsuarioSenhaAPN(string usuario, string senha)
        {
            return string.Format("AT$CGPCO=1,\"{0},{1}\",0", usuario, senha);
        }
        private string ConsultarUsuarioSenhaAPN() { return "AT$CGPCO?"; }

        /// <summary>
        /// The format puts numServidor first and the host second, so ("host", 6502, 1, 2) gives
        /// AT$TTSRVDST=1,1,"host",6502,2.
        /// </summary>
        private string ConfiguraIPs(string ip, int porta, int numServidor, int protocoloComunicacao)
        {
            return string.Format("AT$TTSRVDST={1},1,\"{0}\",{2},{3}", ip, numServidor, porta, protocoloComunicacao);
        }
        private string ConsultarIPs() { return "AT$TTSRVDST?"; }

        /// <summary>
        /// Sets PDP context 1 to type IP with the given APN, in the standard +CGDCONT form. For
        /// example, "x" gives AT+CGDCONT=1,"IP","x".
        /// </summary>
        private string ConfiguraAPN(string apn)
        {
            return string.Format("AT+CGDCONT=1,\"IP\",\"{0}\"", apn);
        }

        /// <summary>
        /// Its reply, +CGDCONT: 1,"IP",..., refills the APN box.
        /// </summary>
        private string ConsultarAPN() { return "AT+CGDCONT?"; }

        /// <summary>
        /// Parses one reply line and writes what it finds into the controls or flags. Every test
        /// runs on the same line in turn, except that a $TTFNT: line returns early. The catch is
        /// empty: a reply with fewer fields than expected throws, the remaining tests are skipped
        /// for that line, and the controls keep what they had. The raw line is first shown in
        /// label40.
        /// </summary>
        private void TrataRetornoConsultas(string received)
        {
            string retorno = received;
            label40.Text = received;

            try
            {
                // Takes the APN from the text after the prefix. For +CGDCONT: 1,"IP","x",... the
                // prefix is removed, the quotes are stripped and the first comma field, x, is
                // kept.
                if (retorno.Contains("+CGDCONT: 1,\"IP\",\""))//APN
                {
                    _apn.Text = retorno.Replace("+CGDCONT: 1,\"IP\",\"", string.Empty).Replace("\"", string.Empty).Split(',')[0];
                }
                // With quotes stripped, fields 1 and 2 of the comma split are taken as user and
                // password. For a reply shaped like the written command, $CGPCO: 1,"u,p",0, that
                // gives u and p.
                if (retorno.Contains("$CGPCO:"))//Usuario/Senha APN
                {
                    _usuario.Text = retorno.Replace("\"", string.Empty).Split(',')[1];
                    _senha.Text = retorno.Replace("\"", string.Empty).Split(',')[2];
                }
                // The whole remainder becomes IMEI, and the label shows its last nine characters.
                // A remainder shorter than nine characters throws in Substring, so IMEI is set but
                // the label and the end of a write are not handled.
                if (retorno.Contains("$TTDEVID:"))
                {
                    var imei = retorno.Replace("$TTDEVID:", string.Empty).Replace("\"", string.Empty);
                    IMEI = imei;
                    _serialAparelho.Text = imei.Substring(imei.Length - 9, 9);

                    // Reaching this point during a write marks its end, since EnviaConfiguracoes
                    // queues AT$TTDEVID? last.
                    if (configurando)
                    {
                        MessageBox.Show("Configuração Gravada com Sucesso", "SkyPatroll TT8750 Pluss", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _lblMensagemConfigurando.Text = "Configuração Gravada com Sucesso";
                        configurando = false;
                        AlteraEdicaoCampos(true);
                    }
                }
                // Matches server lines whose index starts with 0. For
                // $TTSRVDST:=01,1,"host",6502,2 the prefix is removed and the index 01 gives 1.
                // Field 2, with quotes removed, goes to the IP box and field 3 to the port box.
                // Indexes outside 1 to 5 are ignored.
                if (retorno.Contains("$TTSRVDST:=0"))//IPS - PORTA
                {
                    retorno = retorno.Replace("$TTSRVDST:=", string.Empty);
                    int qual = retorno.Split(',')[0].ToInt();
                    switch (qual)
                    {
                        case 1:
                            _ip1.Text = retorno.Split(',')[2].Replace("\"", string.Empty);
                            _porta1.Text = retorno.Split(',')[3];
                            break;
                        case 2:
                            _ip2.Text = retorno.Split(',')[2].Replace("\"", string.Empty);
                            _porta2.Text = retorno.Split(',')[3];
                            break;
                        case 3:
                            _ip3.Text = retorno.Split(',')[2].Replace("\"", string.Empty);
                            _porta3.Text = retorno.Split(',')[3];
                            break;
                        case 4:
                            _ip4.Text = retorno.Split(',')[2].Replace("\"", string.Empty);
                            _porta4.Text = retorno.Split(',')[3];
                            break;
                        case 5:
                            _ip5.Text = retorno.Split(',')[2].Replace("\"", string.Empty);
                            _porta5.Text = retorno.Split(',')[3];
                            break;
                        default:
                            break;
                    }
                }
                // Only mask index 1 is read, the one ConfiguraMascaraPosicao writes. The value
                // after the first comma sets the checkboxes through BitMarcado; Mascara is not
                // changed.
                if (retorno.Contains("$TTMSGMASK:") && retorno.Contains("$TTMSGMASK:01"))
                {
                    int mask = retorno.Split(',')[1].ToInt();
                    _sensorAnalogico1.Checked = mask.BitMarcado((int)ConfigCampos.Analogico1);
                    _sensorAnalogico2.Checked = mask.BitMarcado((int)ConfigCampos.Analogico2);
                    _bateriaInterna.Checked = mask.BitMarcado((int)ConfigCampos.BateriaInterna);
                    _odometroParcial.Checked = mask.BitMarcado((int)ConfigCampos.OdometroParcial);
                    _odometroGPS.Checked = mask.BitMarcado((int)ConfigCampos.OdometroGPS);
                    _bateriaPrincipal.Checked = mask.BitMarcado((int)ConfigCampos.BateriaExterna);
                }
                // The first $TTCNT: line switches on contadorLendo so that the following counter
                // lines are parsed here even without the prefix. After the prefix is removed,
                // field 0 is the index and field 2 the limit in seconds. Indexes 1, 2 and 3 update
                // the communication, until-sleep and in-sleep combos, and index 32 ends the
                // listing. A line with fewer than three comma fields throws at once, and the catch
                // ends its processing.
                if (retorno.Contains("$TTCNT:") || contadorLendo)
                {
                    contadorLendo = true;
                    int valorTempo = retorno.Replace("$TTCNT:", string.Empty).Split(',')[2].ToInt();
                    if (retorno.Replace("$TTCNT:", string.Empty).Split(',')[0].ToInt() == 1)
                    {
                        bool encontrado = false;
                        // Looks for the value among the bound items. A match just selects it.
                        foreach (var item in _tempoCom.Items)
                        {
                            var value = ((KeyValuePair<string, int>)item).Value;
                            if (value.Equals(valorTempo))
                            {
                                encontrado = true;
                                _tempoCom.SelectedValue = valorTempo;
                                break;
                            }
                        }

                        if (!encontrado)
                        {
                            // A value that is not in the map is added with a label in seconds, so
                            // 90 becomes "90 segundos", and the combo is rebound. The rebind is
                            // needed because a Dictionary raises no change notice, so the old
                            // BindingSource would not show the new entry.
                            temposComunicacao.Add(string.Format("{0} segundos", valorTempo), valorTempo);

                            _tempoCom.DataSource = new BindingSource(temposComunicacao, null);
                            _tempoCom.DisplayMember = "Key";
                            _tempoCom.ValueMember = "Value";
                            _tempoCom.SelectedValue = valorTempo;
                        }
                    }

                    if (retorno.Replace("$TTCNT:", string.Empty).Split(',')[0].ToInt() == 2)
                    {
                        bool encontrado = false;
                        foreach (var item in _tempoAteSleep.Items)
                        {
                            var value = ((KeyValuePair<string, int>)item).Value;
                            if (value.Equals(valorTempo))
                            {
                                encontrado = true;
                                _tempoAteSleep.SelectedValue = valorTempo;
                                break;
                            }
                        }

                        if (!encontrado)
                        {
                            // Same search-or-add as for index 1, applied to the until-sleep map
                            // and combo.
                            temposAteSleep.Add(string.Format("{0} segundos", valorTempo), valorTempo);

                            _tempoAteSleep.DataSource = new BindingSource(temposAteSleep, null);
                            _tempoAteSleep.DisplayMember = "Key";
                            _tempoAteSleep.ValueMember = "Value";
                            _tempoAteSleep.SelectedValue = valorTempo;
                        }
                    }

                    if (retorno.Replace("$TTCNT:", string.Empty).Split(',')[0].ToInt() == 3)
                    {
                        bool encontrado = false;
                        foreach (var item in _tempoEmSleep.Items)
                        {
                            var value = ((KeyValuePair<string, int>)item).Value;
                            if (value.Equals(valorTempo))
                            {
                                encontrado = true;
                                _tempoEmSleep.SelectedValue = valorTempo;
                                break;
                            }
                        }

                        if (!encontrado)
                        {
                            // Same search-or-add, applied to the in-sleep map and combo.
                            temposEmSleep.Add(string.Format("{0} segundos", valorTempo), valorTempo);

                            _tempoEmSleep.DataSource = new BindingSource(temposEmSleep, null);
                            _tempoEmSleep.DisplayMember = "Key";
                            _tempoEmSleep.ValueMember = "Value";
                            _tempoEmSleep.SelectedValue = valorTempo;
                        }
                    }

                    // Index 32 is the last line of the counter listing. After it, lines without a
                    // colon are no longer routed here.
                    if (retorno.Replace("$TTCNT:", string.Empty).Split(',')[0].ToInt() == 32)
                    {
                        contadorLendo = false;
                    }
                }
                // The header only starts the event listing. Returning here skips the later tests,
                // and si_DataReceived then hands this same line to TrataRetornoConsultaEvento.
                if (retorno.Contains("$TTFNT:"))
                {
                    lendoEventos = true;
                    return;
                }
                // Only these two exact forms change atuador1. Any other $TTIOCO3 reply leaves it
                // as it was.
                if (retorno.Contains("$TTIOCO3:0,0"))
                {
                    atuador1 = false;
                }
                if (retorno.Contains("$TTIOCO3:1,1"))
                {
                    atuador1 = true;
                }

                // The fields are status, sensitivity, C1 rule and time, so $TTGSMJDC:1,10,40,30
                // checks the box and sets the three controls to 10, 40 and 30. The time is capped
                // at 60, the control's maximum. A value below a control's minimum of 1, or above
                // 255, makes NumericUpDown throw and ends the parsing of this line.
                if (retorno.Contains("$TTGSMJDC:"))
                {
                    retorno = retorno.Replace("$TTGSMJDC:", string.Empty);

                    _jammer.Checked = retorno.Split(',')[0].ToInt() != 0;
                    _jammerSinal.Value = retorno.Split(',')[1].ToInt();
                    _jammerC1.Value = retorno.Split(',')[2].ToInt();
                    _jammerTempo.Value = retorno.Split(',')[3].ToInt() > 60 ? 60 :  retorno.Split(',')[3].ToInt();
                }

                if (retorno.Contains("$TTOVSDEF:"))
                {
                    retorno = retorno.Replace("$TTOVSDEF:", string.Empty);

                    // Only slot 1 is read, the only slot that EnviaConfiguracoes sets to a
                    // non-zero limit.
                    if (retorno.Split(',')[0].ToInt() == 1)
                    {
                        // A limit of 0 means the speed alert is disabled, so the checkbox follows
                        // it. The device returns the limit in knots, shown in km/h (× 1.852).
                        _excesso_velocidade_ativar.Checked = retorno.Split(',')[1].ToInt() != 0;
                        // For example, 54 knots gives 54 × 1.852 = 100.008, shown as 100, the km/h
                        // value that was written as 54 knots.
                        _velocidade.Text = (retorno.Split(',')[1].ToInt() * 1.852).ToString("0");
                        // The third field is the validation time, selected in the combo by value.
                        _tempoExcessoVelocidade.SelectedValue = retorno.Split(',')[2].ToInt();
                    }
                }

                // The remaining tests fill the status labels of the debug tab from the polling
                // replies.
                if (retorno.Contains("$TTNETIP:"))
                {
                    TrataNetIp(retorno);
                }
                if (retorno.Contains("+CREG:"))
                {
                    TrataNetworkRegistration(retorno);
                }
                if (retorno.Contains("+CGREG:"))
                {
                    TrataGPRSNetworkRegistration(retorno);
                }
                if (retorno.Contains("$CGEER:"))
                {
                    TrataRetornoCGEER(retorno);
                }
                if (retorno.Contains("+CEER:"))
                {
                    TrataRetornoCEER(retorno);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the registration status, the second field after the colon, as in the standard
        /// +CREG reply. For +CREG: 0,1 the field is 1 and the label reads Registrado na Rede. A
        /// reply with only one field throws and the caller's catch ends processing. A status
        /// outside 0 to 5 clears the label.
        /// </summary>
        private void TrataNetworkRegistration(string valor)
        {
            var status = valor.Split(':')[1].Split(',')[1];

            string resposta = string.Empty;

            switch (status.ToInt())
            {
                case 0:
                    resposta = "Não registrado e não está procurando uma nova operadora para conexão";
                    break;
                case 1:
                    resposta = "Registrado na Rede";
                    break;
                case 2:
                    resposta = "Não registrado porem está procurando uma nova operadora para conexão";
                    break;
                case 3:
                    resposta = "Registro de rede negado";
                    break;
                case 4:
                    resposta = "Desconhecido";
                    break;
                case 5:
                    resposta = "Registro na Rede em roaming";
                    break;
                default:
                    break;
            }

            _StatusGPRS.Text = resposta;

        }

        /// <summary>
        /// Compares the trimmed text after the first colon with a fixed set of English causes and
        /// shows the matching Portuguese text. Any other text, including text cut short by a second
        /// colon, clears the label.
        /// </summary>
        private void TrataRetornoCGEER(string valor)
        {
            var valorComp = valor.Split(':')[1].Trim();
            string descricao = string.Empty;
            if (valorComp.Equals("no PDP reject cause"))
            {
                descricao = "Sem rejeição no contexto PDP";
            }
            if (valorComp.Equals("insufficient resources"))
            {
                descricao = "Recursos Insuficientes no contexto PDP";
            }
            if (valorComp.Equals("missing or unknow APN"))
            {
                descricao = "APN desconhecida ou faltando";
            }
            if (valorComp.Equals("unknow PDP address or PDP type"))
            {
                descricao = "Endereço do contexto ou tipo de PDP desconhecido";
            }
            if (valorComp.Equals("user authentication failed"))
            {
                descricao = "Falha na autenticação do usuario";
            }
            if (valorComp.Equals("activation rejected by GGSN"))
            {
                descricao = "Ativação rejeitada pela GGSN";
            }
            if (valorComp.Equals("activation rejected, unspecified"))
            {
                descricao = "Ativação rejeitada sem motivo especificado";
            }
            if (valorComp.Equals("service option not supported"))
            {
                descricao = "Opção de serviço não suportada";
            }
            if (valorComp.Equals("requested service option not subscribed"))
            {
                descricao = "Opção de serviço requisitada não registrada";
            }
            if (valorComp.Equals("service option temporarily out of order"))
            {
                descricao = "Opção de servico temporariamente fora do ar";
            }
            if (valorComp.Equals("NSAPI already used"))
            {
                descricao = "NSAPI já utilizada";
            }
            if (valorComp.Equals("protocol errors"))
            {
                descricao = "Erro no protocolo";
            }

            _cgEER.Text = descricao;

            //+CGEER:protocol errors
            //+CGEER:activation rejected, unspecified
            //+CGEER: no PDP reject cause
            //+CGEER: service option replace
            //+CGEER: option temporarily out of order	
        }

        /// <summary>
        /// Splits a reply of four comma fields after the colon into definition, initiator, layer
        /// and cause. For +CEER: 0,1,5,16 this shows Definido: Padrão, Originado: MS, Entidade: CC
        /// and the text for cause 16. A reply with a comma but fewer than four fields throws, and
        /// the caller's catch ends processing. A reply without a comma is shown raw.
        /// </summary>
        private void TrataRetornoCEER(string valor)
        {
            string resposta = valor.Split(':')[1];

            if (resposta.Contains(","))
            {
                int Definiton = resposta.Split(',')[0].ToInt();
                int InitiatedBy = resposta.Split(',')[1].ToInt();
                int Entities = resposta.Split(',')[2].ToInt();
                int Cause = resposta.Split(',')[3].ToInt();

                string CauseText = string.Empty;
                string EntidtiesText = string.Empty;

                // Layer numbers 0 to 19 have names. Any other number leaves the name empty, so the
                // label shows only "Entidade: ".
                switch (Entities)
                {
                    case 0:
                        EntidtiesText = "SIM";
                        break;
                    case 1:
                        EntidtiesText = "ACI";
                        break;
                    case 2:
                        EntidtiesText = "RLP";
                        break;
                    case 3:
                        EntidtiesText = "RR";
                        break;
                    case 4:
                        EntidtiesText = "MM";
                        break;
                    case 5:
                        EntidtiesText = "CC";
                        break;
                    case 6:
                        EntidtiesText = "SS";
                        break;
                    case 7:
                        EntidtiesText = "SMSCP";
                        break;
                    case 8:
                        EntidtiesText = "SMSRP";
                        break;
                    case 9:
                        EntidtiesText = "SMSTP";
                        break;
                    case 10:
                        EntidtiesText = "GMM";
                        break;
                    case 11:
                        EntidtiesText = "SM";
                        break;
                    case 12:
                        EntidtiesText = "FAD";
                        break;
                    case 13:
                        EntidtiesText = "T30";
                        break;
                    case 14:
                        EntidtiesText = "GRR";
                        break;
                    case 15:
                        EntidtiesText = "PPP";
                        break;
                    case 16:
                        EntidtiesText = "LLC";
                        break;
                    case 17:
                        EntidtiesText = "SNDCP";
                        break;
                    case 18:
                        EntidtiesText = "PKTIO";
                        break;
                    case 19:
                        EntidtiesText = "PSI";
                        break;
                    default:
                        break;
                }

                // Causes -1, 210 and 255 are all shown as no error. A cause that is not listed
                // leaves the text empty.
                switch (Cause)
                {
                    case -1:
                        CauseText = "Sem erros";
                        break;
                    case 1:
                        CauseText = "Número não vinculado";
                        break;
                    case 3:
                        CauseText = "Sem rota para o destino";
                        break;
                    case 6:
                        CauseText = "Canal inaceitavel";
                        break;
                    case 8:
                        CauseText = "Barreira da operadora";
                        break;
                    case 16:
                        CauseText = "Compensação de Chamada normal";
                        break;
                    case 17:
                        CauseText = "Usuario ocupado";
                        break;
                    case 18:
                        CauseText = "Sem resposta do usuario";
                        break;
                    case 19:
                        CauseText = "Alerta de usuario";
                        break;
                    case 21:
                        CauseText = "Chamada rejeitada";
                        break;
                    case 22:
                        CauseText = "Numero mudou";
                        break;
                    case 26:
                        CauseText = "Compensação por Usuario não selecionado";
                        break;
                    case 27:
                        CauseText = "Destino fora de serviço";
                        break;
                    case 28:
                        CauseText = "Formato de número inválido";
                        break;
                    case 29:
                        CauseText = "Instalação rejeitada";
                        break;
                    case 30:
                        CauseText = "Resposta para solicitação de status";
                        break;
                    case 31:
                        CauseText = "Normal";
                        break;
                    case 34:
                        CauseText = "Sem canal disponivel";
                        break;
                    case 38:
                        CauseText = "Rede fora de serviço";
                        break;
                    case 41:
                        CauseText = "Falha temporaria";
                        break;
                    case 42:
                        CauseText = "Congestionamento em equipamento de troca";
                        break;
                    case 43:
                        CauseText = "Informação de acesso descartada";
                        break;
                    case 44:
                        CauseText = "Canal de solicitação indisponivel";
                        break;
                    case 47:
                        CauseText = "Recurso indisponivel";
                        break;
                    case 49:
                        CauseText = "Qualidade do serviço indisponivel";
                        break;
                    case 50:
                        CauseText = "Instalação requisitada não registrada";
                        break;
                    case 55:
                        CauseText = "Barreira CUG para Chamadas recebidas";
                        break;
                    case 57:
                        CauseText = "Capacidade da operadora não autorizada";
                        break;
                    case 58:
                        CauseText = "Capacidade da operadora indisponivel";
                        break;
                    case 63:
                        CauseText = "Serviço indisponivel";
                        break;
                    case 65:
                        CauseText = "Serviço da operadora não implementado";
                        break;
                    case 68:
                        CauseText = "ACM atingiu o valor maximo";
                        break;
                    case 69:
                        CauseText = "Instalação não implementada";
                        break;
                    case 70:
                        CauseText = "Capacidade disponivel apenas para operadoras restritas";
                        break;
                    case 79:
                        CauseText = "Serviço não implementado";
                        break;
                    case 81:
                        CauseText = "TI Inválida";
                        break;
                    case 87:
                        CauseText = "Não é membro do CUG";
                        break;
                    case 88:
                        CauseText = "Destino incompativel";
                        break;
                    case 91:
                        CauseText = "Rede de transito selecionada inválida";
                        break;
                    case 95:
                        CauseText = "Mensagem incorreta";
                        break;
                    case 96:
                        CauseText = "Informação mandatoria inválida";
                        break;
                    case 97:
                        CauseText = "Tipo de mensagem não implementada";
                        break;
                    case 98:
                        CauseText = "Tipo de mensagem incompativel";
                        break;
                    case 99:
                        CauseText = "Elemento de informação não implementado";
                        break;
                    case 100:
                        CauseText = "Erro em elemento de informação condicional";
                        break;
                    case 101:
                        CauseText = "Mensagem incompativel / Conexão a rede GPRS sem sucesso";
                        break;
                    case 102:
                        CauseText = "Tempo de Recuperação expirado / Ativação do contexto PDP sem sucesso";
                        break;
                    case 103:
                        CauseText = "Desconexão da rede GPRS";
                        break;
                    case 104:
                        CauseText = "Desativação do contexto PDP GPRS";
                        break;
                    case 128:
                        CauseText = "Sem serviço";
                        break;
                    case 202:
                        CauseText = "Contador 303 expirou";
                        break;
                    case 203:
                        CauseText = "Falha no estabelecimento";
                        break;
                    case 210:
                        CauseText = "Sem erros";
                        break;
                    case 211:
                        CauseText = "Falha de operação";
                        break;
                    case 212:
                        CauseText = "Timeout";
                        break;
                    case 213:
                        CauseText = "Serviço da operadora incompativel";
                        break;
                    case 255:
                        CauseText = "Sem erros";
                        break;
                    default:
                        break;
                }

                // Any definition other than 0, and any initiator other than 0, takes the second
                // text.
                _defBy.Text = Definiton == 0 ? "Definido: Padrão" : "Definido: SkyPatrol";
                _origSide.Text = InitiatedBy == 0 ? "Originado: Rede" : "Originado: MS";
                _cEER.Text = CauseText;
                _orignEnt.Text = "Entidade: " + EntidtiesText;

                /*
                  +CEER: <def>,<initiated_by>,<entities>,<cause>

                 <def> - Define quem definiu o valor recebido no <cause>.
                 0 = Padrão
                 1 = Via Comandos

                 <initiated_by>  - Define quem originou o <cause> recebido.
                 0 = Rede
                 1 = MS

                 <entities>   - Camada que retornou a mensagem.
                 0-19 

                 <cause> - Causa do retorno feito pela rede.
                 00 = No error
                 01 = Unassigned (unallocated) number
                 03 = No route to destination
                 06 = Channel unacceptable
                 08 = Operator determined barring
                 16 = Normal call clearing
                 17 = User busy
                 18 = No user responding
                 19 = User alerting, no answer
                 21 = Call rejected
                 22 = Number changed
                 26 = Non selected user clearing
                 27 = Destination out of order
                 28 = Format infalid (incomplet number)
                 29 = Facility rejected
                 30 = Response status enquiry
                 31 = Normal, unspecified
                 34 = No circuit/channel available
                 38 = Network out of order
                 41 = Temporary failure
                 42 = Switching equipment congestion
                 43 = Access informatiion discarded
                 44 = Request channel unacceptable
                 47 = Resource unavailable
                 49 = Quality of service unavailable
                 50 = Requested facility not subscribed
                 55 = Incoming calls barred within CUG
                 57 = Bearer capability not authorized
                 58 = Bearer capacity not available
                 63 = Service or option available
                 65 = Bearer service and not implemented
                 68 = ACM equal or greater the ACMmax
                 69 = Requested facility not implemented
                 70 = Only restricted capability bearer available
                 79 = Service or otpion not implemented
                 81 = Invalid transaction indentifier value
                 87 = User not member of CUG
                 88 = Incompatible destination
                 91 = Invalid transit network selection
                 95 = Semantically incorrect message
                 96 = Invalid mandatory information
                 97 = Message type non-existent or not implemented
                 98 = Message type incompatible with protocol sate
                 99 = Information elemento non-existent or not implemented 		
                 100 = Conditional IE error
                 101 =  Message no compatible with protocol state
                 102 = Recovery on timer expired / PPD Context activation failure
                 103 = GPRS Detached
                 104 = I-WLAN Deactivation Context Activation
                 128 = No service
                 202 = Contention resolution timer expired / GPRS Detach
                 211 = Operation failure
                 212 = Operation timer expired
                 213 = Service incompatible
                 255 = No error*/
            }
            else
            {
                _cEER.Text = "CEER: " + resposta;
            }
        }

        /// <summary>
        /// Same status mapping as TrataNetworkRegistration, applied to the +CGREG reply and shown
        /// on the second status label.
        /// </summary>
        private void TrataGPRSNetworkRegistration(string valor)
        {
            var status = valor.Split(':')[1].Split(',')[1];

            string resposta = string.Empty;

            switch (status.ToInt())
            {
                case 0:
                    resposta = "Não registrado e não está procurando uma nova operadora para conexão";
                    break;
                case 1:
                    resposta = "Registrado na Rede";
                    break;
                case 2:
                    resposta = "Não registrado porem está procurando uma nova operadora para conexão";
                    break;
                case 3:
                    resposta = "Registro de rede negado";
                    break;
                case 4:
                    resposta = "Desconhecido";
                    break;
                case 5:
                    resposta = "Registro na Rede em roaming";
                    break;
                default:
                    break;
            }

            _StatusGPRS2.Text = resposta;
        }

        /// <summary>
        /// Takes the first comma field after the colon, strips its quotes and shows it as the
        /// tracker's address. A reply without a colon throws, and the caller's catch ends
        /// processing.
        /// </summary>
        private void TrataNetIp(string valor)
        {
            string resposta = valor.Split(':')[1].Split(',')[0];

            _IpRastreador.Text = resposta.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Parses one line of the event listing. Its space-separated tokens are joined with commas
        /// plus a trailing comma, so a line such as 16A 3 3 1 0 becomes 16A,3,3,1,0, and the result
        /// is tested against each pattern with ValidaExpressao. The first pattern that passes sets
        /// one combo from field 3, the level or event ID, and the rest are skipped. A line that
        /// matches none changes nothing.
        /// </summary>
        private void TrataRetornoConsultaEvento(string retorno)
        {
            string comRegEx = string.Empty;

            foreach (var item in retorno.TrimStart().TrimEnd().Split(' '))
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    comRegEx += item + ",";
                }
            }

            // Rows 16A, 17A and 18A with the categories written by ConfigurarNivelAtuador give the
            // three output levels.
            if (comRegEx.ValidaExpressao("16A,3,3,\\d{1,5}?,0,"))
            {
                _atuador1.SelectedValue = comRegEx.Split(',')[3].ToInt();
                return;
            }

            if (comRegEx.ValidaExpressao("17A,3,5,\\d{1,5}?,0,"))
            {
                _atuador2.SelectedValue = comRegEx.Split(',')[3].ToInt();
                return;
            }

            if (comRegEx.ValidaExpressao("18A,3,6,\\d{1,5}?,0,"))
            {
                _atuador3.SelectedValue = comRegEx.Split(',')[3].ToInt();
                return;
            }

            // Rows 19B and 20B with category 25 and second parameter 1 give the event chosen for
            // each input.
            if (comRegEx.ValidaExpressao("19B,3,25,\\d{1,5}?,1,"))
            {
                _sensor1.SelectedValue = comRegEx.Split(',')[3].ToInt();
                return;
            }
            if (comRegEx.ValidaExpressao("20B,3,25,\\d{1,5}?,1,"))
            {
                _sensor2.SelectedValue = comRegEx.Split(',')[3].ToInt();
                return;
            }

        }

        /// <summary>
        /// Parses a tracker report line that contains the IMEI. Its space-separated tokens are
        /// joined with '|' and split again, so field 0 is the event ID and field 2 the status bits.
        /// The positions of the other fields depend on Mascara. A wake-up report carries only the
        /// sequence, in field 2.
        /// </summary>
        private void TrataRetornoDebug(string retorno)
        {
            string comRegEx = string.Empty;


            foreach (var item in retorno.TrimStart().TrimEnd().Split(' '))
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    comRegEx += item + "|";
                }
            }

            // The device-ID reply also contains the IMEI, and it is skipped here.
            if (!retorno.Contains("$TTDEVID:") && retorno.Contains(IMEI))
            {
                string[] splitStatus = comRegEx.Split('|');
                _debug_evento.Text = EventoIDToEvento(splitStatus[0]);
                if (splitStatus[0].ToInt() != (int)EventosRastreador.WakeUp)
                {
                    int status = splitStatus[2].ToInt();
                    // The two inputs count as active when their bits are clear, and the outputs
                    // and ignition when their bits are set. For a status of 261 (0x105), bit 0 is
                    // set so sensor 1 is off, bit 1 is clear so sensor 2 is on, bit 2 sets output
                    // 1, bits 4 and 5 are clear, and bit 8 sets ignition.
                    _debug_sensor1.Checked = (status & 0x001) == 0;
                    _debug_sensor2.Checked = (status & 0x002) == 0;
                    _debug_atuador1.Checked = (status & 0x004) != 0;
                    _debug_atuador2.Checked = (status & 0x010) != 0;
                    _debug_atuador3.Checked = (status & 0x020) != 0;
                    _debug_ignicao.Checked = (status & 0x100) != 0;

                    // The analog readings follow field 2 when their mask bits are present: analog 2
                    // is field 4 after analog 1, else field 3.
                    if ((Mascara & 0x010) != 0)
                    {
                        _debug_analogico1.Text = string.Format("Sensor Analogico 1 - {0} mvolts", splitStatus[3]);
                    }

                    if ((Mascara & 0x020) != 0)
                    {
                        _debug_analogico2.Text = string.Format("Sensor Analogico 2 - {0} mvolts", splitStatus[(Mascara & 0x010) != 0 ? 4 : 3]);
                    }

                    // The RMC sentence is at field 4 plus one for each analog reading present:
                    // field 4 with none, 5 with one and 6 with both.
                    if ((Mascara & 0x010) != 0 && (Mascara & 0x020) != 0)
                    {
                        TrataGPRMC(splitStatus[6]);
                    }
                    else if ((Mascara & 0x010) == 0 && (Mascara & 0x020) == 0)
                    {
                        TrataGPRMC(splitStatus[4]);
                    }
                    else
                    {
                        TrataGPRMC(splitStatus[5]);
                    }

                    // From here on the fields use fixed positions, 7 to 12, whatever the analog
                    // bits.
                    if ((Mascara & 0x20000) != 0)
                    {
                        _debug_voltagem.Text = string.Format("{0}% de Bateria Interna", splitStatus[7]);
                    }

                    if ((Mascara & 0x100000) != 0)
                    {
                        _debug_odometroT.Text = string.Format("{0} metros", splitStatus[9]);
                    }

                    if ((Mascara & 0x200000) != 0)
                    {
                        _debug_odometroP.Text = string.Format("{0} metros", splitStatus[8]);
                    }

                    DateTime dtEvento = new DateTime();
                    string dataEvento = ((Mascara & 0x400000) != 0) ? splitStatus[10] : string.Empty;
                    // The event time is 14 digits, year first. AssumeUniversal without
                    // AdjustToUniversal gives a local time, so the label shows the local
                    // equivalent of the UTC value. A failed parse leaves the label as it was.
                    if (!string.IsNullOrWhiteSpace(dataEvento) && DateTime.TryParseExact(dataEvento, "yyyyMMddHHmmss", null, DateTimeStyles.AssumeUniversal, out dtEvento))
                    {
                        _debug_dtevento.Text = dtEvento.ToString("dd/MM/yyyy HH:mm:ss");
                    }


                    if ((Mascara & 0x1000000) != 0)
                    {
                        // The field is in millivolts and is shown with two digits before the
                        // point, so 12540 gives 12.54 volts and 9800 gives 09.80 volts.
                        _debug_tensao.Text = string.Format("{0:00.00} volts", splitStatus[11].ToInt() / 1000.0);
                    }

                    if ((Mascara & 0x10000000) != 0)
                    {
                        _debug_sequencia.Text = Auxiliares.BytesToInt(splitStatus[12].ToBytes()).ToString();
                    }

                }
                else
                {
                    // A wake-up report has no status field, so field 2 is read as the sequence.
                    _debug_sequencia.Text = Auxiliares.BytesToInt(splitStatus[2].ToBytes()).ToString();
                }
            }
        }

        /// <summary>
        /// Reads a comma-separated RMC sentence in the standard NMEA layout: time in field 1,
        /// status in 2, latitude and hemisphere in 3 and 4, longitude and hemisphere in 5 and 6,
        /// speed in knots in 7, course in 8 and date in 9. A sentence with fewer than ten fields
        /// throws at once.
        /// </summary>
        private void TrataGPRMC(string valor)
        {
            DateTime dtGPS = new DateTime();
            // The time drops its fraction and is joined with the date, giving twelve digits in
            // HHmmssddMMyy order. AssumeUniversal makes the shown time local.
            string dataGPS = valor.Split(',')[1].Split('.')[0];
            dataGPS += valor.Split(',')[9];

            if (!string.IsNullOrWhiteSpace(dataGPS) && DateTime.TryParseExact(dataGPS, "HHmmssddMMyy", null, DateTimeStyles.AssumeUniversal, out dtGPS))
            {
                _debug_dtgps.Text = dtGPS.ToString("dd/MM/yyyy HH:mm:ss");
            }

            // Only status A counts as a valid fix. Any other letter shows Inválido.
            _debug_validade_gps.Text = valor.Split(',')[2].Equals("A") ? "Valido" : "Inválido";
            _debug_latitude.Text = GenerateGPSCordinate(valor.Split(',')[3], valor.Split(',')[4]);
            _debug_longitude.Text = GenerateGPSCordinate(valor.Split(',')[5], valor.Split(',')[6]);

            if (!string.IsNullOrWhiteSpace(valor.Split(',')[7]))
            {
                // Speed is knots times 1.852, rounded, so 10.0 knots gives 18.52, shown as 19
                // km/h. An empty field shows 0.
                _debug_velocidade.Text = (float.Parse(valor.Split(',')[7], CultureInfo.InvariantCulture) * 1.852).ToString("0") + " km/h";
            }
            else
            {
                _debug_velocidade.Text = "0 km/h";
            }

            if (!string.IsNullOrWhiteSpace(valor.Split(',')[8]))
            {
                // The course is rounded to whole degrees, so 84.4 shows 84°.
                _debug_proa.Text = float.Parse(valor.Split(',')[8], CultureInfo.InvariantCulture).ToString("0") + "°";
            }
            else
            {
                _debug_proa.Text = "0°";
            }
        }

        /// <summary>
        /// Turns NMEA degrees-and-minutes into signed decimal degrees with six places. A whole part
        /// of four digits means two degree digits; anything else means three. For 2330.0000 with S,
        /// the degrees are 23 and the minutes 30.0000; 30 / 60 = 0.5, whose six decimals are
        /// appended to give 23.500000, negated for the south to -23.500000. An empty coordinate
        /// returns 0.0, and a parse failure returns whatever result held at that point.
        /// </summary>
        private string GenerateGPSCordinate(string coordenada, string hemisferio)
        {
            string result = "0.0";
            string minutos = "";

            float fracaoGraus = 0, graus = 0;

            if (coordenada.Length > 0)
            {
                try
                {
                    if (coordenada.Split('.')[0].Length == 4)
                    {
                        result = coordenada.Substring(0, 2);
                        minutos = coordenada.Substring(2, coordenada.Length - 2);
                    }
                    else
                    {
                        result = coordenada.Substring(0, 3);
                        minutos = coordenada.Substring(3, coordenada.Length - 3);
                    }

                    fracaoGraus = float.Parse(minutos, CultureInfo.InvariantCulture);
                    fracaoGraus = fracaoGraus / 60;
                    result += ".";
                    result += fracaoGraus.ToString("0.000000", CultureInfo.InvariantCulture).Split('.')[1];
                    graus = float.Parse(result, CultureInfo.InvariantCulture);
                    if (hemisferio.Equals("S") || hemisferio.Equals("W"))
                        graus *= -1;

                    result = graus.ToString("0.000000", CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {

                }
            }

            return result;
        }

        /// <summary>
        /// Maps a report's event ID to display text. An ID with no case shows Evento Desconhecido
        /// followed by the raw ID.
        /// </summary>
        private string EventoIDToEvento(string evento)
        {
            string resultado = string.Empty;

            switch ((EventosRastreador)evento.ToInt())
            {
                case EventosRastreador.Posicao:
                    resultado = "Posição";
                    break;
                case EventosRastreador.InicioSleep:
                    resultado = "Modo Sleep";
                    break;
                case EventosRastreador.PosicaoEmSleep:
                    resultado = "Posição em Sleep";
                    break;
                case EventosRastreador.IgnicaoOn:
                    resultado = "Ignição On";
                    break;
                case EventosRastreador.IgnicaoOff:
                    resultado = "Ignição Off";
                    break;
                case EventosRastreador.ExcessoVelocidade:
                    resultado = "Excesso de Velocidade";
                    break;
                case EventosRastreador.BateriaPerda:
                    resultado = "Bateria Perda";
                    break;
                case EventosRastreador.BateriaConexao:
                    resultado = "Bateria Conexão";
                    break;
                case EventosRastreador.Jammer:
                    resultado = "Jammer Detectado";
                    break;
                case EventosRastreador.AntenaGPSPerda:
                    resultado = "Antena GPS Perda";
                    break;
                case EventosRastreador.AntenaGPSConexao:
                    resultado = "Antena GPS Conexão";
                    break;
                case EventosRastreador.BateriaInternaPerda:
                    resultado = "Bateria Interna Perda";
                    break;
                case EventosRastreador.BateriaInternaConexao:
                    resultado = "Bateria Interna Conexão";
                    break;
                case EventosRastreador.BotaoPanico:
                    resultado = "Botão Pänico";
                    break;
                case EventosRastreador.PainelViolacao:
                    resultado = "Painel Violado";
                    break;
                case EventosRastreador.SensorConfiguravel1Violacao:
                    resultado = "Sensor Configuravel 1 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel1Restaure:
                    resultado = "Sensor Configuravel 1 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel2Violacao:
                    resultado = "Sensor Configuravel 2 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel2Restaure:
                    resultado = "Sensor Configuravel 2 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel3Violacao:
                    resultado = "Sensor Configuravel 3 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel3Restaure:
                    resultado = "Sensor Configuravel 3 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel4Violacao:
                    resultado = "Sensor Configuravel 4 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel4Restaure:
                    resultado = "Sensor Configuravel 4 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel5Violacao:
                    resultado = "Sensor Configuravel 5 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel5Restaure:
                    resultado = "Sensor Configuravel 5 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel6Violacao:
                    resultado = "Sensor Configuravel 6 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel6Restaure:
                    resultado = "Sensor Configuravel 6 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel7Violacao:
                    resultado = "Sensor Configuravel 7 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel7Restaure:
                    resultado = "Sensor Configuravel 7 Restaure";
                    break;
                case EventosRastreador.SensorConfiguravel8Violacao:
                    resultado = "Sensor Configuravel 8 Violado";
                    break;
                case EventosRastreador.SensorConfiguravel8Restaure:
                    resultado = "Sensor Configuravel 8 Restaure";
                    break;
                case EventosRastreador.PainelRestaure:
                    resultado = "Painel Restaurado";
                    break;
                case EventosRastreador.WakeUp:
                    resultado = "Keep Alive";
                    break;
                case EventosRastreador.RetornouVelocidade:
                    resultado = "Retornou a velocidade permitida";
                    break;
                case EventosRastreador.JammerBloqueio:
                    resultado = "Bloqueio por Regra de Jammer";
                    break;
                case EventosRastreador.JammerDesbloqueio:
                    resultado = "Desbloqueio por Regra de Jammer";
                    break;
                default:
                    resultado = "Evento Desconhecido " + evento;
                    break;
            }

            return resultado;
        }

        /// <summary>
        /// Queues the full read again, and the replies refill the form.
        /// </summary>
        private void btnLer_Click(object sender, EventArgs e)
        {
            SolicitaConfiguracoes();
        }

        private void label40_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the port if it was ever opened and is still open. After that, EnviaComando writes
        /// nothing, because its IsOpen test fails.
        /// </summary>
        private void Principal_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (porta != null && porta.IsOpen)
            {
                porta.Close();
            }
        }

        /// <summary>
        /// Queues the queries whose replies TrataRetornoConsultas and TrataRetornoConsultaEvento
        /// use to fill the form, then starts the writer. It clears configurando first, so the
        /// device-ID reply to an earlier write no longer shows the success message, and the polling
        /// loop resumes once the queue is empty. Replies are handled one by one as they arrive, in
        /// the order the queries were queued.
        /// </summary>
        private void SolicitaConfiguracoes()
        {
            listadebug.Items.Clear();
            configurando = false;
            SetText("Executando Leitura da Configuração");
            DisparaComando(ConsultarAPN());
            DisparaComando(ConsultarIPs());
            DisparaComando(ConsultarUsuarioSenhaAPN());
            DisparaComando(ConsultarWakeUp());
            DisparaComando(ConsultarMascaras());
            DisparaComando(ConsultarContador());
            DisparaComando(SolicitarDeteccaoJammer());
            DisparaComando(SolicitarACK());
            DisparaComando(ConsultarEvento());
            DisparaComando(SolicitarExcessoVelocidade());
            EnviaComando();
        }

        /// <summary>
        /// Toggles the output driven by $TTIOCO3. ConfiguraMascaraPosicao is called only to refresh
        /// Mascara from the checkboxes. The query is queued first, but the choice between =0 and =1
        /// uses atuador1 as it is now, and atuador1 is flipped at once. The query's reply, handled
        /// later, may set atuador1 again from the device.
        /// </summary>
        private void _btnAtuador1_Click(object sender, EventArgs e)
        {
            ConfiguraMascaraPosicao();
            DisparaComando("AT$TTIOCO3?");
            if (atuador1)
            {
                DisparaComando("AT$TTIOCO3=0");
                atuador1 = false;
            }
            else
            {
                DisparaComando("AT$TTIOCO3=1");
                atuador1 = true;
            }


            EnviaComando();
        }

        /// <summary>
        /// Preset write: selects 2 minutes of communication time, 3 minutes until sleep and the
        /// default input events, then writes. All other fields keep what the form shows. Both time
        /// values exist in their maps, so the selection takes effect.
        /// </summary>
        private void btnPadraoLanriMex_Click(object sender, EventArgs e)
        {
            listadebug.Items.Clear();
            _tempoCom.SelectedValue = 120;
            _tempoAteSleep.SelectedValue = 180;
            _sensor1.SelectedValue = (int)EventosRastreador.BotaoPanico;
            _sensor2.SelectedValue = (int)EventosRastreador.SensorConfiguravel2Violacao;

            EnviaConfiguracoes();
        }

        /// <summary>
        /// Writes the form as it is, after clearing the command list.
        /// </summary>
        private void btnConfigurar_Click(object sender, EventArgs e)
        {
            listadebug.Items.Clear();
            EnviaConfiguracoes();
        }

        /// <summary>
        /// Opens or closes the port depending on portasAbertas. The first open creates the port,
        /// and later opens reuse it. Each open queues AT, the device-ID and output queries and then
        /// the full read. A close leaves the queue as it is. The common tail syncs the flags and
        /// buttons with porta.IsOpen.
        /// </summary>
        private void btnFechaPorta_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing enviando lets the next EnviaComando write the queue head again, even if
                // its reply never came.
                enviando = false;
                if (portasAbertas)
                {
                    porta.Close();
                    comboPortas.Enabled = true;
                    btnFechaPorta.Text = "Abrir Porta";
                    abasPrincipal.Visible = false;
                    label40.Visible = false;
                }
                else
                {
                    if (porta != null)
                    {
                        porta.Open();
                        comboPortas.Enabled = false;
                        btnFechaPorta.Text = "Fechar Porta";
                        abasPrincipal.Visible = true;
                        label40.Visible = true;
                        // The device-ID query is queued before the full read, so IMEI is set
                        // before any of the read replies arrive and report lines can be
                        // recognised.
                        DisparaComando("AT");

                        DisparaComando("AT$TTDEVID?");
                        DisparaComando("AT$TTIOCO3?");
                        SolicitaConfiguracoes();
                    }
                    else
                    {
                        // This local shadows the porta field, which is why the field is reached
                        // through this.porta below.
                        string porta = (string)comboPortas.SelectedItem;
                        if (string.IsNullOrEmpty(porta))
                        {
                            MessageBox.Show("Não é possivel abrir a porta pois não foi selecionada nenhuma porta");
                            return;
                        }
                        else
                        {
                            // Uses 115200 baud, 8 data bits, no parity, one stop bit and no
                            // handshake. Reads and writes time out after 2000 ms.
                            this.porta = new SerialPort(porta, 115200, Parity.None, 8, StopBits.One);
                            this.porta.Handshake = Handshake.None;
                            this.porta.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                            this.porta.WriteTimeout = 2000;
                            this.porta.ReadTimeout = 2000;
                            comboPortas.Enabled = false;
                            btnFechaPorta.Text = "Fechar Porta";
                            // If Open throws, the field already holds the new port, so the next
                            // click takes the reuse branch with this port name. The catch resets
                            // the combo and the button.
                            this.porta.Open();
                            abasPrincipal.Visible = true;
                            label40.Visible = true;
                            DisparaComando("AT");

                            DisparaComando("AT$TTDEVID?");
                            DisparaComando("AT$TTIOCO3?");
                            SolicitaConfiguracoes();
                        }
                    }
                }

                // Both branches end here. No reply can be handled before this runs, because
                // si_DataReceived is posted to this same UI thread, so the reset inside
                // AlteraEdicaoCampos does not overwrite values being read.
                portasAbertas = porta.IsOpen;
                btnLer.Enabled = porta.IsOpen;
                btnConfigurar.Enabled = porta.IsOpen;
                btnPadraoLanriMex.Enabled = porta.IsOpen;
                AlteraEdicaoCampos(portasAbertas);

                abasPrincipal.Visible = portasAbertas;
            }
            catch (Exception ex)
            {
                // A failure in either branch, including a close, shows the open-failure message
                // and puts the combo and button back in the closed state. portasAbertas is left
                // unchanged.
                MessageBox.Show("Não foi possivel abrir a porta\nVerifique se a porta ja não está aberta em outra aplicação");
                comboPortas.Enabled = true;
                btnFechaPorta.Text = "Abrir Porta";
                Logs.GravaExcessao(ex, "");
            }
        }
    }
}
