/*
 * Reads every row of the TipoCambioDiario table from the SC3 data store, ordered by currency code
 * and then date. It returns the rows as a collection of exchange-rate items holding code, date and
 * value. initialize creates one-slot buffers and a provider bound to the SQL helper below. After
 * each fetch, the helper's getResults writes the current row into those buffers, and the loop in
 * executePrivate copies them into a new item. initialize must therefore run before executePrivate,
 * and both execute and executeSubmit call it first.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using System;






namespace GeneXus.Programs {
public class prcobtenervalorestipocambio : GXProcedure
{
   public prcobtenervalorestipocambio( )
   {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      dsSC3 = context.GetDataStore("SC3");
      dsSOF = context.GetDataStore("SOF");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("WorkWithPlusTheme");
   }

   public prcobtenervalorestipocambio( IGxContext context )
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

   public void execute( out GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> aP0_SDTTipoCambio )
   {
      // A fresh collection on every call, so rows never accumulate across calls on the same
      // instance.
      this.AV9SDTTipoCambio = new GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem>( context, "SDTTipoCambioItem", "PortalCorredores");
      initialize();
      executePrivate();
      aP0_SDTTipoCambio=this.AV9SDTTipoCambio;
   }

   public GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> executeUdp( )
   {
      this.execute(out aP0_SDTTipoCambio);
      return AV9SDTTipoCambio;
   }

   public void executeSubmit( out GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> aP0_SDTTipoCambio )
   {
      prcobtenervalorestipocambio objprcobtenervalorestipocambio;
      objprcobtenervalorestipocambio = new prcobtenervalorestipocambio();
      objprcobtenervalorestipocambio.AV9SDTTipoCambio = new GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem>( context, "SDTTipoCambioItem", "PortalCorredores") ;
      objprcobtenervalorestipocambio.context.SetSubmitInitialConfig(context);
      objprcobtenervalorestipocambio.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objprcobtenervalorestipocambio);
      // Reads this instance's collection, not the queued object's, so it does not contain the rows
      // read on the worker thread.
      aP0_SDTTipoCambio=this.AV9SDTTipoCambio;
   }

   private void executePrivateCatch( Object stateInfo )
   {
      try
      {
         ((prcobtenervalorestipocambio)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog( "Upgrades for Test", e);
         throw ;
      }
   }

   private void executePrivate( )
   {
      /* Using cursor P00472 */
      pr_sc3.execute(0);
      // execute(0) fetches the first row. Each pass copies the buffers, and readNext(0) fetches
      // the next row. The loop ends when getStatus(0) returns 101.
      while ( (pr_sc3.getStatus(0) != 101) )
      {
         A214TipoCambioDiario_MonedaCodigo = P00472_A214TipoCambioDiario_MonedaCodigo[0] ;
         A215TipoCambioDiario_TipoCambioDiarioFecha = P00472_A215TipoCambioDiario_TipoCambioDiarioFecha[0] ;
         A273TipoCambioDiario_TipoCambioDiarioValor = P00472_A273TipoCambioDiario_TipoCambioDiarioValor[0] ;
         // A new item is created for each row, so every entry in the collection is a separate
         // object.
         AV8itemSDTTipoCambio = new SdtSDTTipoCambio_SDTTipoCambioItem(context);
         AV8itemSDTTipoCambio.gxTpr_Tipocambiodiario_monedacodigo = A214TipoCambioDiario_MonedaCodigo;
         AV8itemSDTTipoCambio.gxTpr_Tipocambiodiario_tipocambiodiariofecha = A215TipoCambioDiario_TipoCambioDiarioFecha;
         AV8itemSDTTipoCambio.gxTpr_Tipocambiodiario_tipocambiodiariovalor = A273TipoCambioDiario_TipoCambioDiarioValor;
         AV9SDTTipoCambio.Add(AV8itemSDTTipoCambio, 0);
         pr_sc3.readNext(0);
      }
      // Closed before cleanup, which closes the context's connections only when this procedure
      // created its own context.
      pr_sc3.close(0);
      cleanup();
   }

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

   public override void initialize( )
   {
      // These one-element arrays are the fetch buffers. The same array objects are handed to the
      // provider below and filled at index 0 by getResults on each fetch, so they must not be
      // replaced after the provider is created.
      P00472_A214TipoCambioDiario_MonedaCodigo = new string[] {""} ;
      P00472_A215TipoCambioDiario_TipoCambioDiarioFecha = new DateTime[] {DateTime.MinValue} ;
      P00472_A273TipoCambioDiario_TipoCambioDiarioValor = new decimal[1] ;
      A214TipoCambioDiario_MonedaCodigo = "";
      A215TipoCambioDiario_TipoCambioDiarioFecha = DateTime.MinValue;
      AV8itemSDTTipoCambio = new SdtSDTTipoCambio_SDTTipoCambioItem(context);
      // The inner array order must match the buf indexes in getResults: buf[0] is the code, buf[1]
      // the date and buf[2] the value.
      pr_sc3 = new DataStoreProvider(context, new prcobtenervalorestipocambio__sc3(),
         new Object[][] {
             new Object[] {
            P00472_A214TipoCambioDiario_MonedaCodigo, P00472_A215TipoCambioDiario_TipoCambioDiarioFecha, P00472_A273TipoCambioDiario_TipoCambioDiarioValor
            }
         }
      );
      context.Gx_err = 0;
   }

   private DateTime A215TipoCambioDiario_TipoCambioDiarioFecha ;
   private decimal A273TipoCambioDiario_TipoCambioDiarioValor ;
   private string A214TipoCambioDiario_MonedaCodigo ;
   private IGxDataStore dsSC3 ;
   private IGxDataStore dsSOF ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_sc3 ;
   private string[] P00472_A214TipoCambioDiario_MonedaCodigo ;
   private DateTime[] P00472_A215TipoCambioDiario_TipoCambioDiarioFecha ;
   private decimal[] P00472_A273TipoCambioDiario_TipoCambioDiarioValor ;
   private GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> aP0_SDTTipoCambio ;
   private GXBaseCollection<SdtSDTTipoCambio_SDTTipoCambioItem> AV9SDTTipoCambio ;
   private SdtSDTTipoCambio_SDTTipoCambioItem AV8itemSDTTipoCambio ;
}

