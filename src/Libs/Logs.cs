using System;
using System.IO;

namespace Evletec.Libs
{
    public static class Logs
    {
        /// <summary>
        /// Appends the time, the message and the exception to Log.txt in the program's folder. It
        /// is called from catch blocks, so it never throws.
        /// </summary>
        public static void GravaExcessao(Exception ex, string mensagem)
        {
            try
            {
                string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");
                File.AppendAllText(arquivo, string.Format("{0:dd/MM/yyyy HH:mm:ss} {1}{2}{3}{2}", DateTime.Now, mensagem, Environment.NewLine, ex));
            }
            catch (Exception)
            {
            }
        }
    }
}
