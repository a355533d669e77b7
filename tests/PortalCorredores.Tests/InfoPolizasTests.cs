/*
 * Tests prcobtenerinfopolizas end to end. Its Main and executeSubmit run against the local copy of
 * the insurer's token and policy services, and the test then reads the PCPlanPago rows left in the
 * DEFAULT store. One service is started for the whole class, and the constructor points the Port
 * parameter at it before each test. Tests that need other credentials, or no service at all,
 * overwrite that parameter again. StoreRow seeds rows of a chosen age, and Broker reads a broker's
 * rows back.
 */
using GeneXus.Programs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PortalCorredores.Tests
{
    // The refresh of a broker's payment plans through prcobtenerinfopolizas's Main, against the stand-in of the insurer's services (stubs/WsInfoPolizas).
    public class InfoPolizasTests : Stores
    {
        /// <summary>
        /// Set by the static initializer the first time the class is used, so every test shares one
        /// service that runs with its default username and password.
        /// </summary>
        private static readonly int ServicePort = StartService();

        /// <summary>
        /// Binding port 0 lets the system choose an unused port, which is released again at once.
        /// It is free at that moment, not reserved.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The pair, when given, follows the port as the service's username and password. The
        /// method then tries to connect up to 100 times, 100 ms apart (about 10 s), and returns the
        /// port even if the service never answered.
        /// </summary>
        private static int StartService(params string[] pair)
        {
            int port = FreePort();
            // IsBackground keeps the service's endless listen loop from holding the test process
            // open.
            new Thread(() => WsInfoPolizas.Program.Main(new[] { port.ToString() }.Concat(pair).ToArray())) { IsBackground = true }.Start();
            for (int wait = 0; wait < 100; wait++)
            {
                try
                {
                    using TcpClient client = new TcpClient("localhost", port);
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return port;
        }

        public InfoPolizasTests()
        {
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = '" + ServicePort + "' WHERE PCParametroAtributo = 'Port'");
        }

        private static void StoreRow(long corredorId, long planPagoId, int minutesAgo)
        {
            // With minutesAgo 20 and VigenciaData 600 s, the row is 1200 s old and therefore
            // stale.
            Exec("DEFAULT", "INSERT INTO PCPlanPago (CorredorId, TipoPresentacion, PlanPagoId, ConsultaFechaHora) VALUES (" + corredorId + ", 'Cartera', " + planPagoId + ", '" + DateTime.Now.AddMinutes(-minutesAgo).ToString("yyyy-MM-dd HH:mm:ss.fff") + "')");
        }

        private static List<object[]> Broker(long corredorId)
        {
            // Ordered by PCPlanPagoID, so rows come back in insertion order. In each row, index 1
            // is PlanPagoId and index 2 is PlanPagoMonto.
            return Rows("SELECT PCPlanPagoID, PlanPagoId, PlanPagoMonto, ConsultaFechaHora FROM PCPlanPago WHERE CorredorId = " + corredorId + " ORDER BY PCPlanPagoID");
        }

        [Fact]
        public void Main_ReplacesStaleRowsWithTheServiceItemsConverted()
        {
            // VigenciaData 600 s: rows 20 minutes old are stale.
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = '600' WHERE PCParametroTipo = 'VigenciaData'");
            StoreRow(1001, 1, 20);
            StoreRow(1002, 2, 20);

            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));

            // UF 12.5 paid 2026-11-02 (39512.31) and not paid ("0000-00-00": today's 39701.55); USD 320 paid 2026-11-16 (951.65) and not paid ("": 939.42).
            List<object[]> rows = Broker(1001);
            Assert.Equal(new long[] { 50011, 50012, 50013, 50014 }, rows.Select(row => (long)row[1]));
            Assert.Equal(new decimal[] { 493904, 496269, 304528, 300614 }, rows.Select(row => Convert.ToDecimal(row[2])));
            // The stale row of broker 1002 stays, because only the broker named in the arguments
            // is refreshed.
            Assert.Equal(2L, Broker(1002).Single()[1]);
        }

        [Fact]
        public void Main_ChangesNothingWithinVigenciaData()
        {
            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));
            List<object[]> first = Broker(1001);
            // Without the VigenciaData parameter, data stay fresh for 3600 s.
            Exec("DEFAULT", "DELETE FROM PCParametro WHERE PCParametroTipo = 'VigenciaData'");

            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));

            // The first run loaded four rows, only seconds before the second run.
            Assert.Equal(4, first.Count);
            Assert.Equal(first, Broker(1001));
        }

        [Fact]
        public void Main_StoresNothingWhenTheTokenIsRefused()
        {
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = 'wrong' WHERE PCParametroTipo = 'ws_carga_infopolizas' AND PCParametroAtributo = 'Password'");
            StoreRow(1001, 1, 120);

            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));

            // The stale row is gone too, even though no items arrived to replace it.
            Assert.Empty(Broker(1001));
            Assert.Contains("prcObtenerInfoPolizas: access_token: (empty)", File.ReadAllText("logtxt.log"));
        }

        [Fact]
        public void Main_SendsCredentialsWithQuotesAndBackslashesAsTheyAre()
        {
            // A second service is started whose password, as text, is por"tal\2026. The same text
            // is stored as the parameter, so the login succeeds only if the quote and the
            // backslash reach the service unchanged.
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = '" + StartService("portal", "por\"tal\\2026") + "' WHERE PCParametroAtributo = 'Port'");
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = 'por\"tal\\2026' WHERE PCParametroTipo = 'ws_carga_infopolizas' AND PCParametroAtributo = 'Password'");

            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));

            Assert.Equal(4, Broker(1001).Count);
        }

        [Fact]
        public void Main_EndsWithoutAnExceptionWhenNoServiceListens()
        {
            // A port from FreePort has no listener, so the connection itself fails.
            Exec("DEFAULT", "UPDATE PCParametro SET PCParametroValor = '" + FreePort() + "' WHERE PCParametroAtributo = 'Port'");

            Assert.Equal(0, prcobtenerinfopolizas.Main(new[] { "1001", "Cartera" }));

            Assert.Empty(Broker(1001));
        }

        [Fact]
        public void ExecuteSubmit_RefreshesInTheBackground()
        {
            // executeSubmit returns before the refresh ends, so the loop below waits up to 100 ×
            // 100 ms for broker 1002's two rows.
            new prcobtenerinfopolizas().executeSubmit(1002, "Cartera");

            for (int wait = 0; wait < 100 && Broker(1002).Count < 2; wait++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(new long[] { 60021, 60022 }, Broker(1002).Select(row => (long)row[1]));
        }
    }
}
