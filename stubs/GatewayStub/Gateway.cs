// STAND-IN for the e-Deklaracje gateway of the Polish Ministry of Finance (GateService,
// https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty), which can't be reached from here.
// It answers the two SOAP 1.1 calls Pity makes, sendUnsignDocument and requestUPO (namespace
// https://bramka.e-deklaracje.mf.gov.pl/xsd), on 127.0.0.1 at the port given on the command line.
// A sent document is accepted when its base64 decodes to well-formed XML whose root is a
// Deklaracja carrying DaneAutoryzujace with a NIP or PESEL and an amount (Kwota); an accepted
// document gets a reference number made from its SHA-256 hash and is kept in memory, and
// requestUPO returns a receipt (UPO) for a known number and "Brak dokumentu" for an unknown one.
// Nothing is signed, checked against tax records or written to disk.
// Start: mono stubs/GatewayStub/bin/Debug/net48/GatewayStub.exe 8089
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace GatewayStub
{
    /// <summary>
    /// The stand-in gateway: answers on http://127.0.0.1:port/ (any path) until stopped.
    /// </summary>
    public class Gateway
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string GateNs = "https://bramka.e-deklaracje.mf.gov.pl/xsd";

        private HttpListener m_listener = new HttpListener();
        // The receipt of every accepted document, by its reference number.
        private Dictionary<string, string> m_receipts = new Dictionary<string, string>();

        public Gateway(int port)
        {
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Użycie: mono GatewayStub.exe PORT");
                Environment.ExitCode = 2;
                return;
            }
            new Gateway(port).Start();
            Console.WriteLine("Bramka zastępcza e-Deklaracji: http://127.0.0.1:{0}/uslugi/dokumenty", port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Reads the SOAP envelope, runs the call it names and writes the answer, or a SOAP fault
        /// for anything else.
        /// </summary>
        private void Answer(HttpListenerContext ctx)
        {
            XmlElement call = null;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(ctx.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("s", SoapNs);
                ns.AddNamespace("g", GateNs);
                call = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/g:*", ns);
            }
            catch (XmlException)
            {
            }

            string[] reply = null;
            if (call != null && call.LocalName == "sendUnsignDocument")
                reply = Send(call["document", GateNs]);
            else if (call != null && call.LocalName == "requestUPO")
                reply = Receipt(call["refId", GateNs]);

            MemoryStream body = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter w = XmlWriter.Create(body, settings))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                if (reply == null)
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Client");
                    w.WriteElementString("faultstring", "Nieznane wywołanie bramki lub niepoprawna koperta SOAP.");
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement(call.LocalName + "Response", GateNs);
                    for (int i = 0; i < reply.Length; i += 2)
                    {
                        if (reply[i + 1] != null)
                            w.WriteElementString(reply[i], GateNs, reply[i + 1]);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            ctx.Response.StatusCode = reply == null ? 500 : 200;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// sendUnsignDocument: checks the document and gives an accepted one its reference number.
        /// </summary>
        private string[] Send(XmlElement document)
        {
            byte[] data;
            XmlDocument dek = new XmlDocument();
            try
            {
                data = Convert.FromBase64String(document == null ? "" : document.InnerText);
                dek.Load(new MemoryStream(data));
            }
            catch (Exception ex) when (ex is FormatException || ex is XmlException)
            {
                return Refusal(408, "Dokument zawiera błędy uniemożliwiające jego przetworzenie: " + ex.Message);
            }

            XmlElement root = dek.DocumentElement;
            if (root.LocalName != "Deklaracja")
                return Refusal(401, "Weryfikacja negatywna – dokument nie jest deklaracją (" + root.Name + ").");
            XmlNode kwota = root.SelectSingleNode("*[local-name()='DaneAutoryzujace']/*[local-name()='Kwota']");
            XmlNode id = root.SelectSingleNode("*[local-name()='DaneAutoryzujace']/*[(local-name()='NIP' or local-name()='PESEL') and normalize-space()!='']");
            decimal amount;
            if (kwota == null || id == null || !decimal.TryParse(kwota.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                return Refusal(401, "Weryfikacja negatywna – brak danych autoryzujących (NIP lub PESEL i kwota).");

            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(data);
            string refId = BitConverter.ToString(hash, 0, 16).Replace("-", "").ToLowerInvariant();
            if (!m_receipts.ContainsKey(refId))
                m_receipts[refId] = Upo(refId, hash, root);
            return new string[] { "refId", refId, "status", "100", "statusOpis", "Rozpoczęto przetwarzanie dokumentu" };
        }

        private static string[] Refusal(int status, string text)
        {
            return new string[] { "refId", null, "status", status.ToString(), "statusOpis", text };
        }

        /// <summary>
        /// requestUPO: the receipt of a known reference number.
        /// </summary>
        private string[] Receipt(XmlElement refId)
        {
            string upo;
            if (refId == null || !m_receipts.TryGetValue(refId.InnerText.Trim(), out upo))
                return new string[] { "upo", null, "status", "300", "statusOpis", "Brak dokumentu" };
            return new string[] { "upo", upo, "status", "200", "statusOpis", "Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO" };
        }

        /// <summary>
        /// The receipt (UPO) of an accepted document.
        /// </summary>
        private static string Upo(string refId, byte[] hash, XmlElement root)
        {
            XmlNode kod = root.SelectSingleNode("*[local-name()='Naglowek']/*[local-name()='KodFormularza']");
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(text, settings))
            {
                w.WriteStartElement("Potwierdzenie");
                w.WriteElementString("NazwaPodmiotuPrzyjmujacego", "Bramka zastępcza e-Deklaracji");
                w.WriteElementString("NumerReferencyjny", refId);
                w.WriteElementString("SkrotDokumentu", Convert.ToBase64String(hash));
                if (kod != null)
                    w.WriteElementString("KodFormularza", kod.InnerText);
                w.WriteElementString("DataWplyniecia", DateTime.Now.ToString("s"));
                w.WriteEndElement();
            }
            return text.ToString();
        }
    }
}
