using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Evletec.Configuradores.TT8750Pluss.Tests
{
    /// <summary>
    /// The program's window, shown, with its private controls and handlers reached by name. Every
    /// message box that it opens is closed and its text kept in Mensagens.
    /// </summary>
    internal sealed class Formulario : IDisposable
    {
        const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly Principal Janela;
        public readonly List<string> Mensagens = new List<string>();
        readonly System.Windows.Forms.Timer fechaMensagens = new System.Windows.Forms.Timer { Interval = 50 };

        public Formulario()
        {
            Janela = new Principal();
            Janela.Show();
            fechaMensagens.Tick += (s, e) =>
            {
                foreach (var caixa in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Mensagens.Add((string)caixa.GetType().GetField("msgbox_text", Privado).GetValue(caixa));
                    caixa.Close();
                }
            };
            fechaMensagens.Start();
            Application.DoEvents();
        }

        /// <summary>
        /// A form as after Abrir Porta, but with a port that was never opened, so that commands
        /// are only queued and nothing is written.
        /// </summary>
        public static Formulario ComPortaNaoAberta()
        {
            var f = new Formulario();
            f.Define("porta", new System.IO.Ports.SerialPort("/dev/nenhuma"));
            return f;
        }

        public T Campo<T>(string nome)
        {
            return (T)typeof(Principal).GetField(nome, Privado).GetValue(Janela);
        }

        public void Define(string nome, object valor)
        {
            typeof(Principal).GetField(nome, Privado).SetValue(Janela, valor);
        }

        public void Clica(string manipulador)
        {
            typeof(Principal).GetMethod(manipulador, Privado).Invoke(Janela, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Hands each line to the form's reply handler, as sp_DataReceived does.
        /// </summary>
        public void Recebe(params string[] linhas)
        {
            foreach (var linha in linhas)
            {
                typeof(Principal).GetMethod("si_DataReceived", Privado).Invoke(Janela, new object[] { linha });
            }
        }

        public List<string> Comandos
        {
            get { return Campo<List<string>>("comandosPendentes").Select(c => c.TrimEnd()).ToList(); }
        }

        public bool Espera(Func<bool> condicao, int segundos)
        {
            var relogio = Stopwatch.StartNew();
            while (!condicao() && relogio.Elapsed.TotalSeconds < segundos)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condicao();
        }

        public void Dispose()
        {
            fechaMensagens.Dispose();
            Janela.Close();
            Janela.Dispose();
        }
    }
}
