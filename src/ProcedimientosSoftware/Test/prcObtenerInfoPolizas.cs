/*
				   File: prcObtenerInfoPolizas
			Description: prcObtenerInfoPolizas
			   Version: 1.0.0.7
		   Program type: Main program
	  Main DBMS (RDBMS): SQLServer
			  Domains: ""
			Transactions: ""
			Tables: ""
			Permissions: ""
*/
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using System;
using System.Data;
using System.Data.SqlTypes;
namespace GeneXus.Programs {
  /// <summary>
  /// Decides whether the stored plan-payment data for one CorredorId and TipoPresentacion is out of
  /// date and, if so, reloads it from a web service. executePrivate reads the ConsultaFechaHora of
  /// the newest matching PCPlanPago row and measures the time from then to now. It compares that
  /// difference with a VigenciaData limit read from PCParametro, which defaults to 3600. When the
  /// limit is exceeded, it clears the session data, gets endpoint settings and a token, POSTs a
  /// JSON body and stores the parsed reply through prcagregardatossession. The helper class defines
  /// both SQL cursors and copies their columns into the one-element buffer arrays that initialize
  /// creates, so initialize must run before executePrivate.
  /// </summary>
  public class prcobtenerinfopolizas : GXProcedure {
    public prcobtenerinfopolizas( ) {
      // Standalone use creates its own context and loads every data store; IsMain true makes
      // cleanup close the connections at the end.
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsSC3 = context.GetDataStore("SC3");
      dsSOF = context.GetDataStore("SOF");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("WorkWithPlusTheme");
    }

    /// <summary>
    /// Reuses the caller's context; IsMain false leaves the caller's connections open after
    /// cleanup.
    /// </summary>
    public prcobtenerinfopolizas( IGxContext context )
    {
      this.context = context;
      IsMain = false;
      dsSC3 = context.GetDataStore("SC3");
      dsSOF = context.GetDataStore("SOF");
      dsDefault = context.GetDataStore("Default");
    }

    /// <summary>
    /// args[0] is parsed as CorredorId with "." as the decimal separator and args[1] is
    /// TipoPresentacion; returns 0 on success and 1 after the exception is written to the event
    /// log.
    /// </summary>
    public static int Main( String[] args )
    {
      try
      {
        new prcobtenerinfopolizas().execute( (long)(NumberUtil.Val( args[0], ".")), args[1]) ;
        return 0 ;
      }
      catch ( Exception e )
      {
        GXUtil.SaveToEventLog( "Upgrades for Test", e);
        return 1 ;
      }
    }

    public void release( )
    {
    }

    public void execute( long aP0_CorredorId ,
                         String aP1_TipoPresentacion )
    {
      this.AV10CorredorId = aP0_CorredorId;
      this.AV18TipoPresentacion = aP1_TipoPresentacion;
      // initialize must come first because it allocates the cursor buffers and pr_default that
      // executePrivate reads.
      initialize();
      executePrivate();
    }

    /// <summary>
    /// Runs a separate instance on the thread pool and returns at once; the caller gets no result
    /// and sees no exception from the work.
    /// </summary>
    public void executeSubmit( long aP0_CorredorId ,
                               String aP1_TipoPresentacion )
    {
      prcobtenerinfopolizas objprcobtenerinfopolizas;
      objprcobtenerinfopolizas = new prcobtenerinfopolizas();
      objprcobtenerinfopolizas.AV10CorredorId = aP0_CorredorId;
      objprcobtenerinfopolizas.AV18TipoPresentacion = aP1_TipoPresentacion;
      objprcobtenerinfopolizas.context.SetSubmitInitialConfig(context);
      objprcobtenerinfopolizas.initialize();
      // The new instance, not this one, is passed as state, so executePrivateCatch runs against
      // its own fields.
      System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprcobtenerinfopolizas);
   }

