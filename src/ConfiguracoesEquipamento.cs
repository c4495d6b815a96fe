/*
 * Declares integer code sets for configuring the tracker: event codes, event groups, position-mask
 * bit numbers and LED values. There is no logic here; each enum only maps a name to a fixed
 * number.
 */
namespace Evletec.Configuradores.TT8750Pluss
{
    /// <summary>
    /// Every value is explicit, so members can be reordered safely. Each sensor pair follows
    /// Violacao = 860 + 2N and Restaure = Violacao + 1 (sensor 3: 866 and 867).
    /// </summary>
    internal enum EventosRastreador
    {
        Posicao = 1,
        InicioSleep = 5,
        PosicaoEmSleep = 18,
        IgnicaoOn = 2,
        IgnicaoOff = 3,
        ExcessoVelocidade = 811,
        BateriaPerda = 9,
        BateriaConexao = 22,
        Jammer = 23,
        AntenaGPSPerda = 20,
        AntenaGPSConexao = 21,
        BateriaInternaPerda = 24,
        BateriaInternaConexao = 25,
        BotaoPanico = 6,
        PainelViolacao = 5055,
        SensorConfiguravel1Violacao = 862,
        SensorConfiguravel1Restaure = 863,
        SensorConfiguravel2Violacao = 864,
        SensorConfiguravel2Restaure = 865,
        SensorConfiguravel3Violacao = 866,
        SensorConfiguravel3Restaure = 867,
        SensorConfiguravel4Violacao = 868,
        SensorConfiguravel4Restaure = 869,
        SensorConfiguravel5Violacao = 870,
        SensorConfiguravel5Restaure = 871,
        SensorConfiguravel6Violacao = 872,
        SensorConfiguravel6Restaure = 873,
        SensorConfiguravel7Violacao = 874,
        SensorConfiguravel7Restaure = 875,
        SensorConfiguravel8Violacao = 876,
        SensorConfiguravel8Restaure = 877,
        PainelRestaure = 5054,
        WakeUp = 960,
        RetornouVelocidade = 847,
        JammerBloqueio = 1300,
        JammerDesbloqueio = 9786
    }

    /// <summary>
    /// Only WakeUp (0) and Posicao (13) are explicit. Each later member is one more than the one
    /// before, so InicioSleep is 14 and JammerDesbloqueio is 35. Inserting or removing a member
    /// shifts every value after it.
    /// </summary>
    internal enum GrupoEvento
    {
        WakeUp,
        Posicao = 13,
        InicioSleep,
        PosicaoEmSleep,
        Atuador1,
        Atuador2,
        Atuador3,
        Entrada1,
        Entrada2,
        IgnicaoOn,
        IgnicaoOff,
        ModemPowerUP,
        BateriaPerda,
        BateriaConexao,
        Jammer,
        AntenaGPSPerda,
        AntenaGPSConexao,
        BateriaInternaPerda,
        BateriaInternaConexao,
        Entrada1Restaure,
        Entrada2Restaure,
        ExcessoVelocidadeInicio,
        ExcessoVelocidadeFim,
        JammerDesbloqueio
    }

    /// <summary>
    /// Bit numbers of the position message mask (AT$TTMSGMASK=1), for Auxiliares.MarcarBits and
    /// BitMarcado.
    /// </summary>
    internal enum ConfigCampos
    {
        Analogico1 = 4,
        Analogico2 = 5,
        AntenaGPS = 9,
        NumeroSatelites = 16,
        BateriaInterna = 17,
        OdometroParcial = 20,
        OdometroGPS = 21,
        BateriaExterna = 24
    }

    /// <summary>
    /// Both values are explicit, so neither depends on declaration order.
    /// </summary>
    internal enum PiscadasLed
    {
        Posicao = 4,
        BateriaInterna = 14
    }
}
