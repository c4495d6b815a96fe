#!/usr/bin/env python3
"""Stand-in for the TT8750+ tracker, a device that is not rebuilt here: not the maker's firmware.

It creates a pseudo-terminal, links its far end at a port name that Mono lists (/dev/ttyUSB0, or
the first argument), and answers the AT commands that the configurator sends, one reply per
command line, each ending in OK, in the forms that Principal.cs parses. It keeps what the write
commands set, AT&F brings back its factory values, and any other command gets a plain OK. While
the port is open it sends a status line every few seconds, and now and then a keep-alive."""
import csv
import datetime
import os
import select
import signal
import sys
import tty

PORTA = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
IMEI = "358000012345678"
INTERVALO_STATUS = 3


def fabrica():
    return {
        "apn": "apn.exemplo",
        "usuario": "usuario",
        "senha": "senha",
        "servidores": {n: ("127.0.0.1", 6502, 2) for n in range(1, 6)},
        # Mask 1 is the one the configurator assumes until it writes its own.
        "mascaras": {0: 402653190, 1: 426905854},
        "contadores": {1: (2, 60, 0), 2: (2, 300, 0), 3: (2, 3600, 0)},
        "eventos": [],
        "jammer": (0, 255, 255, 255),
        "velocidade": {1: (0, 0), 2: (0, 0), 3: (0, 0)},
        "saida3": 0,
    }


estado = fabrica()


def argumentos(texto):
    return next(csv.reader([texto]))


def consulta(nome):
    e = estado
    if nome == "AT+CGDCONT":
        return ['+CGDCONT: 1,"IP","%s","0.0.0.0",0,0' % e["apn"]]
    if nome == "AT$CGPCO":
        return ['$CGPCO:1,"%s,%s",0' % (e["usuario"], e["senha"])]
    if nome == "AT$TTSRVDST":
        return ['$TTSRVDST:=0%d,1,"%s",%d,%d' % ((n,) + s) for n, s in sorted(e["servidores"].items())]
    if nome == "AT$TTMSGMASK":
        return ["$TTMSGMASK:%02d,%d" % m for m in sorted(e["mascaras"].items())]
    if nome == "AT$TTCNT":
        return ["$TTCNT:%d,%d,%d,%d" % ((i,) + e["contadores"].get(i, (0, 0, 0))) for i in range(33)]
    if nome == "AT$TTFNT":
        linhas, letras = ["$TTFNT:"], {}
        for grupo, tipo, categoria, p1, p2 in e["eventos"]:
            letras[grupo] = letras.get(grupo, 0) + 1
            linhas.append("%d%s %d %d %d %d" % (grupo, chr(64 + letras[grupo]), tipo, categoria, p1, p2))
        return linhas
    if nome == "AT$TTGSMJDC":
        return ["$TTGSMJDC:%d,%d,%d,%d" % e["jammer"]]
    if nome == "AT$TTOVSDEF":
        return ["$TTOVSDEF:%d,%d,%d" % ((i,) + v) for i, v in sorted(e["velocidade"].items())]
    if nome == "AT$TTIOCO3":
        return ["$TTIOCO3:%d,%d" % (e["saida3"], e["saida3"])]
    if nome == "AT$TTDEVID":
        return ['$TTDEVID:"%s"' % IMEI]
    if nome == "AT+CREG":
        return ["+CREG: 0,1"]
    if nome == "AT+CGREG":
        return ["+CGREG: 0,1"]
    if nome == "AT$TTNETIP":
        return ['$TTNETIP:"127.0.0.1"']
    return []


def grava(nome, valores):
    global estado
    e = estado
    a = argumentos(valores) if valores else []
    n = [int(v) if v.strip().lstrip("-").isdigit() else 0 for v in a]
    if nome == "AT&F":
        estado = fabrica()
    elif nome == "AT+CGDCONT":
        e["apn"] = a[2]
    elif nome == "AT$CGPCO":
        e["usuario"], _, e["senha"] = a[1].partition(",")
    elif nome == "AT$TTSRVDST":
        e["servidores"][n[0]] = (a[2], n[3], n[4])
    elif nome == "AT$TTMSGMASK":
        e["mascaras"][n[0]] = n[1]
    elif nome == "AT$TTCNT":
        e["contadores"][n[0]] = (n[1], n[2], n[3])
    elif nome == "AT$TTFNT":
        e["eventos"].append(tuple(n[:5]))
    elif nome == "AT$TTFNTDEL":
        e["eventos"] = []
    elif nome == "AT$TTGSMJDC":
        e["jammer"] = tuple(n[:4])
    elif nome == "AT$TTOVSDEF":
        e["velocidade"][n[0]] = (n[1], n[2])
    elif nome == "AT$TTIOCO3":
        e["saida3"] = 1 if n[0] else 0


