using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Pity.edeklaracje;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// Sending through the gateway client to the stand-in gateway started on 127.0.0.1.
    /// </summary>
    public class GatewayTests : PityTest, IDisposable
    {
        private GatewayStub.Gateway m_gateway;
        private string m_url;

        public GatewayTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            m_gateway = new GatewayStub.Gateway(port);
            m_gateway.Start();
            m_url = "http://127.0.0.1:" + port + "/uslugi/dokumenty";
        }

        public void Dispose()
        {
            m_gateway.Stop();
        }

        [Fact]
        public void ClientSendsAndGetsReceipt()
        {
            GateService gate = new GateService();
            gate.Url = m_url;
            byte[] xml = Encoding.UTF8.GetBytes("<Deklaracja><DaneAutoryzujace><Kwota>100.00</Kwota></DaneAutoryzujace></Deklaracja>");
            int status;
            string opis;
            string refId = gate.sendUnsignDocument(xml, "pl", "PIT", out status, out opis);
            Assert.NotNull(refId);
            Assert.Equal(100, status);
            string upo = gate.requestUPO(refId, "pl", out status, out opis);
            Assert.Equal(200, status);
            Assert.Contains(refId, upo);
            Assert.Equal(refId, gate.sendUnsignDocument(xml, "pl", "PIT", out status, out opis));

            Assert.Null(gate.sendUnsignDocument(Encoding.UTF8.GetBytes("<Deklaracja/>"), "pl", "PIT", out status, out opis));
            Assert.Equal(401, status);
            Assert.Null(gate.requestUPO("0000", "pl", out status, out opis));
            Assert.Equal(300, status);
        }
    }
}