   /// <summary>
   /// Worker entry point for executeSubmit: logs any failure to the event log before rethrowing it.
   /// </summary>
   void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((prcobtenerinfopolizas)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("Upgrades for Test", e);
         throw e;
      }
  }

  void executePrivate( )
  {
    // Stays DateTime.MinValue when no PCPlanPago row matches, and the difference below is then
    // measured from that value.
    AV20ConsultaFechaHora = DateTime.MinValue;
    /* Using cursor P00192 */
    pr_default.execute(0, new Object[] {AV10CorredorId, AV18TipoPresentacion});
    // Status 101 marks the end of the cursor; the break keeps only the first row, which the TOP 1
    // ... ORDER BY ConsultaFechaHora DESC query makes the most recent one.
    while ( (pr_default.getStatus(0) != 101) )
    {
      A21TipoPresentacion = P00192_A21TipoPresentacion[0];
      n21TipoPresentacion = P00192_n21TipoPresentacion[0];
      A23PCPlanPagoID = P00192_A23PCPlanPagoID[0];
      A4CorredorId = P00192_A4CorredorId[0];
      n4CorredorId = P00192_n4CorredorId[0];
      A22ConsultaFechaHora = P00192_A22ConsultaFechaHora[0];
      n22ConsultaFechaHora = P00192_n22ConsultaFechaHora[0];
      AV20ConsultaFechaHora = A22ConsultaFechaHora;
      break;
    }
    pr_default.close(0);
    AV25hoy = DateTimeUtil.NowMS( context);
    new logtxt(context ).execute(  AV37Pgmname, "&CorredorId: " + context.localUtil.Format( AV10CorredorId, "ZZZZZZZZZ9"));
    new logtxt(context ).execute(  AV37Pgmname, "&ConsultaFechaHora: " + context.localUtil.Format( AV20ConsultaFechaHora, "99/99/9999 99:99:99.999"));
    new logtxt(context ).execute(  AV37Pgmname, "&hoy: " + context.localUtil.Format( AV25hoy, "99/99/9999 99:99:99.999"));
    // The difference is logged with three decimals; it is compared with VigenciaData below.
    AV21diferencia = DateTimeUtil.TDiffMs( AV25hoy, AV20ConsultaFechaHora);
    new logtxt(context ).execute(  AV37Pgmname, "&diferencia: " + context.localUtil.Format( AV21diferencia, "ZZZZZ9.999"));
    // Set to 1 once any VigenciaData row is read, so the default is applied only when the table
    // has none.
    AV38GXLvl18 = 0;
    /* Using cursor P00193 */
    pr_default.execute(1);
    // Every matching row overwrites AV27VigenciaData, so with several rows the one with the
    // highest PCParametroID wins.
    while ( (pr_default.getStatus(1) != 101) )
    {
      A34PCParametroAtributo = P00193_A34PCParametroAtributo[0];
      n34PCParametroAtributo = P00193_n34PCParametroAtributo[0];
      A33PCParametroTipo = P00193_A33PCParametroTipo[0];
      n33PCParametroTipo = P00193_n33PCParametroTipo[0];
      A35PCParametroValor = P00193_A35PCParametroValor[0];
      n35PCParametroValor = P00193_n35PCParametroValor[0];
      A32PCParametroID = P00193_A32PCParametroID[0];
      AV38GXLvl18 = 1;
      AV27VigenciaData = (int)(NumberUtil.Val( A35PCParametroValor, "."));
      pr_default.readNext(1);
    }
    pr_default.close(1);
    if ( AV38GXLvl18 == 0 )
    {
      // Fallback limit when PCParametro holds no VigenciaData row.
      AV27VigenciaData = 3600;
    }
    // The comparison is strict: with a limit of 3600, a difference of 3600 keeps the stored data
    // and 3600.5 triggers a reload.
    if ( AV21diferencia > Convert.ToDecimal(AV27VigenciaData) )
    {
      // Existing session data for the broker is deleted before the web service is called.
      new prceliminardatossesion(context ).execute(  AV10CorredorId) ;
      // Host, port, timeout, base URL, secure flag, credentials and path all come from the
      // settings stored under "ws_carga_infopolizas".
      new prcobtenerinfows(context ).execute(  "ws_carga_infopolizas", out  AV26SDTInfoWS) ;
      AV8httpclient.Host = AV26SDTInfoWS.gxTpr_Host;
      AV8httpclient.Port = AV26SDTInfoWS.gxTpr_Port;
      AV8httpclient.Timeout = AV26SDTInfoWS.gxTpr_Timeout;
      AV8httpclient.BaseURL = AV26SDTInfoWS.gxTpr_Baseurl;
      AV8httpclient.Secure = AV26SDTInfoWS.gxTpr_Secure;
      new prcaccesstoken(context ).execute(  AV26SDTInfoWS.gxTpr_Username,  AV26SDTInfoWS.gxTpr_Password, out  AV9AccessTokenSDT) ;
      // Only whether a token was received is logged; the token itself is replaced by asterisks.
      new logtxt(context ).execute(  AV37Pgmname, "access_token: " + (String.IsNullOrEmpty(AV9AccessTokenSDT.gxTpr_Access_token) ? "(empty)" : "****"));
      // %1 is the CorredorId as an integer without leading spaces and %2 the token; for CorredorId
      // 42 the body is { "CorredorId" : 42 , "token" : "<token>"}.
      AV39Body = StringUtil.Format( "{ \"CorredorId\" : %1 , \"token\" : \"%2\"}", StringUtil.LTrimStr( AV10CorredorId, 10, 0), AV9AccessTokenSDT.gxTpr_Access_token, "", "", "", "", "", "", "");
      AV8httpclient.AddHeader("Content-Type", "application/json");
      AV8httpclient.AddString(AV39Body);
      // Sends the POST to the gxTpr_Ws path on the configured host and base URL.
      AV8httpclient.Execute("POST",AV26SDTInfoWS.gxTpr_Ws);
      // The response text is parsed as JSON and only its Sdtdetalleplanpagos collection is stored.
      AV32SDTOutDetallePlanPagos.FromJSonString(AV8httpclient.ToString(), null);
      AV16SDTDetallePlanPagos = AV32SDTOutDetallePlanPagos.gxTpr_Sdtdetalleplanpagos;
      new logtxt(context ).execute(  AV37Pgmname, "&httpclient: " + AV8httpclient.ToString());
      new logtxt(context ).execute(  AV37Pgmname, AV8httpclient.ErrDescription);
      // Stores the downloaded collection for the same CorredorId and TipoPresentacion used in the
      // query.
      new prcagregardatossession(context ).execute(  AV10CorredorId,  AV18TipoPresentacion,  AV16SDTDetallePlanPagos) ;
    }
    cleanup();
  }

  /// <summary>
  /// Connections are closed only when the procedure was started as a main program.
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

  protected void CloseOpenCursors( )
  {
  }

  /// <summary>
  /// Each one-element array is an output buffer that getResults fills for the current row; the
  /// order in which they are passed to DataStoreProvider must match the buf indexes used in
  /// getResults.
  /// </summary>
  public override void initialize( )
  {
    AV20ConsultaFechaHora = DateTime.MinValue;
    P00192_A4CorredorId = new long[1] ;
    P00192_n4CorredorId = new bool[] {false} ;
    P00192_A21TipoPresentacion = new string[] {""} ;
    P00192_n21TipoPresentacion = new bool[] {false} ;
    P00192_A22ConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
    P00192_n22ConsultaFechaHora = new bool[] {false} ;
    P00192_A23PCPlanPagoID = new long[1] ;
    A21TipoPresentacion = "";
    A22ConsultaFechaHora = DateTime.MinValue;
    AV25hoy = DateTime.MinValue;
    AV37Pgmname = "";
    P00193_A34PCParametroAtributo = new string[] {""} ;
    P00193_n34PCParametroAtributo = new bool[] {false} ;
    P00193_A33PCParametroTipo = new string[] {""} ;
    P00193_n33PCParametroTipo = new bool[] {false} ;
    P00193_A35PCParametroValor = new string[] {""} ;
    P00193_n35PCParametroValor = new bool[] {false} ;
    P00193_A32PCParametroID = new long[1] ;
    A34PCParametroAtributo = "";
    A33PCParametroTipo = "";
    A35PCParametroValor = "";
    AV26SDTInfoWS = new SdtSDTInfoWS(context);
    AV8httpclient = new GxHttpClient( context);
    AV9AccessTokenSDT = new SdtAccessTokenSDT(context);
    AV39Body = "";
    AV32SDTOutDetallePlanPagos = new SdtSDTOutDetallePlanPagos(context);
    AV16SDTDetallePlanPagos = new GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem>( context, "SDTDetallePlanPagosItem", "PortalCorredores");
    pr_default = new DataStoreProvider(context, new prcobtenerinfopolizas__default(),
        new Object[][] {
            new Object[] {
            P00192_A4CorredorId, P00192_n4CorredorId, P00192_A21TipoPresentacion, P00192_n21TipoPresentacion, P00192_A22ConsultaFechaHora, P00192_n22ConsultaFechaHora, P00192_A23PCPlanPagoID
            }
            , new Object[] {
            P00193_A34PCParametroAtributo, P00193_n34PCParametroAtributo, P00193_A33PCParametroTipo, P00193_n33PCParametroTipo, P00193_A35PCParametroValor, P00193_n35PCParametroValor, P00193_A32PCParametroID
            }
            }
         );
    /* GeneXus formulas. */
    AV37Pgmname = "prcObtenerInfoPolizas";
    // Clears any error code left in a shared context before the procedure runs.
    context.Gx_err = 0;
  }

  /// <summary>
  /// Row-found flag for the VigenciaData loop: 0 means none was read.
  /// </summary>
  private short AV38GXLvl18 ;
  /// <summary>
  /// Limit compared with AV21diferencia, parsed from PCParametroValor or set to 3600.
  /// </summary>
  private int AV27VigenciaData ;
  private long AV10CorredorId ;
  private long A4CorredorId ;
  private long A23PCPlanPagoID ;
  private long A32PCParametroID ;
  /// <summary>
  /// Time from the latest ConsultaFechaHora to now, as returned by DateTimeUtil.TDiffMs.
  /// </summary>
  private decimal AV21diferencia ;
  private String AV37Pgmname ;
  private String AV39Body ;
  private DateTime AV20ConsultaFechaHora ;
  private DateTime A22ConsultaFechaHora ;
  private DateTime AV25hoy ;
  private bool n4CorredorId ;
  private bool n21TipoPresentacion ;
  private bool n22ConsultaFechaHora ;
  private bool n34PCParametroAtributo ;
  private bool n33PCParametroTipo ;
  private bool n35PCParametroValor ;
  private String A35PCParametroValor ;
  private String AV18TipoPresentacion ;
  private String A21TipoPresentacion ;
  private String A34PCParametroAtributo ;
  private String A33PCParametroTipo ;
  private IGxDataStore dsSC3 ;
  private IGxDataStore dsSOF ;
  private IGxDataStore dsDefault ;
  private IDataStoreProvider pr_default ;
  private long[] P00192_A4CorredorId ;
  private bool[] P00192_n4CorredorId ;
  private String[] P00192_A21TipoPresentacion ;
  private bool[] P00192_n21TipoPresentacion ;
  private DateTime[] P00192_A22ConsultaFechaHora ;
  private bool[] P00192_n22ConsultaFechaHora ;
  private long[] P00192_A23PCPlanPagoID ;
  private String[] P00193_A34PCParametroAtributo ;
  private bool[] P00193_n34PCParametroAtributo ;
  private String[] P00193_A33PCParametroTipo ;
  private bool[] P00193_n33PCParametroTipo ;
  private String[] P00193_A35PCParametroValor ;
  private bool[] P00193_n35PCParametroValor ;
  private long[] P00193_A32PCParametroID ;
  private GxHttpClient AV8httpclient ;
  private GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> AV16SDTDetallePlanPagos ;
  private SdtAccessTokenSDT AV9AccessTokenSDT ;
  private SdtSDTOutDetallePlanPagos AV32SDTOutDetallePlanPagos ;
  private SdtSDTInfoWS AV26SDTInfoWS ;
}