def responde(linha):
    nome, _, valores = linha.partition("=")
    nome = nome.strip().upper()
    if nome.endswith("?"):
        linhas = consulta(nome[:-1])
    elif nome == "AT+CEER":
        linhas = ["+CEER: 0,0,11,255"]
    else:
        grava(nome, valores)
        linhas = []
    return linhas + ["OK"]


def gprmc(agora):
    corpo = "GPRMC,%s.00,A,2330.1234,S,04638.5678,W,10.5,84.4,%s,,,A" % (agora.strftime("%H%M%S"), agora.strftime("%d%m%y"))
    soma = 0
    for c in corpo:
        soma ^= ord(c)
    return "$%s*%02X" % (corpo, soma)


def status(sequencia):
    """A status line laid out as TrataRetornoDebug reads it for mask 1: event id, IMEI, input and
    output bits, the analog readings that the mask asks for, the satellite count, the $GPRMC
    sentence (field 4, 5 or 6), then from field 7: internal battery, GPS odometer, partial
    odometer, event date, voltage in mV and the sequence number in hexadecimal."""
    if sequencia % 5 == 4:
        return "%d %s %04X" % (960, IMEI, sequencia)
    agora = datetime.datetime.utcnow()
    mascara = estado["mascaras"][1]
    bits = 0x003 | 0x100 | (0x020 if estado["saida3"] else 0)
    campos = ["1", IMEI, str(bits)]
    if mascara & 0x010:
        campos.append("1250")
    if mascara & 0x020:
        campos.append("3300")
    campos += ["08", gprmc(agora)]
    campos += ["0"] * (7 - len(campos))
    campos += ["95", str(10000 + 10 * sequencia), str(10 * sequencia), agora.strftime("%Y%m%d%H%M%S"), "12450", "%04X" % sequencia]
    return " ".join(campos)


def main():
    mestre, escravo = os.openpty()
    tty.setraw(escravo)
    nome = os.ttyname(escravo)
    # Only the program holds the far end, so a hang-up on this side tells that nobody has it open.
    os.close(escravo)
    if os.path.islink(PORTA):
        os.unlink(PORTA)
    os.symlink(nome, PORTA)

    def termina(*_):
        if os.path.islink(PORTA) and os.readlink(PORTA) == nome:
            os.unlink(PORTA)
        sys.exit(0)

    signal.signal(signal.SIGTERM, termina)
    signal.signal(signal.SIGINT, termina)
    print("rastreador: %s -> %s, IMEI %s" % (PORTA, nome, IMEI), flush=True)

    espera = select.poll()
    espera.register(mestre, select.POLLIN)
    recebido, sequencia, proximo_status = b"", 0, None
    while True:
        eventos = dict(espera.poll(500))
        if eventos.get(mestre, 0) & select.POLLHUP:
            recebido, proximo_status = b"", None
            select.select([], [], [], 0.2)
            continue
        agora = datetime.datetime.now().timestamp()
        if proximo_status is None:
            proximo_status = agora + INTERVALO_STATUS
        if eventos.get(mestre, 0) & select.POLLIN:
            try:
                recebido += os.read(mestre, 4096)
            except OSError:
                continue
            *linhas, recebido = recebido.replace(b"\r", b"\n").split(b"\n")
            for linha in linhas:
                texto = linha.decode("latin-1").strip()
                if texto:
                    print("<", texto, flush=True)
                    os.write(mestre, ("\r\n" + "\r\n".join(responde(texto)) + "\r\n").encode("latin-1"))
        if agora >= proximo_status:
            os.write(mestre, ("\r\n" + status(sequencia) + "\r\n").encode("latin-1"))
            sequencia += 1
            proximo_status = agora + INTERVALO_STATUS


if __name__ == "__main__":
    main()
