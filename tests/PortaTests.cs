/*
 * Runs the form against a serial device. A class fixture starts a Python script that serves a
 * tracker on a fixed port path and logs each command line it gets, and the tests open that port
 * through the form's own button. The constructor starts the serial event pump from Lancador, so
 * the form's DataReceived handler runs as it would on Windows. One test instead builds a
 * pseudo-terminal through libc to deliver a reply in pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evletec.Configuradores.TT8750Pluss.Tests
{
    /// <summary>
    /// Runs the tracker stand-in (stubs/rastreador.py) on its own port for the tests of this class.
    /// </summary>
    public sealed class Rastreador : IDisposable
    {
        public const string Porta = "/dev/ttyUSB9";
        public readonly string IMEI;
        /// <summary>
        /// The command lines it has received, in order.
        /// </summary>
        public readonly List<string> Recebidos = new List<string>();
        readonly Process processo;

        public Rastreador()
        {
            var pasta = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binary folder through its parents until a folder holding
            // stubs/rastreador.py is found.
            while (!File.Exists(Path.Combine(pasta, "stubs", "rastreador.py")))
            {
                // TrimEnd drops the trailing slash of BaseDirectory, so GetDirectoryName yields
                // the parent and not the same folder.
                pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            }
            processo = Process.Start(new ProcessStartInfo("python3", Path.Combine(pasta, "stubs", "rastreador.py") + " " + Porta)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Its first line, once the port is linked, ends with the IMEI.
            var linha = processo.StandardOutput.ReadLine();
            IMEI = linha.Substring(linha.LastIndexOf(' ') + 1);
            new Thread(() =>
            {
                string recebido;
                while ((recebido = processo.StandardOutput.ReadLine()) != null)
                {
                    // The list is filled from this thread and read by the tests, so both sides
                    // lock it.
                    lock (Recebidos)
                    {
                        // Each later output line has two characters before the command, and they
                        // are dropped.
                        Recebidos.Add(recebido.Substring(2));
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            processo.Kill();
            processo.WaitForExit();
            File.Delete(Porta);
        }
    }

    public class PortaTests : IClassFixture<Rastreador>
    {
        readonly Rastreador rastreador;

        public PortaTests(Rastreador rastreador)
        {
            this.rastreador = rastreador;
            // Starts the loop that raises DataReceived for the form's open port; it starts only
            // once, however many test instances are built.
            Lancador.IniciaEventosSerial();
        }

        static Formulario AbrePorta()
        {
            var f = new Formulario();
            f.Campo<ComboBox>("comboPortas").SelectedItem = Rastreador.Porta;
            // The same button opens and closes the port depending on its state; here it opens the
            // port picked in comboPortas.
            f.Clica("btnFechaPorta_Click");
            return f;
        }

        [Fact]
        public void AbrirPortaLeORastreadorEFecharPortaEscondeAsAbas()
        {
            using (var f = AbrePorta())
            {
                Assert.True(f.Campo<SerialPort>("porta").IsOpen);
                Assert.True(f.Campo<TabControl>("abasPrincipal").Visible);
                Assert.True(f.Campo<Button>("btnLer").Enabled);
                Assert.True(f.Campo<Button>("btnConfigurar").Enabled);
                Assert.True(f.Campo<Button>("btnPadraoLanriMex").Enabled);
                // Opening queues AT, the IMEI query, the output 3 query and the APN query ahead of
                // the rest.
                Assert.Equal(new[] { "AT", "AT$TTDEVID?", "AT$TTIOCO3?", "AT+CGDCONT?" }, f.Comandos.GetRange(0, 4));

                var serial = rastreador.IMEI.Substring(rastreador.IMEI.Length - 9);
                Assert.True(f.Espera(() => f.Campo<Label>("_serialAparelho").Text == serial && f.Campo<TextBox>("_senha").Text == "senha", 30));
                Assert.Equal("apn.exemplo", f.Campo<TextBox>("_apn").Text);
                Assert.Equal("usuario", f.Campo<TextBox>("_usuario").Text);
                Assert.Equal("senha", f.Campo<TextBox>("_senha").Text);

                // A second click closes the port, hides the tabs, disables the buttons and brings
                // back the Abrir Porta text.
                f.Clica("btnFechaPorta_Click");
                Assert.False(f.Campo<SerialPort>("porta").IsOpen);
                Assert.False(f.Campo<TabControl>("abasPrincipal").Visible);
                Assert.False(f.Campo<Button>("btnLer").Enabled);
                Assert.Equal("Abrir Porta", f.Campo<Button>("btnFechaPorta").Text);
            }
        }

        [Fact]
        public void LerDuranteOutraLeituraEnviaCadaComandoUmaVez()
        {
            lock (rastreador.Recebidos)
            {
                rastreador.Recebidos.Clear();
            }
            using (var f = AbrePorta())
            {
                // Comandos returns a new list, so this is a snapshot of what opening queued; Ler's
                // additions are appended after it.
                var esperados = f.Comandos;
                f.Clica("btnLer_Click");
                esperados.AddRange(f.Comandos.Skip(esperados.Count));
                Assert.Equal(23, esperados.Count);
                // Waits up to 40 seconds for the script to log as many lines, then requires the
                // same commands in the same order, so no command was sent twice or skipped.
                Assert.True(f.Espera(() => rastreador.Recebidos.Count >= esperados.Count, 40));
                lock (rastreador.Recebidos)
                {
                    Assert.Equal(esperados, rastreador.Recebidos.Take(esperados.Count));
                }
            }
        }

        [DllImport("libc")]
        static extern int openpty(out int mestre, out int escravo, IntPtr nome, IntPtr termios, IntPtr janela);

        [DllImport("libc")]
        static extern IntPtr ttyname(int fd);

        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] dados, IntPtr tamanho);

        [DllImport("libc")]
        static extern int close(int fd);

        [Fact]
        public void RespostaQueChegaEmPedacosETratadaInteira()
        {
            // openpty returns 0 on success and gives a master and a slave descriptor; bytes
            // written to the master become input on the slave.
            int mestre, escravo;
            Assert.Equal(0, openpty(out mestre, out escravo, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
            try
            {
                // The pty port is a local and not a field of the form, so the background event
                // pump never reads it; only the explicit sp_DataReceived calls below do.
                using (var porta = new SerialPort(Marshal.PtrToStringAnsi(ttyname(escravo))))
                using (var f = Formulario.ComPortaNaoAberta())
                {
                    porta.Open();
                    // A pending command makes the form wait for its reply; the queue is expected
                    // to empty once the reply and OK arrive.
                    f.Campo<List<string>>("comandosPendentes").Add("AT$TTDEVID?");
                    // Each piece is read by its own DataReceived.
                    foreach (var pedaco in new[] { "\r\n$TTDEVID:\"35800001", "2345678\"\r\nO", "K\r\n" })
                    {
                        // The pieces split both the IMEI and the OK, so the handler must keep
                        // partial text until a line ends.
                        var bytes = Encoding.ASCII.GetBytes(pedaco);
                        write(mestre, bytes, (IntPtr)bytes.Length);
                        // Waits until the whole piece is readable, so one handler call consumes
                        // exactly that piece.
                        Assert.True(f.Espera(() => porta.BytesToRead == bytes.Length, 5));
                        typeof(Principal).GetMethod("sp_DataReceived", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(f.Janela, new object[] { porta, null });
                    }
                    Assert.True(f.Espera(() => f.Comandos.Count == 0, 5));
                    Assert.Equal("012345678", f.Campo<Label>("_serialAparelho").Text);
                }
            }
            finally
            {
                close(mestre);
                close(escravo);
            }
        }

        [Fact]
        public void FecharAJanelaFechaAPorta()
        {
            var f = AbrePorta();
            var porta = f.Campo<SerialPort>("porta");
            Assert.True(porta.IsOpen);
            // Closing the window must close the port it holds; Dispose afterwards closes and
            // disposes it again.
            f.Janela.Close();
            Assert.False(porta.IsOpen);
            f.Dispose();
        }

        [Fact]
        public void SemPortaEscolhidaMostraAMensagemENadaAbre()
        {
            using (var f = new Formulario())
            {
                f.Campo<ComboBox>("comboPortas").Items.Clear();
                f.Clica("btnFechaPorta_Click");
                Assert.Contains("Não é possivel abrir a porta pois não foi selecionada nenhuma porta", f.Mensagens);
                Assert.Null(f.Campo<SerialPort>("porta"));
                Assert.False(f.Campo<TabControl>("abasPrincipal").Visible);
                Assert.Equal("Abrir Porta", f.Campo<Button>("btnFechaPorta").Text);
            }
        }
    }
}
