/*
 * Feeds tracker replies straight to the form's reply handler, with a port that is never opened,
 * and checks how each reply fills the screens. Ler queues ten queries, and the replies that follow
 * set the APN, credentials, mask boxes, timers, jammer, speeding and input/output entries; network
 * and status lines fill the Debug tab. A status line is only parsed after a TTDEVID reply, and
 * which fields precede its GPRMC sentence depends on the form's Mascara field. A timer polls the
 * network every five seconds while a port is flagged open.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evletec.Configuradores.TT8750Pluss.Tests
{
    public class LeituraTests
    {
        const string IMEI = "358000012345678";
        const string GPRMC = "$GPRMC,123519.00,A,2330.1234,S,04638.5678,E,10.5,84.4,131226,,,A*6A";

        [Fact]
        public void LerPreencheAsTelasComAsRespostas()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                f.Clica("btnLer_Click");
                Assert.Equal(new[] { "AT+CGDCONT?", "AT$TTSRVDST?", "AT$CGPCO?", "AT$TTWAKEUP?", "AT$TTMSGMASK?", "AT$TTCNT?",
                    "AT$TTGSMJDC?", "AT$TTACKCFG?", "AT$TTFNT?", "AT$TTOVSDEF?" }, f.Comandos);
                // Checked before the replies so the test shows that the replies read back clear
                // them.
                foreach (var nome in new[] { "_sensorAnalogico1", "_bateriaInterna", "_odometroParcial" })
                {
                    f.Campo<CheckBox>(nome).Checked = true;
                }

                // 32 + 2097152 + 16777216 = 18874400 on top of 134222030 gives the 153096430 of
                // mask 1.
                f.Recebe("+CGDCONT: 1,\"IP\",\"apn.lida\",\"0.0.0.0\",0,0", "OK", "$CGPCO:1,\"usuario2,senha2\",0", "OK",
                    // Mask 1: base 134222030 with Analogico2 (5), OdometroGPS (21) and BateriaExterna (24).
                    "$TTMSGMASK:00,402653190", "$TTMSGMASK:01,153096430", "OK");
                // Only counters 1, 2 and 3 reach the screen: 75 s between communications, 180 s
                // before sleep and 3600 s asleep; all others read 0.
                var limites = new Dictionary<int, int> { { 1, 75 }, { 2, 180 }, { 3, 3600 } };
                // After the 33rd counter line, numbered 0 to 32, contadorLendo is already false,
                // before any OK arrives.
                f.Recebe(Enumerable.Range(0, 33).Select(i => string.Format("$TTCNT:{0},2,{1},0", i, limites.ContainsKey(i) ? limites[i] : 0)).ToArray());
                Assert.False(f.Campo<bool>("contadorLendo"));
                // The TTFNT block is a header line, then one line per entry such as 19B 3 25 5055
                // 1, ending at OK; entries 16 to 18 carry the output values 1, 0, 1 in their
                // fourth field, and 19B and 20B carry the sensor codes.
                f.Recebe("OK", "$TTGSMJDC:1,20,30,90", "OK", "$TTOVSDEF:1,53,10", "$TTOVSDEF:2,0,0", "OK",
                    "$TTFNT:", "16A 3 3 1 0", "17A 3 5 0 0", "18A 3 6 1 0", "19A 0 0 0 0", "19B 3 25 5055 1", "20A 0 1 0 0", "20B 3 25 862 1", "OK",
                    "$TTDEVID:\"" + IMEI + "\"", "OK");

                Assert.Equal("apn.lida", f.Campo<TextBox>("_apn").Text);
                Assert.Equal("usuario2", f.Campo<TextBox>("_usuario").Text);
                Assert.Equal("senha2", f.Campo<TextBox>("_senha").Text);
                Assert.Equal(new[] { false, true, false, false, true, true }, new[] { "_sensorAnalogico1", "_sensorAnalogico2",
                    "_bateriaInterna", "_odometroParcial", "_odometroGPS", "_bateriaPrincipal" }.Select(n => f.Campo<CheckBox>(n).Checked));
                // A timer read from the tracker shows 75 as its value and 75 segundos as its text.
                Assert.Equal("75 segundos", f.Campo<ComboBox>("_tempoCom").Text);
                Assert.Equal(75, f.Campo<ComboBox>("_tempoCom").SelectedValue);
                Assert.Equal(180, f.Campo<ComboBox>("_tempoAteSleep").SelectedValue);
                Assert.Equal(3600, f.Campo<ComboBox>("_tempoEmSleep").SelectedValue);
                Assert.True(f.Campo<CheckBox>("_jammer").Checked);
                Assert.Equal(new decimal[] { 20, 30, 60 }, new[] { "_jammerSinal", "_jammerC1", "_jammerTempo" }.Select(n => f.Campo<NumericUpDown>(n).Value));
                Assert.True(f.Campo<CheckBox>("_excesso_velocidade_ativar").Checked);
                // The 53 knots read back is shown as 98 km/h, since 53 x 1.852 = 98.2.
                Assert.Equal("98", f.Campo<TextBox>("_velocidade").Text);
                Assert.Equal(10, f.Campo<ComboBox>("_tempoExcessoVelocidade").SelectedValue);
                Assert.Equal(new object[] { 1, 0, 1, 5055, 862 }, new[] { "_atuador1", "_atuador2", "_atuador3", "_sensor1", "_sensor2" }
                    .Select(n => f.Campo<ComboBox>(n).SelectedValue));
                Assert.False(f.Campo<bool>("lendoEventos"));
                Assert.Equal("012345678", f.Campo<Label>("_serialAparelho").Text);
                Assert.Empty(f.Mensagens);
            }
        }

        [Fact]
        public void RespostasDeRedeAparecemNaAbaDebug()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                // Each reply type fills its own label: CREG status 1 and CGREG status 5 give the
                // registered and roaming texts, TTNETIP the tracker's IP, and the four CEER
                // numbers the defining party, side, entity and cause.
                f.Recebe("+CREG: 0,1", "+CGREG: 0,5", "$TTNETIP:\"127.0.0.1\"", "+CEER: 1,0,11,17", "$CGEER: user authentication failed");
                Assert.Equal("Registrado na Rede", f.Campo<Label>("_StatusGPRS").Text);
                Assert.Equal("Registro na Rede em roaming", f.Campo<Label>("_StatusGPRS2").Text);
                Assert.Equal("127.0.0.1", f.Campo<Label>("_IpRastreador").Text);
                Assert.Equal("Definido: SkyPatrol", f.Campo<Label>("_defBy").Text);
                Assert.Equal("Originado: Rede", f.Campo<Label>("_origSide").Text);
                Assert.Equal("Entidade: SM", f.Campo<Label>("_orignEnt").Text);
                Assert.Equal("Usuario ocupado", f.Campo<Label>("_cEER").Text);
                Assert.Equal("Falha na autenticação do usuario", f.Campo<Label>("_cgEER").Text);

                // A CEER reply without the numeric fields is shown as text instead of being split
                // into labels.
                f.Recebe("+CEER: No error");
                Assert.Equal("CEER:  No error", f.Campo<Label>("_cEER").Text);
            }
        }

        [Fact]
        public void ACada5SegundosConsultaARedeSoForaDaGravacao()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                // Setting the flag without opening the port is enough to start the five-second
                // polling, so up to 7 seconds are allowed for the first round.
                f.Define("portasAbertas", true);
                Assert.True(f.Espera(() => f.Campo<List<string>>("comandosPendentes").Count >= 5, 7));
                Assert.Equal(new[] { "AT+CREG?", "AT+CGREG?", "AT$TTNETIP?", "at$ttlocgsm=1", "AT+CEER" }, f.Comandos.Take(5));

                // While configurando is set, a full polling period passes with nothing queued.
                f.Define("configurando", true);
                f.Campo<List<string>>("comandosPendentes").Clear();
                Thread.Sleep(5500);
                Assert.Empty(f.Comandos);

                // A command that awaits its reply holds the queries back.
                f.Campo<List<string>>("comandosPendentes").Add("AT$TTDEVID?");
                f.Define("configurando", false);
                Thread.Sleep(5500);
                Assert.Equal(new[] { "AT$TTDEVID?" }, f.Comandos);
                f.Define("portasAbertas", false);

                // Commands queued from several threads at once are all kept.
                var dispara = typeof(Principal).GetMethod("DisparaComando", BindingFlags.Instance | BindingFlags.NonPublic);
                f.Campo<List<string>>("comandosPendentes").Clear();
                // 20000 concurrent calls must all land in the list, so DisparaComando must not
                // lose additions when threads race.
                System.Threading.Tasks.Parallel.For(0, 20000, i => dispara.Invoke(f.Janela, new object[] { "AT" }));
                Assert.Equal(20000, f.Comandos.Count);
            }
        }

        [Fact]
        public void LinhaDeStatusApareceNaAbaDebug()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                // Fields in order: event code 1, IMEI, I/O status, two analog readings, a field
                // before the GPRMC, the GPRMC, battery percent, partial and total odometer, event
                // time, voltage in thousandths of a volt and a hex sequence number.
                var linha = "1 " + IMEI + " 293 1250 3300 08 " + GPRMC + " 95 10250 250 20261213121314 12450 001A";
                f.Recebe(linha);
                // Before any TTDEVID reply the line is ignored and the event label stays empty.
                Assert.Equal("", f.Campo<Label>("_debug_evento").Text);

                f.Recebe("$TTDEVID:\"" + IMEI + "\"", linha);
                Assert.Equal("Posição", f.Campo<Label>("_debug_evento").Text);
                // 293 is 0x125: sensor 1 at rest, sensor 2 active, outputs 1 and 3 on, ignition on.
                Assert.Equal(new[] { false, true, true, false, true, true }, new[] { "_debug_sensor1", "_debug_sensor2", "_debug_atuador1",
                    "_debug_atuador2", "_debug_atuador3", "_debug_ignicao" }.Select(n => f.Campo<CheckBox>(n).Checked));
                // Worked values: GPRMC speed 10.5 knots x 1.852 = 19.4, shown as 19 km/h; 12450 /
                // 1000 = 12.45 volts; hex 001A = 26.
                var rotulos = new Dictionary<string, string> {
                    { "_debug_analogico1", "Sensor Analogico 1 - 1250 mvolts" }, { "_debug_analogico2", "Sensor Analogico 2 - 3300 mvolts" },
                    { "_debug_dtgps", "13/12/2026 12:35:19" }, { "_debug_validade_gps", "Valido" },
                    { "_debug_latitude", "-23.502060" }, { "_debug_longitude", "46.642800" },
                    { "_debug_velocidade", "19 km/h" }, { "_debug_proa", "84°" }, { "_debug_voltagem", "95% de Bateria Interna" },
                    { "_debug_odometroP", "10250 metros" }, { "_debug_odometroT", "250 metros" }, { "_debug_dtevento", "13/12/2026 12:13:14" },
                    { "_debug_tensao", "12.45 volts" }, { "_debug_sequencia", "26" } };
                Assert.Equal(rotulos, rotulos.ToDictionary(r => r.Key, r => f.Campo<Label>(r.Key).Text));

                // Event 960 is a keep-alive with only the IMEI and a hex sequence, 00FF = 255;
                // position labels keep their earlier values.
                f.Recebe("960 " + IMEI + " 00FF");
                Assert.Equal("Keep Alive", f.Campo<Label>("_debug_evento").Text);
                Assert.Equal("255", f.Campo<Label>("_debug_sequencia").Text);
                Assert.Equal("-23.502060", f.Campo<Label>("_debug_latitude").Text);

                f.Recebe(linha.Replace("1 " + IMEI, "4242 " + IMEI));
                Assert.Equal("Evento Desconhecido 4242", f.Campo<Label>("_debug_evento").Text);
            }
        }

        [Fact]
        public void GPRMCVemDepoisDasLeiturasAnalogicasDaMascara()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                f.Recebe("$TTDEVID:\"" + IMEI + "\"");
                // Mascara bit 0x10 adds analog 1 and bit 0x20 adds analog 2 before the field that
                // precedes the GPRMC, so 0x30 has two readings, 0x10 or 0x20 one, and 0x00 none.
                var casos = new[] {
                    new { Mascara = 0x30, Antes = "1250 3300 08", Latitude = "2000.0000", Esperado = "-20.000000" },
                    new { Mascara = 0x10, Antes = "1250 08", Latitude = "2100.0000", Esperado = "-21.000000" },
                    new { Mascara = 0x20, Antes = "3400 08", Latitude = "2200.0000", Esperado = "-22.000000" },
                    new { Mascara = 0x00, Antes = "08", Latitude = "2300.0000", Esperado = "-23.000000" } };
                // Under a culture whose decimal separator is a comma, as in Brazil.
                var cultura = CultureInfo.CurrentCulture;
                // pt-BR uses a comma as its decimal separator, so the dot-formatted coordinates
                // and speed expected here show that parsing and formatting do not follow the
                // current culture.
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                try
                {
                    foreach (var caso in casos)
                    {
                        f.Define("Mascara", caso.Mascara);
                        f.Recebe(string.Join(" ", "1", IMEI, "0", caso.Antes, GPRMC.Replace("2330.1234", caso.Latitude)));
                        Assert.Equal(caso.Esperado, f.Campo<Label>("_debug_latitude").Text);
                        Assert.Equal("46.642800", f.Campo<Label>("_debug_longitude").Text);
                        Assert.Equal("19 km/h", f.Campo<Label>("_debug_velocidade").Text);
                    }
                }
                finally
                {
                    // Restored in finally so a failed assertion does not leave pt-BR set for later
                    // tests, which run one at a time.
                    CultureInfo.CurrentCulture = cultura;
                }
                // Only analog 2 in the mask: its reading is field 3.
                Assert.Equal("Sensor Analogico 2 - 3400 mvolts", f.Campo<Label>("_debug_analogico2").Text);
            }
        }

        [Fact]
        public void BotaoDaSaida3PedeOEstadoEOInverte()
        {
            using (var f = Formulario.ComPortaNaoAberta())
            {
                // The reply $TTIOCO3:1,1 records output 3 as on, so the button asks for the state
                // and then turns it off; after 0,0 it turns it on.
                f.Recebe("$TTIOCO3:1,1");
                f.Clica("_btnAtuador1_Click");
                Assert.Equal(new[] { "AT$TTIOCO3?", "AT$TTIOCO3=0" }, f.Comandos);

                f.Campo<List<string>>("comandosPendentes").Clear();
                f.Recebe("$TTIOCO3:0,0");
                f.Clica("_btnAtuador1_Click");
                Assert.Equal(new[] { "AT$TTIOCO3?", "AT$TTIOCO3=1" }, f.Comandos);
            }
        }
    }
}
