/*
 * Passes each item of a payment-plan detail collection, tagged with a broker id, a presentation
 * type and the current web session id, to cursor 0 of the default data store. The caller runs it
 * either inline through execute or on the thread pool through executeSubmit, and both paths end in
 * executePrivate. executePrivate loads the exchange-rate list once. For each item it then fills
 * the A* column fields and their n* null flags and asks S111 for the rate matching the item's
 * currency and a chosen date, shared through AV18Fecha and AV9SDTDetallePlanPagosItem. One commit
 * follows the whole loop, then cleanup.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Net.Mail;
using System.Threading;
using System.Web;
using System.Xml.Serialization;
namespace GeneXus.Programs {
	/// <summary>
	/// All run state lives in instance fields, so an instance handles one batch per run;
	/// executeSubmit builds a separate instance for the background run.
	/// </summary>
	public class prcagregardatossession : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores, and IsMain = true
		/// makes cleanup close the connections this instance opened.
		/// </summary>
		public prcagregardatossession( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested entry: shares the caller's context and its connections and transaction, so IsMain
		/// = false and cleanup leaves the connections open for the caller.
		/// </summary>
		public prcagregardatossession( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSC3 = context.GetDataStore("SC3");
			dsSOF = context.GetDataStore("SOF");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs synchronously on this instance; initialize must come before executePrivate because
		/// it creates the collections, the session handle and the data-store providers that the
		/// loop uses.
		/// </summary>
		public void execute( long aP0_CorredorId ,
							 string aP1_TipoPresentacion ,
							 GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> aP2_SDTDetallePlanPagos )
		{
			this.AV10CorredorId = aP0_CorredorId;
			this.AV12TipoPresentacion = aP1_TipoPresentacion;
			this.AV8SDTDetallePlanPagos = aP2_SDTDetallePlanPagos;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the same work in the background on a fresh instance that owns a new context, and
		/// returns before any item is processed, so the caller gets no status from the run.
		/// </summary>
		public void executeSubmit( long aP0_CorredorId ,
								   string aP1_TipoPresentacion ,
								   GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> aP2_SDTDetallePlanPagos )
		{
			prcagregardatossession objprcagregardatossession;
			objprcagregardatossession = new prcagregardatossession();
			objprcagregardatossession.AV10CorredorId = aP0_CorredorId;
			objprcagregardatossession.AV12TipoPresentacion = aP1_TipoPresentacion;
			objprcagregardatossession.AV8SDTDetallePlanPagos = aP2_SDTDetallePlanPagos;
			// Copies the calling context's submit configuration into the new instance's own
			// context before initialize reads its session and builds providers from it.
			objprcagregardatossession.context.SetSubmitInitialConfig(context);
			objprcagregardatossession.initialize();
			// The callback is bound to this instance but receives the new instance as its state
			// and runs that one.
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)),objprcagregardatossession);
		}

		/// <summary>
		/// Background wrapper: executes the instance passed in as stateInfo, which is why it casts
		/// the state rather than using this.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prcagregardatossession)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Any failure of the background run is written to the event log before the
				// exception propagates out of the worker.
				GXUtil.SaveToEventLog("Upgrades for Test", e);
				throw e;
			}
		}

		private void executePrivate( )
		{
			// The exchange-rate list is fetched once per batch and scanned by S111 for every item.
			new prcobtenervalorestipocambio(context ).execute( out  AV16SDTTipoCambio) ;
			AV22GXV1 = 1;
			// GeneXus collections are 1-based, so the index runs from 1 to Count inclusive; an
			// empty collection skips straight to the commit.
			while ( AV22GXV1 <= AV8SDTDetallePlanPagos.Count )
			{
				AV9SDTDetallePlanPagosItem = AV8SDTDetallePlanPagos.Item(AV22GXV1);
				// The helper is called twice per item: the first value, with its time reset to
				// midnight, is the fallback rate date, and the second keeps its full time and
				// becomes ConsultaFechaHora.
				new prcgetfechahora(context ).execute( out  GXt_dtime2) ;
				AV14Date = DateTimeUtil.ResetTime( GXt_dtime2 ) ;
				new prcgetfechahora(context ).execute( out  AV15DateTime) ;
				A4CorredorId = AV10CorredorId;
				n4CorredorId = false;
				// Every item of the batch is tagged with the id of the session taken from the
				// context in initialize.
				A5SesionId = AV11WebSession.Id;
				n5SesionId = false;
				A21TipoPresentacion = AV12TipoPresentacion;
				n21TipoPresentacion = false;
				A19Estado = AV9SDTDetallePlanPagosItem.gxTpr_Estado;
				n19Estado = false;
				A20EstadoOrden = AV9SDTDetallePlanPagosItem.gxTpr_Estadoorden;
				n20EstadoOrden = false;
				A6PlanPagoId = AV9SDTDetallePlanPagosItem.gxTpr_Planpagoid;
				n6PlanPagoId = false;
				A7PlanPagoDocumentadoFolio = AV9SDTDetallePlanPagosItem.gxTpr_Planpagodocumentadofolio;
				n7PlanPagoDocumentadoFolio = false;
				A8PolizaNumero = AV9SDTDetallePlanPagosItem.gxTpr_Polizanumero;
				n8PolizaNumero = false;
				A9PolizaEndosoNumeros = AV9SDTDetallePlanPagosItem.gxTpr_Polizaendosonumeros;
				n9PolizaEndosoNumeros = false;
				A10PlanPagoCuotas = AV9SDTDetallePlanPagosItem.gxTpr_Planpagocuotas;
				n10PlanPagoCuotas = false;
				A11ContratanteNombreCompleto = AV9SDTDetallePlanPagosItem.gxTpr_Contratantenombrecompleto;
				n11ContratanteNombreCompleto = false;
				// An unset payment date (DateTime.MinValue) makes the rate lookup use today's
				// date; otherwise the item's own payment date is used. Both branches then compute
				// the amount the same way.
				if ( DateTime.MinValue == AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallefechapago )
				{
					AV18Fecha = AV14Date;
					/* Execute user subroutine: 'TIPOCAMBIODIARIO' */
					S111 ();
					// When set, the run closes and returns before the commit, so rows from earlier
					// iterations of this run are not committed here.
					if ( returnInSub )
					{
						cleanup();
						return;
					}
					// Converts the item value at the found rate and rounds to 0 decimals, e.g.
					// 12.5 at a rate of 850.3 gives 10628.75, stored as 10629. With no matching
					// rate the rate stays 0 and the amount is 0.
					A12PlanPagoMonto = NumberUtil.Round( AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallevalor*AV19TipoCambioDiario_TipoCambioDiarioValor, 0);
					n12PlanPagoMonto = false;
				}
				else
				{
					AV18Fecha = AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallefechapago;
					/* Execute user subroutine: 'TIPOCAMBIODIARIO' */
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
					A12PlanPagoMonto = NumberUtil.Round( AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallevalor*AV19TipoCambioDiario_TipoCambioDiarioValor, 0);
					n12PlanPagoMonto = false;
				}
				A13ContratanteRut = AV9SDTDetallePlanPagosItem.gxTpr_Contratanterut;
				n13ContratanteRut = false;
				A14PlanPagoDetalleVencimiento = AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallevencimiento;
				n14PlanPagoDetalleVencimiento = false;
				A15PlanPagoDetalleFechaPago = AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallefechapago;
				n15PlanPagoDetalleFechaPago = false;
				A16PolizaVigenciaDesde = AV9SDTDetallePlanPagosItem.gxTpr_Polizavigenciadesde;
				n16PolizaVigenciaDesde = false;
				A17PolizaVigenciaHasta = AV9SDTDetallePlanPagosItem.gxTpr_Polizavigenciahasta;
				n17PolizaVigenciaHasta = false;
				A74PolizaPadre = AV9SDTDetallePlanPagosItem.gxTpr_Polizapadre;
				n74PolizaPadre = false;
				A75PolizaRenovacion = AV9SDTDetallePlanPagosItem.gxTpr_Polizarenovacion;
				n75PolizaRenovacion = false;
				A76MonedaPlanPagoCodigo = AV9SDTDetallePlanPagosItem.gxTpr_Monedaplanpagocodigo;
				n76MonedaPlanPagoCodigo = false;
				A77PlanPagoDetalleValor = AV9SDTDetallePlanPagosItem.gxTpr_Planpagodetallevalor;
				n77PlanPagoDetalleValor = false;
				A78PlanPagoCantidadCuotas = AV9SDTDetallePlanPagosItem.gxTpr_Planpagocantidadcuotas;
				n78PlanPagoCantidadCuotas = false;
				A127TesoreriaPagoFolio = AV9SDTDetallePlanPagosItem.gxTpr_Tesoreriapagofolio;
				n127TesoreriaPagoFolio = false;
				A128TesoreriaPagoFolioComprobante = AV9SDTDetallePlanPagosItem.gxTpr_Tesoreriapagofoliocomprobante;
				n128TesoreriaPagoFolioComprobante = false;
				A156FacturaFolioTributario = AV9SDTDetallePlanPagosItem.gxTpr_Facturafoliotributario;
				n156FacturaFolioTributario = false;
				// Builds the "current/total" installment label from the two counts, each turned
				// into a left-trimmed integer string of up to 4 digits, e.g. installment 3 of 12
				// gives "3/12".
				A79CuotasVSTotalCuotas = StringUtil.Format( "%1/%2", StringUtil.LTrimStr( A10PlanPagoCuotas, 4, 0), StringUtil.LTrimStr( A78PlanPagoCantidadCuotas, 4, 0), "", "", "", "", "", "", "");
				n79CuotasVSTotalCuotas = false;
				// Builds the validity-range label by formatting both policy dates with the
				// 99/99/9999 picture through the context's locale, joined by " - ".
				A18VigenciaPoliza = StringUtil.Format( "%1 - %2", context.localUtil.Format( A16PolizaVigenciaDesde, "99/99/9999"), context.localUtil.Format( A17PolizaVigenciaHasta, "99/99/9999"), "", "", "", "", "", "", "");
				n18VigenciaPoliza = false;
				A157PolizaReaseguroFacultativo = AV9SDTDetallePlanPagosItem.gxTpr_Polizareasegurofacultativo;
				n157PolizaReaseguroFacultativo = false;
				A160EstadoComprobantePago = AV9SDTDetallePlanPagosItem.gxTpr_Estadocomprobantepago;
				n160EstadoComprobantePago = false;
				A167FechaPago = AV9SDTDetallePlanPagosItem.gxTpr_Fechapago;
				n167FechaPago = false;
				// Uses the second timestamp taken for this item, so each item gets its own query
				// time.
				A22ConsultaFechaHora = AV15DateTime;
				n22ConsultaFechaHora = false;
				A96FacturaId = AV9SDTDetallePlanPagosItem.gxTpr_Facturaid;
				n96FacturaId = false;
				A274DocumentoTributarioCodigo = AV9SDTDetallePlanPagosItem.gxTpr_Documentotributariocodigo;
				n274DocumentoTributarioCodigo = false;
				/* Using cursor P001I2 */
				pr_default.execute(0, new Object[] {n5SesionId, A5SesionId, n21TipoPresentacion, A21TipoPresentacion, n19Estado, A19Estado, n20EstadoOrden, A20EstadoOrden, n6PlanPagoId, A6PlanPagoId, n7PlanPagoDocumentadoFolio, A7PlanPagoDocumentadoFolio, n8PolizaNumero, A8PolizaNumero, n9PolizaEndosoNumeros, A9PolizaEndosoNumeros, n10PlanPagoCuotas, A10PlanPagoCuotas, n11ContratanteNombreCompleto, A11ContratanteNombreCompleto, n12PlanPagoMonto, A12PlanPagoMonto, n13ContratanteRut, A13ContratanteRut, n14PlanPagoDetalleVencimiento, A14PlanPagoDetalleVencimiento, n15PlanPagoDetalleFechaPago, A15PlanPagoDetalleFechaPago, n16PolizaVigenciaDesde, A16PolizaVigenciaDesde, n17PolizaVigenciaHasta, A17PolizaVigenciaHasta, n18VigenciaPoliza, A18VigenciaPoliza, n22ConsultaFechaHora, A22ConsultaFechaHora, n4CorredorId, A4CorredorId, n74PolizaPadre, A74PolizaPadre, n75PolizaRenovacion, A75PolizaRenovacion, n76MonedaPlanPagoCodigo, A76MonedaPlanPagoCodigo, n77PlanPagoDetalleValor, A77PlanPagoDetalleValor, n78PlanPagoCantidadCuotas, A78PlanPagoCantidadCuotas, n79CuotasVSTotalCuotas, A79CuotasVSTotalCuotas, n127TesoreriaPagoFolio, A127TesoreriaPagoFolio, n128TesoreriaPagoFolioComprobante, A128TesoreriaPagoFolioComprobante, n156FacturaFolioTributario, A156FacturaFolioTributario, n157PolizaReaseguroFacultativo, A157PolizaReaseguroFacultativo, n160EstadoComprobantePago, A160EstadoComprobantePago, n167FechaPago, A167FechaPago, n96FacturaId, A96FacturaId, n274DocumentoTributarioCodigo, A274DocumentoTributarioCodigo});
				// The cursor call above receives every column as a null-flag/value pair; its
				// single output, PCPlanPagoID, is read from the buffer that initialize registered
				// for cursor 0.
				A23PCPlanPagoID = P001I2_A23PCPlanPagoID[0];
				pr_default.close(0);
				// Flags PCPlanPago as updated in the default store's smart cache after each item's
				// cursor call.
				dsDefault.SmartCacheProvider.SetUpdated("PCPlanPago") ;
				// Status 1 records the no-update message in Gx_err/Gx_emsg, but the loop
				// continues, so after the run these hold only the last item's outcome.
				if ( (pr_default.getStatus(0) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = context.GetMessage( "GXM_noupdate", "");
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				AV22GXV1 = AV22GXV1+1;
			}
			// A single commit covers all items of the batch, issued only after the loop completes.
			context.CommitDataStores("prcagregardatossession",pr_default);
			cleanup();
		}

		/// <summary>
		/// Looks up the daily rate for the current item's currency code on AV18Fecha; both must be
		/// set before the call, and the result is left in
		/// AV19TipoCambioDiario_TipoCambioDiarioValor.
		/// </summary>
		protected void S111( )
		{
			/* 'TIPOCAMBIODIARIO' Routine */
			AV19TipoCambioDiario_TipoCambioDiarioValor = 0;
			// Resets to 0 first so that a missing rate yields 0 rather than the previous item's
			// rate.
			AV23GXV2 = 1;
			while ( AV23GXV2 <= AV16SDTTipoCambio.Count )
			{
				AV17item = AV16SDTTipoCambio.Item(AV23GXV2);
				// A match needs an exact string match on the currency code and an equal DateTime,
				// time part included. The first matching entry wins, so duplicates later in the
				// list are ignored.
				if ( ( StringUtil.StrCmp(AV17item.gxTpr_Tipocambiodiario_monedacodigo, AV9SDTDetallePlanPagosItem.gxTpr_Monedaplanpagocodigo) == 0 ) && ( AV17item.gxTpr_Tipocambiodiario_tipocambiodiariofecha == AV18Fecha ) )
				{
					AV19TipoCambioDiario_TipoCambioDiarioValor = AV17item.gxTpr_Tipocambiodiario_tipocambiodiariovalor;
					break;
				}
				AV23GXV2 = AV23GXV2+1;
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// CloseOpenCursors has nothing to close. Connections are closed only by a standalone
		/// instance, because a nested one shares them with its caller.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		/// <summary>
		/// Resets every field to its empty value and builds the three providers. It also takes the
		/// web session from the current context, which is why executeSubmit configures the new
		/// context before calling it.
		/// </summary>
		public override void initialize( )
		{
			AV16SDTTipoCambio = new GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem>( context, "SDTTipoCambioItem", "PortalCorredores");
			AV9SDTDetallePlanPagosItem = new SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem(context);
			AV14Date = DateTime.MinValue;
			AV15DateTime = DateTime.MinValue;
			GXt_dtime2 = DateTime.MinValue;
			A5SesionId = "";
			AV11WebSession = context.GetSession();
			A21TipoPresentacion = "";
			A19Estado = "";
			A7PlanPagoDocumentadoFolio = "";
			A8PolizaNumero = "";
			A9PolizaEndosoNumeros = "";
			A11ContratanteNombreCompleto = "";
			AV18Fecha = DateTime.MinValue;
			A13ContratanteRut = "";
			A14PlanPagoDetalleVencimiento = DateTime.MinValue;
			A15PlanPagoDetalleFechaPago = DateTime.MinValue;
			A16PolizaVigenciaDesde = DateTime.MinValue;
			A17PolizaVigenciaHasta = DateTime.MinValue;
			A74PolizaPadre = "";
			A76MonedaPlanPagoCodigo = "";
			A128TesoreriaPagoFolioComprobante = "";
			A156FacturaFolioTributario = "";
			A79CuotasVSTotalCuotas = "";
			A18VigenciaPoliza = "";
			A160EstadoComprobantePago = "";
			A167FechaPago = DateTime.MinValue;
			A22ConsultaFechaHora = DateTime.MinValue;
			A274DocumentoTributarioCodigo = "";
			// One-element output buffer; registering it with pr_default below is what lets the
			// loop read PCPlanPagoID from index 0 after each cursor call.
			P001I2_A23PCPlanPagoID = new long[1] ;
			Gx_emsg = "";
			AV17item = new SdtSDTTipoCambio_SDTTipoCambioItem(context);
			context.Gx_err = 0;
			pr_sc3 = new DataStoreProvider(context, new prcagregardatossession__sc3(),
				new Object[][] {
				}
			);
			pr_sof = new DataStoreProvider(context, new prcagregardatossession__sof(),
				new Object[][] {
				}
			);
			// Cursor 0 of the default store is the only cursor with a result buffer; the SC3 and
			// SOF providers are built with no cursors.
			pr_default = new DataStoreProvider(context, new prcagregardatossession__default(),
				new Object[][] {
					new Object[] {
					P001I2_A23PCPlanPagoID
					}
				}
			);
		}

		/// <summary>
		/// A* fields hold the column values sent for the current item and are overwritten each
		/// iteration; AV* fields hold parameters and working variables.
		/// </summary>
		private short A20EstadoOrden ;
		private short A10PlanPagoCuotas ;
		private short A78PlanPagoCantidadCuotas ;
		private int AV22GXV1 ;
		private int AV23GXV2 ;
		private long AV10CorredorId ;
		private long A4CorredorId ;
		private long A6PlanPagoId ;
		private long A127TesoreriaPagoFolio ;
		private long A96FacturaId ;
		private long A23PCPlanPagoID ;
		private decimal A12PlanPagoMonto ;
		private decimal AV19TipoCambioDiario_TipoCambioDiarioValor ;
		private decimal A77PlanPagoDetalleValor ;
		private string Gx_emsg ;
		private DateTime AV15DateTime ;
		private DateTime GXt_dtime2 ;
		private DateTime A22ConsultaFechaHora ;
		private DateTime AV14Date ;
		private DateTime AV18Fecha ;
		private DateTime A14PlanPagoDetalleVencimiento ;
		private DateTime A15PlanPagoDetalleFechaPago ;
		private DateTime A16PolizaVigenciaDesde ;
		private DateTime A17PolizaVigenciaHasta ;
		private DateTime A167FechaPago ;
		/// <summary>
		/// n* flags travel with each matching A* value to mark it null; the loop sets each one to
		/// false so every value is sent as given.
		/// </summary>
		private bool n4CorredorId ;
		private bool n5SesionId ;
		private bool n21TipoPresentacion ;
		private bool n19Estado ;
		private bool n20EstadoOrden ;
		private bool n6PlanPagoId ;
		private bool n7PlanPagoDocumentadoFolio ;
		private bool n8PolizaNumero ;
		private bool n9PolizaEndosoNumeros ;
		private bool n10PlanPagoCuotas ;
		private bool n11ContratanteNombreCompleto ;
		private bool returnInSub ;
		private bool n12PlanPagoMonto ;
		private bool n13ContratanteRut ;
		private bool n14PlanPagoDetalleVencimiento ;
		private bool n15PlanPagoDetalleFechaPago ;
		private bool n16PolizaVigenciaDesde ;
		private bool n17PolizaVigenciaHasta ;
		private bool n74PolizaPadre ;
		private bool A75PolizaRenovacion ;
		private bool n75PolizaRenovacion ;
		private bool n76MonedaPlanPagoCodigo ;
		private bool n77PlanPagoDetalleValor ;
		private bool n78PlanPagoCantidadCuotas ;
		private bool n127TesoreriaPagoFolio ;
		private bool n128TesoreriaPagoFolioComprobante ;
		private bool n156FacturaFolioTributario ;
		private bool n79CuotasVSTotalCuotas ;
		private bool n18VigenciaPoliza ;
		private bool A157PolizaReaseguroFacultativo ;
		private bool n157PolizaReaseguroFacultativo ;
		private bool n160EstadoComprobantePago ;
		private bool n167FechaPago ;
		private bool n22ConsultaFechaHora ;
		private bool n96FacturaId ;
		private bool n274DocumentoTributarioCodigo ;
		private string A8PolizaNumero ;
		private string AV12TipoPresentacion ;
		private string A5SesionId ;
		private string A21TipoPresentacion ;
		private string A19Estado ;
		private string A7PlanPagoDocumentadoFolio ;
		private string A9PolizaEndosoNumeros ;
		private string A11ContratanteNombreCompleto ;
		private string A13ContratanteRut ;
		private string A74PolizaPadre ;
		private string A76MonedaPlanPagoCodigo ;
		private string A128TesoreriaPagoFolioComprobante ;
		private string A156FacturaFolioTributario ;
		private string A79CuotasVSTotalCuotas ;
		private string A18VigenciaPoliza ;
		private string A160EstadoComprobantePago ;
		private string A274DocumentoTributarioCodigo ;
		private IGxDataStore dsSC3 ;
		private IGxDataStore dsSOF ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P001I2_A23PCPlanPagoID ;
		private IDataStoreProvider pr_sc3 ;
		private IDataStoreProvider pr_sof ;
		private IGxSession AV11WebSession ;
		private GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> AV8SDTDetallePlanPagos ;
		private GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> AV16SDTTipoCambio ;
		private SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem AV9SDTDetallePlanPagosItem ;
		private SdtSDTTipoCambio_SDTTipoCambioItem AV17item ;
	}

	/// <summary>
	/// Data-store helper for the SC3 store with no cursors: getCursors returns an empty array, and
	/// getResults and setParameters have nothing to handle.
	/// </summary>
	public class prcagregardatossession__sc3 : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0] ;
		}

		/// <summary>
		/// Shared by all instances and created empty on first use.
		/// </summary>
		private static CursorDef[] def ;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 def = new CursorDef[0] ;
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

		/// <summary>
		/// Identifies the store this helper belongs to, matching the name used with GetDataStore in
		/// the constructors.
		/// </summary>
		public string getDataStoreName( )
		{
			return "SC3";
		}

	}

	/// <summary>
	/// The same empty helper shape as the SC3 one, bound to the SOF store by the name returned from
	/// getDataStoreName.
	/// </summary>
	public class prcagregardatossession__sof : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[0] ;
		}

		private static CursorDef[] def ;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 def = new CursorDef[0] ;
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "SOF";
		}

	}

}
