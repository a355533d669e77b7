/*
				   File: prcObtenerInfoWS
			Description: prcObtenerInfoWS
			   Version: 1.0.0.7
		   Program type: Callable routine
	  Main DBMS (RDBMS): SQLServer
			Tables: PCParametro
*/
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GeneXus.Programs {
/// <summary>
/// Reads the PCParametro rows whose PCParametroTipo equals the given type. Each recognised
/// attribute/value pair is copied into a new SdtSDTInfoWS, which is returned through the out
/// parameter.
/// </summary>
public class prcobtenerinfows : GXProcedure
{
   public prcobtenerinfows( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( String aP0_PCParametroTipo ,
                        out SdtSDTInfoWS aP1_SDTInfoWS )
   {
      this.AV8PCParametroTipo = aP0_PCParametroTipo;
      // Created before the query, so if no row matches, the caller gets an object with "" and 0
      // defaults rather than null.
      this.AV9SDTInfoWS = new SdtSDTInfoWS(context);
      initialize();
      executePrivate();
      aP1_SDTInfoWS=this.AV9SDTInfoWS;
   }

   void executePrivate( )
   {
      /* Using cursor P001K2 */
      pr_default.execute(0, new Object[] {AV8PCParametroTipo});
      // Status 101 marks the end of the cursor; with no matching rows the loop body never runs.
      while ( (pr_default.getStatus(0) != 101) )
      {
         // getResults writes each fetched row into element 0 of the P001K2_ arrays, so these
         // copies must be taken before readNext overwrites them.
         A33PCParametroTipo = P001K2_A33PCParametroTipo[0];
         A34PCParametroAtributo = P001K2_A34PCParametroAtributo[0];
         A35PCParametroValor = P001K2_A35PCParametroValor[0];
         A32PCParametroID = P001K2_A32PCParametroID[0];
         // Attributes that match none of the eight names are skipped. Rows arrive in PCParametroID
         // order, so a repeated attribute ends up with the value from its last row.
         if ( StringUtil.StrCmp(A34PCParametroAtributo, "Host") == 0 )
         {
            AV9SDTInfoWS.gxTpr_Host = A35PCParametroValor;
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Port") == 0 )
         {
            // Val parses with "." as the decimal separator, and the cast drops any fraction:
            // "8080.7" becomes 8080. A value outside the int range makes the decimal-to-int
            // conversion throw OverflowException.
            AV9SDTInfoWS.gxTpr_Port = (int)(NumberUtil.Val( A35PCParametroValor, "."));
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Timeout") == 0 )
         {
            // Same parsing narrowed to short: "30" gives 30, while "40000" exceeds 32767 and
            // throws OverflowException.
            AV9SDTInfoWS.gxTpr_Timeout = (short)(NumberUtil.Val( A35PCParametroValor, "."));
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "BaseURL") == 0 )
         {
            AV9SDTInfoWS.gxTpr_Baseurl = A35PCParametroValor;
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Secure") == 0 )
         {
            // Stored as the parsed number, not a bool: "1" gives 1 and "0" gives 0.
            AV9SDTInfoWS.gxTpr_Secure = (short)(NumberUtil.Val( A35PCParametroValor, "."));
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Ws") == 0 )
         {
            AV9SDTInfoWS.gxTpr_Ws = A35PCParametroValor;
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Username") == 0 )
         {
            AV9SDTInfoWS.gxTpr_Username = A35PCParametroValor;
         }
         else if ( StringUtil.StrCmp(A34PCParametroAtributo, "Password") == 0 )
         {
            AV9SDTInfoWS.gxTpr_Password = A35PCParametroValor;
         }
         // Advances the cursor and refreshes the P001K2_ buffers with the next row.
         pr_default.readNext(0);
      }
      pr_default.close(0);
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
      // These one-element arrays are the row buffers shared with the cursor through pr_default.
      // Their order in the list below must match the buf indexes used in getResults.
      P001K2_A33PCParametroTipo = new String[] {""} ;
      P001K2_A34PCParametroAtributo = new String[] {""} ;
      P001K2_A35PCParametroValor = new String[] {""} ;
      P001K2_A32PCParametroID = new long[1] ;
      A33PCParametroTipo = "";
      A34PCParametroAtributo = "";
      A35PCParametroValor = "";
      pr_default = new DataStoreProvider(context, new prcobtenerinfows__default(),
         new Object[][] {
             new Object[] {
            P001K2_A33PCParametroTipo, P001K2_A34PCParametroAtributo, P001K2_A35PCParametroValor, P001K2_A32PCParametroID
            }
         }
      );
      context.Gx_err = 0;
   }

   private long A32PCParametroID ;
   private String AV8PCParametroTipo ;
   private String A33PCParametroTipo ;
   private String A34PCParametroAtributo ;
   private String A35PCParametroValor ;
   private IDataStoreProvider pr_default ;
   private String[] P001K2_A33PCParametroTipo ;
   private String[] P001K2_A34PCParametroAtributo ;
   private String[] P001K2_A35PCParametroValor ;
   private long[] P001K2_A32PCParametroID ;
   private SdtSDTInfoWS AV9SDTInfoWS ;
}

/// <summary>
/// Defines the SELECT cursor and maps its parameter and result columns. def is static and built on
/// first use.
/// </summary>
public class prcobtenerinfows__default : DataStoreHelperBase, IDataStoreHelper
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
         Object[] prmP001K2;
         // The type filter is bound as VarChar of length 40.
         prmP001K2 = new Object[] {
         new Object[] {"@AV8PCParametroTipo",SqlDbType.VarChar,40,0}
         };
         // ORDER BY PCParametroID fixes the order in which executePrivate applies the rows, which
         // decides which duplicate attribute wins.
         def= new CursorDef[] {
             new CursorDef("P001K2", "SELECT [PCParametroTipo], [PCParametroAtributo], [PCParametroValor], [PCParametroID] FROM [PCParametro] WHERE [PCParametroTipo] = @AV8PCParametroTipo ORDER BY [PCParametroID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_NOMSG, false, this,prmP001K2,100, GxCacheFrequency.OFF ,false,false )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Columns 1 to 4 follow the SELECT list: type, attribute, value (read as long
            // varchar), id. buf[n] is the n-th array registered in initialize.
            case 0 :
               ((String[]) buf[0])[0] = rslt.getVarchar(1);
               ((String[]) buf[1])[0] = rslt.getVarchar(2);
               ((String[]) buf[2])[0] = rslt.getLongVarchar(3);
               ((long[]) buf[3])[0] = rslt.getLong(4);
               return;
      }
   }

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
      switch ( cursor )
      {
            case 0 :
               // Binds the type string to @AV8PCParametroTipo.
               stmt.SetParameter(1, (String)parms[0]);
               return;
      }
   }

}

}
