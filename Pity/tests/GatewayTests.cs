using System;
using System.Net;
using System.Net.Sockets;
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
            // The port is freed only to be handed to the gateway, which binds it itself on Start.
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
        public void Pit37SentFromMainWindowGetsNumberAndReceipt()
        {
            FormMain form = new FormMain();
            try
            {
                form.GateService.Url = m_url;
                Document pit = form.NewStatement(DocType.PIT_37_Document);
                pit.GetField("1").SetValue("123-456-32-18");
                pit.GetTagField("Podatnik.Name").SetValue("Kowalski");

                string sent = form.SendDeclaration(45000.50m);
                string refId = form.RefId;
                Assert.NotNull(refId);
                // The text returned by the send includes the reference number that was stored in
                // RefId.
                Assert.Contains(refId, sent);

                // The receipt request uses the stored RefId; the reply must echo it inside
                // NumerReferencyjny.
                string receipt = form.RequestUpo();
                Assert.Contains("Status: 200", receipt);
                Assert.Contains("<NumerReferencyjny>" + refId + "</NumerReferencyjny>", receipt);

                form.SendDeclaration(45000.50m);
                // Sending the same statement again leaves RefId unchanged.
                Assert.Equal(refId, form.RefId);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void RefusedUnreachableAndUnsendableGiveMessages()
        {
            FormMain form = new FormMain();
            try
            {
                form.GateService.Url = m_url;
                form.NewStatement(DocType.PIT_37_Document);
                // No NIP or PESEL: no authorisation data.
                Assert.StartsWith("Bramka odrzuciła e-deklarację.\nStatus: 401", form.SendDeclaration(100m));
                // A refused send stores no reference number.
                Assert.Null(form.RefId);

                m_gateway.Stop();
                // With the gateway stopped, the same call reports the lost connection instead of
                // throwing.
                Assert.StartsWith("Brak połączenia z bramką", form.SendDeclaration(100m));

                form.NewStatement(DocType.PIT_28_Document);
                // A PIT-28 statement gives a "cannot send" message.
                Assert.Contains("nie można wysłać", form.SendDeclaration(100m));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
