/*
 * Checks the window as it first appears: visible, titled with a four-part version, listing the
 * system's serial ports, with tabs hidden and Ler, Gravar and LanriMex disabled until a port is
 * opened.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evletec.Configuradores.TT8750Pluss.Tests
{
    public class InicioTests
    {
        [Fact]
        public void JanelaAbreComVersaoPortasEBotoesDesabilitados()
        {
            using (var f = new Formulario())
            {
                Assert.True(f.Janela.Visible);
                Assert.Matches(@" Ver\. \d+\.\d+\.\d+\.\d+$", f.Janela.Text);
                Assert.Equal(SerialPort.GetPortNames(), f.Campo<ComboBox>("comboPortas").Items.Cast<string>());
                Assert.False(f.Campo<TabControl>("abasPrincipal").Visible);
                Assert.False(f.Campo<Button>("btnLer").Enabled);
                Assert.False(f.Campo<Button>("btnConfigurar").Enabled);
                Assert.False(f.Campo<Button>("btnPadraoLanriMex").Enabled);
            }
        }
    }
}
