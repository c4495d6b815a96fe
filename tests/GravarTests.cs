/*
 * Drives the Gravar and LanriMex buttons on a form whose port is never opened, so each click only
 * fills the pending command queue, and checks that queue. Helpers fill the required APN, user and
 * password, set every option check box, and assert the relative order of commands that need not be
 * adjacent. Gravar disables the inputs and ends with AT$TTDEVID?. The TTDEVID reply passed to the
 * reply handler is what ends the recording, shows the success message and enables the inputs
 * again.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evletec.Configuradores.TT8750Pluss.Tests
{
    public class GravarTests
    {
        /// <summary>
        /// A form with a port that was never opened, and APN, user and password filled.
        /// </summary>
        static Formulario Preenchido()
        {
            // Commands are queued but never written, so Comandos shows exactly what a click
            // produced.
            var f = Formulario.ComPortaNaoAberta();
            f.Campo<TextBox>("_apn").Text = "apn.teste";
            f.Campo<TextBox>("_usuario").Text = "usuario1";
            f.Campo<TextBox>("_senha").Text = "senha1";
            return f;
        }

        static void Marca(Formulario f, params string[] caixas)
        {
            // Every one of the ten boxes is set, so Marca(f) with no names unchecks them all and
            // nothing from an earlier click carries over.
            foreach (var nome in new[] { "_sensorAnalogico1", "_sensorAnalogico2", "_bateriaInterna", "_bateriaPrincipal",
                "_odometroGPS", "_odometroParcial", "_isDebug", "_excesso_velocidade_ativar", "_jammer", "_jammerBloqueio" })
            {
                f.Campo<CheckBox>(nome).Checked = caixas.Contains(nome);
            }
        }

        static void AntesDe(Formulario f, params string[] comandos)
        {
            // IndexOf finds the first occurrence, so a repeated command is placed by its first
            // copy; other commands may sit between the listed ones.
            var posicoes = comandos.Select(c => f.Comandos.IndexOf(c)).ToList();
            Assert.DoesNotContain(-1, posicoes);
            // The positions must already be ascending: positions 3, 7, 12 pass, while 3, 12, 7
            // fail.
            Assert.Equal(posicoes.OrderBy(p => p), posicoes);
        }

        [Fact]
        public void GravarEnfileiraAConfiguracaoDaTelaEOTTDEVIDConfirma()
        {
            using (var f = Preenchido())
            {
                Marca(f, "_sensorAnalogico1", "_bateriaInterna");
                // With index 1, slot 2 of AT$TTSRVDST gets an address of its own while slots 1, 3,
                // 4 and 5 share the other one.
                f.Campo<ComboBox>("_ServidorIpCombo").SelectedIndex = 1;
                // The three time combos map to AT$TTCNT slots 1, 2 and 3, and the three output
                // combos become the fourth field of AT$TTFNT entries 16, 17 and 18.
                f.Campo<ComboBox>("_tempoCom").SelectedValue = 60;
                f.Campo<ComboBox>("_tempoAteSleep").SelectedValue = 300;
                f.Campo<ComboBox>("_tempoEmSleep").SelectedValue = 3600;
                f.Campo<ComboBox>("_atuador1").SelectedValue = 1;
                f.Campo<ComboBox>("_atuador2").SelectedValue = 0;
                f.Campo<ComboBox>("_atuador3").SelectedValue = 1;

                f.Clica("btnConfigurar_Click");

                Assert.Equal(new[] {
                    "AT&F", "AT&W", "AT$RESET", "AT+CGDCONT=1,\"IP\",\"apn.teste\"", "AT$CGPCO=1,\"usuario1,senha1\",0",
                    "AT$TTSRVDST=1,1,\"203.0.113.13\",6502,2", "AT$TTSRVDST=2,1,\"203.0.113.14\",6502,2",
                    "AT$TTSRVDST=3,1,\"203.0.113.13\",6502,2", "AT$TTSRVDST=4,1,\"203.0.113.13\",6502,2",
                    "AT$TTSRVDST=5,1,\"203.0.113.13\",6502,2" }, f.Comandos.Take(10));
                // Base mask 134222030 with AntenaGPS (9), NumeroSatelites (16), Analogico1 (4) and
                // BateriaInterna (17).
                AntesDe(f, "AT$TTSRVDST=5,1,\"203.0.113.13\",6502,2", "AT$TTMSGMASK=1,134419166", "AT$TTCNT=1,2,60,0",
                    "AT$TTCNT=2,2,300,0", "AT$TTCNT=3,2,3600,0", "AT$TTFNT=16,3,3,1,0", "AT$TTFNT=17,3,5,0,0", "AT$TTFNT=18,3,6,1,0");
                // Queued last so that its reply marks the end of the recording; until then the APN
                // box stays disabled.
                Assert.Equal("AT$TTDEVID?", f.Comandos.Last());
                Assert.False(f.Campo<TextBox>("_apn").Enabled);

                // This reply ends the recording: one success message, the status label, the inputs
                // enabled again and the configurando flag cleared.
                f.Recebe("$TTDEVID:\"358000012345678\"");
                Assert.Equal(new[] { "Configuração Gravada com Sucesso" }, f.Mensagens);
                Assert.Equal("Configuração Gravada com Sucesso", f.Campo<ToolStripStatusLabel>("_lblMensagemConfigurando").Text);
                Assert.True(f.Campo<TextBox>("_apn").Enabled);
                Assert.False(f.Campo<bool>("configurando"));
            }
        }

        [Fact]
        public void GravarSemAPNUsuarioOuSenhaMostraAMensagemENadaEnfileira()
        {
            // Each of the three fields is blanked in turn on a fresh form, so each one is checked
            // alone.
            var campos = new[] { "_apn", "_usuario", "_senha" };
            foreach (var campo in campos)
            {
                using (var f = Preenchido())
                {
                    // Enabled, as after Abrir Porta.
                    foreach (var caixa in campos)
                    {
                        f.Campo<TextBox>(caixa).Enabled = true;
                    }
                    // A value of only a space is rejected.
                    f.Campo<TextBox>(campo).Text = " ";
                    f.Clica("btnConfigurar_Click");
                    Assert.Equal(new[] { "É preciso informar a APN, usuario e senha para poder enviar a configuração" }, f.Mensagens);
                    // Validation stops the click before any command, even AT&F, is queued.
                    Assert.Empty(f.Comandos);
                    // The missing value can still be typed.
                    Assert.All(campos, caixa => Assert.True(f.Campo<TextBox>(caixa).Enabled));
                }
            }
        }

        [Fact]
        public void PadraoLanriMexDefineTemposESensoresEGrava()
        {
            using (var f = Preenchido())
            {
                f.Campo<ComboBox>("_tempoCom").SelectedValue = 600;
                f.Campo<ComboBox>("_tempoAteSleep").SelectedValue = 3600;
                f.Campo<ComboBox>("_sensor1").SelectedValue = 862;
                f.Campo<ComboBox>("_sensor2").SelectedValue = 5055;

                f.Clica("btnPadraoLanriMex_Click");

                Assert.Equal(120, f.Campo<ComboBox>("_tempoCom").SelectedValue);
                Assert.Equal(180, f.Campo<ComboBox>("_tempoAteSleep").SelectedValue);
                Assert.Equal(6, f.Campo<ComboBox>("_sensor1").SelectedValue);
                Assert.Equal(864, f.Campo<ComboBox>("_sensor2").SelectedValue);
                // The preset values reach the commands: 120 and 180 in AT$TTCNT slots 1 and 2, and
                // sensors 6 and 864 as AT$TTFNT entries 19 and 20, between the reset and the final
                // AT$TTDEVID?.
                AntesDe(f, "AT&F", "AT$TTCNT=1,2,120,0", "AT$TTCNT=2,2,180,0", "AT$TTFNT=19,3,25,6,1", "AT$TTFNT=20,3,25,864,1", "AT$TTDEVID?");
            }
        }

        [Fact]
        public void EntradasGravamViolacaoERestauroEODebugAcrescentaACategoria57()
        {
            using (var f = Preenchido())
            {
                // All boxes unchecked, so no category-57 debug copies and no optional features are
                // written.
                Marca(f);
                // Sensor 1 at 6 writes no restore entry 31, while sensor 2 at 5055 gets restore
                // entry 32 with 5054.
                f.Campo<ComboBox>("_sensor1").SelectedValue = 6;
                f.Campo<ComboBox>("_sensor2").SelectedValue = 5055;
                f.Clica("btnConfigurar_Click");
                // The panic button has no restore entry.
                AntesDe(f, "AT$TTFNT=19,0,0,0,0", "AT$TTFNT=19,3,25,6,1", "AT$TTFNT=20,0,1,0,0", "AT$TTFNT=20,3,25,5055,1",
                    "AT$TTFNT=32,0,1,1,1", "AT$TTFNT=32,3,25,5054,1");
                Assert.DoesNotContain(f.Comandos, c => c.StartsWith("AT$TTFNT=31,") || c.Contains(",57,"));

                // The queue is emptied between clicks, so each pass is judged only by its own
                // commands.
                f.Campo<System.Collections.Generic.List<string>>("comandosPendentes").Clear();
                Marca(f, "_isDebug");
                // With debug on, sensor 1 at 862 gets restore 863 and sensor 2 at 876 gets 877;
                // entries 0, 19, 31 and 32 each gain a category-57 twin after their category-25
                // line.
                f.Campo<ComboBox>("_sensor1").SelectedValue = 862;
                f.Campo<ComboBox>("_sensor2").SelectedValue = 876;
                f.Clica("btnConfigurar_Click");
                AntesDe(f, "AT$TTFNT=0,3,25,960,0", "AT$TTFNT=0,3,57,960,0", "AT$TTFNT=19,0,0,0,0", "AT$TTFNT=19,3,25,862,1",
                    "AT$TTFNT=19,3,57,862,1", "AT$TTFNT=31,0,0,1,1", "AT$TTFNT=31,3,25,863,1", "AT$TTFNT=31,3,57,863,1",
                    "AT$TTFNT=20,3,25,876,1", "AT$TTFNT=32,3,25,877,1", "AT$TTFNT=32,3,57,877,1");
            }
        }

        [Fact]
        public void ExcessoDeVelocidadeJammerEHodometroParcialSoQuandoMarcados()
        {
            using (var f = Preenchido())
            {
                // All four optional features on: partial odometer, speeding, jammer and jammer
                // blocking.
                Marca(f, "_excesso_velocidade_ativar", "_jammer", "_jammerBloqueio", "_odometroParcial");
                // 53 knots x 1.852 = 98.2 km/h, which is how the 98 typed here and the 53 sent
                // correspond.
                f.Campo<TextBox>("_velocidade").Text = "98";
                f.Campo<ComboBox>("_tempoExcessoVelocidade").SelectedValue = 10;
                // The three jammer values become the second AT$TTGSMJDC line, 1,20,30,40, written
                // after slot 0 is filled with 255s.
                f.Campo<NumericUpDown>("_jammerSinal").Value = 20;
                f.Campo<NumericUpDown>("_jammerC1").Value = 30;
                f.Campo<NumericUpDown>("_jammerTempo").Value = 40;
                f.Clica("btnConfigurar_Click");
                // 98 km/h, as Ler shows 53 knots, goes back in knots as 53.
                AntesDe(f, "AT$TTSTOCMD=3,\"AT$TTTRODOM=0\"", "AT$TTFNT=21,3,28,3,0", "AT$TTOVSDEF=3,0,0", "AT$TTOVSDEF=1,53,10",
                    "AT$TTFNT=33,0,27,1,1", "AT$TTFNT=33,3,25,811,1", "AT$TTFNT=34,0,27,1,0", "AT$TTFNT=34,3,25,847,1",
                    "AT$TTGSMJDC=0,255,255,255", "AT$TTGSMJDC=1,20,30,40", "AT$TTFNT=26,0,40,1,1", "AT$TTFNT=26,3,25,23,1",
                    "AT$TTSTOCMD=1,\"AT$TTIOCO3=1\"", "AT$TTFNT=26,3,28,1,0", "AT$TTFNT=26,3,25,1300,1",
                    "AT$TTSTOCMD=2,\"AT$TTIOCO3=0\"", "AT$TTFNT=35,0,40,0,0", "AT$TTFNT=35,3,25,9786,1", "AT$TTFNT=35,3,28,2,0");

                f.Campo<System.Collections.Generic.List<string>>("comandosPendentes").Clear();
                // Jammer alone: its entry 26 remains, while the stored commands, entries 33 and 35
                // and the odometer function are gone.
                Marca(f, "_jammer");
                f.Clica("btnConfigurar_Click");
                Assert.Contains("AT$TTFNT=26,3,25,23,1", f.Comandos);
                Assert.DoesNotContain(f.Comandos, c => c.StartsWith("AT$TTSTOCMD") || c.StartsWith("AT$TTFNT=35,") || c.StartsWith("AT$TTFNT=33,")
                    || c == "AT$TTFNT=21,3,28,3,0");
                // With speeding off, exactly three AT$TTOVSDEF commands are still queued.
                Assert.Equal(3, f.Comandos.Count(c => c.StartsWith("AT$TTOVSDEF=")));

                f.Campo<System.Collections.Generic.List<string>>("comandosPendentes").Clear();
                Marca(f);
                f.Clica("btnConfigurar_Click");
                Assert.DoesNotContain(f.Comandos, c => c.StartsWith("AT$TTFNT=26,"));
            }
        }
    }
}