/// <summary>
/// SQL helper for the exchange-rate read: a single parameterless SELECT exposed as cursor 0, with
/// its definition built once and shared through a static field.
/// </summary>
public class prcobtenervalorestipocambio__sc3 : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions( );
      Cursor[] cursors = new Cursor[1];
      cursors[0] = new ForEachCursor(def[0])
     ;
     return cursors ;
  }

   private static CursorDef[] def;

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP00472 ;
         prmP00472 = new Object[] {
         } ;
         // The ORDER BY fixes the output order: all rows of one currency, in ascending date, come
         // before the next currency code.
         def= new CursorDef[] {
         new CursorDef("P00472", "SELECT [MonedaCodigo], [TipoCambioDiarioFecha], [TipoCambioDiarioValor] FROM dbo.[TipoCambioDiario] ORDER BY [MonedaCodigo], [TipoCambioDiarioFecha] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00472,100, GxCacheFrequency.OFF ,false,false )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Reads column 1 as varchar, column 2 through getGXDate and column 3 as decimal, each
            // into slot 0 of the buffer at the matching position; other cursor numbers are
            // ignored.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
               ((decimal[]) buf[2])[0] = rslt.getDecimal(3);
               return;
      }
   }

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      // Empty because the SELECT takes no parameters, matching the empty prmP00472 list.
      switch ( cursor )
      {
      }
   }

   /// <summary>
   /// Names the store this helper belongs to, the same SC3 store the procedure looks up by name.
   /// </summary>
   public string getDataStoreName( )
   {
      return "SC3";
   }

}

}
