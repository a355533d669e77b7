/*
 * Returns the current date and time, as read by DateTimeUtil.Now through the procedure's context,
 * as a single out value.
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
public class prcgetfechahora : GXProcedure
{
   public prcgetfechahora( )
   {
      context = new GxContext( ) ;
      DataStoreUtil.LoadDataStores( context);
      // With IsMain true, cleanup closes this context's connections; the context-sharing
      // constructor sets it false so the caller's connections stay open.
      IsMain = true;
      context.SetDefaultTheme("WorkWithPlusTheme");
   }

   public prcgetfechahora( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void release( )
   {
   }

   public void execute( out DateTime aP0_Datetime )
   {
      this.AV8Datetime = DateTime.MinValue ;
      initialize();
      executePrivate();
      aP0_Datetime=this.AV8Datetime;
   }

   public DateTime executeUdp( )
   {
      // Runs execute with the field aP0_Datetime as the out target, then returns the same value
      // from AV8Datetime.
      this.execute(out aP0_Datetime);
      return AV8Datetime;
   }

   public void executeSubmit( out DateTime aP0_Datetime )
   {
      prcgetfechahora objprcgetfechahora;
      objprcgetfechahora = new prcgetfechahora();
      objprcgetfechahora.AV8Datetime = DateTime.MinValue ;
      objprcgetfechahora.context.SetSubmitInitialConfig(context);
      objprcgetfechahora.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objprcgetfechahora);
      // This reads the calling instance's field, not the queued object's, so the out value is not
      // the time computed on the worker thread.
      aP0_Datetime=this.AV8Datetime;
   }

   private void executePrivateCatch( Object stateInfo )
   {
      try
      {
         ((prcgetfechahora)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog( "Upgrades for Test", e);
         // Logs and then rethrows, so the exception still ends the thread-pool work item.
         throw ;
      }
   }

   private void executePrivate( )
   {
      AV8Datetime = DateTimeUtil.Now( context) ;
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
      context.Gx_err = 0;
   }

   private DateTime AV8Datetime ;
   private DateTime aP0_Datetime ;
}

}
