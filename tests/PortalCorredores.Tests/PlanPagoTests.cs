/*
 * Tests four programs against seeded stores: the plan-of-payments writer, which converts each
 * item's value at a currency rate and inserts one PCPlanPago row per item, both directly and in
 * the background, plus the rate reader and the clock program. The Item and Items helpers build
 * input collections with a fixed installment and policy term, so each test varies only currency,
 * value and payment date. Results are read back from the Default store through Rows.
 */
using GeneXus.Programs;
using GeneXus.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace PortalCorredores.Tests
{
    /// <summary>
    /// Inheriting Stores gives each test fresh databases, because xUnit builds a new class instance
    /// for every test.
    /// </summary>
    public class PlanPagoTests : Stores
    {
        /// <summary>
        /// Installment 2 of 12 and the policy term are fixed here, and the text columns checked in
        /// the first test are built from exactly these values.
        /// </summary>
        private static SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem Item(string moneda, decimal valor, DateTime fechaPago)
        {
            SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem item = new SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem(null);
            item.gxTpr_Monedaplanpagocodigo = moneda;
            item.gxTpr_Planpagodetallevalor = valor;
            item.gxTpr_Planpagodetallefechapago = fechaPago;
            item.gxTpr_Planpagocuotas = 2;
            item.gxTpr_Planpagocantidadcuotas = 12;
            item.gxTpr_Polizavigenciadesde = new DateTime(2026, 11, 1);
            item.gxTpr_Polizavigenciahasta = new DateTime(2027, 10, 31);
            return item;
        }

        /// <summary>
        /// The collection is created with the item type name and namespace, and the given items are
        /// appended in argument order, which becomes row insertion order.
        /// </summary>
        private static GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> Items(params SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem[] items)
        {
            GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> collection = new GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem>(null, "SDTDetallePlanPagosItem", "PortalCorredores");
            collection.AddRange(items);
            return collection;
        }

        [Fact]
        public void AgregarDatosSession_StoresEachItemConvertedAtItsRateAndCommits()
        {
            // Paid on 2026-11-02: USD 948.20 x 2.5 = 2370.5, rounded away from zero; no payment date: today's UF 39701.55.
            new prcagregardatossession().execute(1001, "Cartera", Items(Item("USD", 2.5m, new DateTime(2026, 11, 2)), Item("UF", 12.5m, DateTime.MinValue)));

            List<object[]> rows = Rows("SELECT PlanPagoMonto, CuotasVSTotalCuotas, VigenciaPoliza, SesionId, CorredorId, TipoPresentacion, PlanPagoDetalleFechaPago FROM PCPlanPago ORDER BY PCPlanPagoID");
            Assert.Equal(2, rows.Count);
            Assert.Equal(2371m, Convert.ToDecimal(rows[0][0]));
            // 12.5 x 39701.55 = 496269.375, which rounds to 496269.
            Assert.Equal(496269m, Convert.ToDecimal(rows[1][0]));
            // Columns 1 and 2 hold the installment as number/total and the policy term as two
            // dd/MM/yyyy dates joined by " - ".
            Assert.All(rows, row => Assert.Equal(new object[] { "2/12", "01/11/2026 - 31/10/2027" }, row[1..3]));
            Assert.False(string.IsNullOrEmpty((string)rows[0][3]));
            // Both rows written by one call share a single non-empty session id.
            Assert.Equal(rows[0][3], rows[1][3]);
            // CorredorId comes back as a long because SQLite reads integer columns as Int64.
            Assert.Equal(new object[] { 1001L, "Cartera" }, rows[0][4..6]);
            // An item whose payment date is DateTime.MinValue ends up with NULL in that column.
            Assert.Equal(DBNull.Value, rows[1][6]);
        }

        [Fact]
        public void AgregarDatosSession_StoresZeroWhenTheCurrencyHasNoRate()
        {
            new prcagregardatossession().execute(1001, "Cartera", Items(Item("EUR", 10m, DateTime.MinValue)));

            Assert.Equal(0m, Convert.ToDecimal(Rows("SELECT PlanPagoMonto FROM PCPlanPago").Single()[0]));
        }

        [Fact]
        public void AgregarDatosSession_ExecuteSubmitStoresTheRowsInTheBackground()
        {
            new prcagregardatossession().executeSubmit(1002, "Cartera", Items(Item("UF", 1m, DateTime.MinValue)));

            // Polls every 100 ms for up to about ten seconds; if the row never appears, Single
            // below throws and the test fails.
            for (int wait = 0; wait < 100 && Rows("SELECT 1 FROM PCPlanPago WHERE CorredorId = 1002").Count == 0; wait++)
            {
                Thread.Sleep(100);
            }
            // 1 x 39701.55 rounds to 39702.
            Assert.Equal(39702m, Convert.ToDecimal(Rows("SELECT PlanPagoMonto FROM PCPlanPago WHERE CorredorId = 1002").Single()[0]));
        }

        [Fact]
        public void ObtenerValoresTipoCambio_ReturnsEveryRateByCurrencyAndDate()
        {
            GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> rates = new prcobtenervalorestipocambio().executeUdp();

            Assert.Equal(8, rates.Count);
            Assert.Equal(("UF", new DateTime(2026, 11, 2), 39512.31m), (rates.Item(1).gxTpr_Tipocambiodiario_monedacodigo, rates.Item(1).gxTpr_Tipocambiodiario_tipocambiodiariofecha, rates.Item(1).gxTpr_Tipocambiodiario_tipocambiodiariovalor));
            Assert.Equal(("USD", DateTime.Today, 939.42m), (rates.Item(8).gxTpr_Tipocambiodiario_monedacodigo, rates.Item(8).gxTpr_Tipocambiodiario_tipocambiodiariofecha, rates.Item(8).gxTpr_Tipocambiodiario_tipocambiodiariovalor));
            List<string> keys = rates.Select(rate => rate.gxTpr_Tipocambiodiario_monedacodigo + rate.gxTpr_Tipocambiodiario_tipocambiodiariofecha.ToString("yyyyMMdd")).ToList();
            // Ordinal order on currency code followed by a yyyyMMdd date means rates sorted by
            // currency, then by date within each currency.
            Assert.Equal(keys.OrderBy(key => key, StringComparer.Ordinal), keys);
        }

        [Fact]
        public void GetFechaHora_ReturnsNowToTheSecond()
        {
            // Starts one second early because the result is cut to whole seconds and can land
            // below the moment taken just before the call.
            DateTime before = DateTime.Now.AddSeconds(-1);
            DateTime now = new prcgetfechahora().executeUdp();

            Assert.InRange(now, before, DateTime.Now);
            Assert.Equal(0, now.Millisecond);
        }
    }
}
