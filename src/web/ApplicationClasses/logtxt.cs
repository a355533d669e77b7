/*
				   File: logtxt
			Description: logtxt
			   Version: 1.0.0.7
		   Program type: Callable routine
	  Main DBMS (RDBMS): SQLServer
*/
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
/// <summary>
/// Each execute call appends one line to the shared file named by AV11Archivo: the timestamp, then
/// the program name, then the text. Nothing is read or returned.
/// </summary>
public class logtxt : GXProcedure
{
   public logtxt( IGxContext context )
   {
      this.context = context;
      // With IsMain false, exitApplication in cleanup leaves the context's data stores open for
      // the caller.
      IsMain = false;
   }

   public void execute( String aP0_Pgmname ,
                        String aP1_Texto )
   {
      this.AV8Pgmname = aP0_Pgmname;
      this.AV9Texto = aP1_Texto;
      initialize();
      executePrivate();
   }

   void executePrivate( )
   {
      // The full picture makes LocalUtil.Format produce dd/MM/yyyy HH:mm:ss.fff. A call with
      // "prcX" and "hola" writes a line shaped like "dd/MM/yyyy HH:mm:ss.fff prcX: hola".
      AV10Linea = context.localUtil.Format( DateTimeUtil.NowMS( context), "99/99/9999 99:99:99.999") + " " + AV8Pgmname + ": " + AV9Texto;
      // The lock object is the static path string, so every instance in the process takes the same
      // lock, and appended lines don't interleave among them.
      lock ( AV11Archivo )
      {
         System.IO.File.AppendAllText( AV11Archivo, AV10Linea + Environment.NewLine);
      }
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
      AV10Linea = "";
      context.Gx_err = 0;
   }

   private String AV8Pgmname ;
   private String AV9Texto ;
   private String AV10Linea ;
   /// <summary>
   /// The name is relative, so the file is created in the process's current working directory.
   /// </summary>
   private static readonly String AV11Archivo = "logtxt.log" ;
}

}
