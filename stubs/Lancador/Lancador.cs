// Host part for Mono on Linux, not the product's code. It runs the configurator's own entry point
// (Program.Main) and, because Mono never raises SerialPort.DataReceived, raises it as Windows
// does: while a form of the program holds an open SerialPort with bytes to read, it calls that
// port's internal OnDataReceived, so that the program's own handler runs.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Evletec.Configuradores.TT8750Pluss
{
    public static class Lancador
    {
        static Thread eventosSerial;

        [STAThread]
        static void Main()
        {
            IniciaEventosSerial();
            typeof(Principal).Assembly.EntryPoint.Invoke(null, null);
        }

        public static void IniciaEventosSerial()
        {
            if (eventosSerial != null)
            {
                return;
            }

            const BindingFlags naoPublico = BindingFlags.Instance | BindingFlags.NonPublic;
            var disparaEvento = typeof(SerialPort).GetMethod("OnDataReceived", naoPublico, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            var argumentos = typeof(SerialDataReceivedEventArgs).GetConstructor(naoPublico, null, new[] { typeof(SerialData) }, null);

            eventosSerial = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        var formularios = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Principal).Assembly).ToList();
                        foreach (var formulario in formularios)
                        {
                            foreach (var campo in formulario.GetType().GetFields(naoPublico).Where(c => c.FieldType == typeof(SerialPort)))
                            {
                                var porta = (SerialPort)campo.GetValue(formulario);
                                if (porta != null && porta.IsOpen && porta.BytesToRead > 0)
                                {
                                    disparaEvento.Invoke(porta, new[] { argumentos.Invoke(new object[] { SerialData.Chars }) });
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A form or port that closes while it is looked at is taken up again on
                        // the next turn.
                    }
                    Thread.Sleep(20);
                }
            });
            eventosSerial.IsBackground = true;
            eventosSerial.Start();
        }
    }
}
