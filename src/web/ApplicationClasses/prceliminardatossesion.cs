/*
				   File: prcEliminarDatosSesion
			Description: prcEliminarDatosSesion
			   Version: 1.0.0.7
		   Program type: Callable routine
	  Main DBMS (RDBMS): SQLServer
			Tables: PCPlanPago
*/
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using System.Data;
namespace GeneXus.Programs {
/// <summary>
/// Deletes every PCPlanPago row whose CorredorId equals the given value, then commits. A value that
/// matches no rows deletes nothing and still commits.
/// </summary>
public class prceliminardatossesion : GXProcedure
{
   public prceliminardatossesion( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      // Kept only to reach the smart cache of the "Default" store after the delete.
      dsDefault = context.GetDataStore("Default");
   }

   public void execute( long aP0_CorredorId )
   {
      this.AV8CorredorId = aP0_CorredorId;
      // initialize must run first, because it builds pr_default, which executePrivate uses at
      // once.
      initialize();
      executePrivate();
   }

   void executePrivate( )
   {
      /* Using cursor P001J2 */
      pr_default.execute(0, new Object[] {AV8CorredorId});
      // Cursor 0 is a DELETE, so there are no rows to read; close just releases it.
      pr_default.close(0);
      // Marks PCPlanPago as changed, so cached query results for that table aren't reused after
      // the delete.
      dsDefault.SmartCacheProvider.SetUpdated("PCPlanPago") ;
      // CommitDataStores commits every store the context holds, so other pending work in the same
      // context is committed too.
      context.CommitDataStores("prceliminardatossesion",pr_default);
      cleanup();
   }

   public override void cleanup( )
   {
      CloseOpenCursors();
      exitApplication();
   }

   protected void CloseOpenCursors( )
   {
   }

   public override void initialize( )
   {
      // The buffer list holds one empty array because the DELETE returns no columns for getResults
      // to fill.
      pr_default = new DataStoreProvider(context, new prceliminardatossesion__default(),
         new Object[][] {
             new Object[] {
            }
         }
      );
      context.Gx_err = 0;
   }

   private long AV8CorredorId ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_default ;
}

/// <summary>
/// Defines the single cursor used above and binds its parameter. def is static, so the definition
/// is built once and shared by all instances.
/// </summary>
public class prceliminardatossesion__default : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
     };
   }

   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP001J2;
         // Precision 10 and scale 0 carry the long CorredorId, so ids needing more than 10 digits
         // don't fit this declaration.
         prmP001J2 = new Object[] {
         new Object[] {"@AV8CorredorId",SqlDbType.Decimal,10,0}
         };
         def= new CursorDef[] {
             new CursorDef("P001J2", "DELETE FROM [PCPlanPago] WHERE [CorredorId] = @AV8CorredorId", GxErrorMask.GX_NOMASK,prmP001J2)
         };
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
      switch ( cursor )
      {
            case 0 :
               // Position 1 is the statement's only parameter, @AV8CorredorId. parms[0] is the
               // boxed long passed to pr_default.execute.
               stmt.SetParameter(1, (long)parms[0]);
               return;
      }
   }

}

}