/// <summary>
/// Supplies the SQL text, parameter binding and column mapping for the two cursors that
/// executePrivate opens by index 0 and 1.
/// </summary>
public class prcobtenerinfopolizas__default : DataStoreHelperBase, IDataStoreHelper
{
  public ICursor[] getCursors( )
  {
    cursorDefinitions();
    // The array order fixes the indexes: 0 is the PCPlanPago query and 1 is the PCParametro query.
    return new Cursor[] {
     new ForEachCursor(def[0])
    ,new ForEachCursor(def[1])
   };
}

/// <summary>
/// Static, so the definitions are built once and shared by every instance.
/// </summary>
private static CursorDef[] def;
private void cursorDefinitions( )
{
  if ( def == null )
  {
   Object[] prmP00192;
   prmP00192 = new Object[] {
   new Object[] {"@AV10CorredorId",SqlDbType.Decimal,10,0} ,
   new Object[] {"@AV18TipoPresentacion",SqlDbType.VarChar,40,0}
   };
   Object[] prmP00193;
   prmP00193 = new Object[] {
   };
   // P00192 takes CorredorId and TipoPresentacion as parameters and fetches one row; P00193
   // filters on literal 'VigenciaData' values, so it needs no parameters and fetches up to 100
   // rows per batch.
   def= new CursorDef[] {
       new CursorDef("P00192", "SELECT TOP 1 [CorredorId], [TipoPresentacion], [ConsultaFechaHora], [PCPlanPagoID] FROM [PCPlanPago] WHERE ([CorredorId] = @AV10CorredorId) AND ([TipoPresentacion] = @AV18TipoPresentacion) ORDER BY [ConsultaFechaHora] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOMSG, false, this,prmP00192,1, GxCacheFrequency.OFF ,false,true )
      ,new CursorDef("P00193", "SELECT [PCParametroAtributo], [PCParametroTipo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE ([PCParametroTipo] = 'VigenciaData') AND ([PCParametroAtributo] = 'VigenciaData') ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOMSG, false, this,prmP00193,100, GxCacheFrequency.OFF ,false,false )
   };
  }
}

/// <summary>
/// Column indexes are 1-based; each nullable value is followed by its wasNull flag, matching the
/// n-prefixed buffers.
/// </summary>
public void getResults( int cursor ,
                        IFieldGetter rslt ,
                        Object[] buf )
{
 switch ( cursor )
 {
       // Fills the PCPlanPago buffers in the order CorredorId, TipoPresentacion,
       // ConsultaFechaHora, PCPlanPagoID.
       case 0 :
             ((long[]) buf[0])[0] = rslt.getLong(1);
             ((bool[]) buf[1])[0] = rslt.wasNull(1);
             ((String[]) buf[2])[0] = rslt.getVarchar(2);
             ((bool[]) buf[3])[0] = rslt.wasNull(2);
             ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3, true);
             ((bool[]) buf[5])[0] = rslt.wasNull(3);
             ((long[]) buf[6])[0] = rslt.getLong(4);
             return;
       // PCParametroValor is read with getLongVarchar and converted to a number later, in
       // executePrivate.
       case 1 :
             ((String[]) buf[0])[0] = rslt.getVarchar(1);
             ((bool[]) buf[1])[0] = rslt.wasNull(1);
             ((String[]) buf[2])[0] = rslt.getVarchar(2);
             ((bool[]) buf[3])[0] = rslt.wasNull(2);
             ((String[]) buf[4])[0] = rslt.getLongVarchar(3);
             ((bool[]) buf[5])[0] = rslt.wasNull(3);
             ((long[]) buf[6])[0] = rslt.getLong(4);
             return;
 }
}

/// <summary>
/// Only cursor 0 has parameters; cursor 1 falls through the switch with nothing bound.
/// </summary>
public void setParameters( int cursor ,
                           IFieldSetter stmt ,
                           Object[] parms )
{
 switch ( cursor )
 {
       case 0 :
             // parms keeps the order passed to pr_default.execute(0): CorredorId first, then
             // TipoPresentacion.
             stmt.SetParameter(1, (long)parms[0]);
             stmt.SetParameter(2, (String)parms[1]);
             return;
 }
}

}

}
