/*
   Stand-in for the GeneXus .NET runtime (GxClasses): GeneXus.Application and GeneXus.Procedure.
   Written from the calls that PortalCorredores makes; it is not GeneXus's code.
*/
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Http;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace GeneXus.Application {
   public interface IGxContext
   {
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      IGxDataStore GetDataStore( string name );
      void SetDefaultTheme( string name );
      void SetSubmitInitialConfig( IGxContext parent );
      void CloseConnections( );
      void CommitDataStores( string name, object provider );
      IGxSession GetSession( );
      string GetMessage( string id, string lang );
   }

   public class GxContext : IGxContext
   {
      internal Dictionary<string, GxDataStore> DataStores = new Dictionary<string, GxDataStore>( StringComparer.OrdinalIgnoreCase );
      private IGxSession session = new GxWebSession( );
      public string Theme ;
      public short Gx_err { get; set; }
      public LocalUtil localUtil { get; } = new LocalUtil( );

      /* A store that the settings don't name is the SQLite file <name>.db in the working directory. */
      public IGxDataStore GetDataStore( string name )
      {
         if ( ! DataStores.TryGetValue( name, out GxDataStore ds ) )
         {
            DataStores[name] = ds = new GxDataStore( "Data Source=" + name + ".db" );
         }
         return ds;
      }

      public void SetDefaultTheme( string name )
      {
         Theme = name;
      }

      /* A submitted procedure runs in a context of its own, in its caller's session. */
      public void SetSubmitInitialConfig( IGxContext parent )
      {
         session = parent.GetSession( );
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in DataStores.Values )
         {
            ds.Close( );
         }
      }

      public void CommitDataStores( string name, object provider )
      {
         foreach ( GxDataStore ds in DataStores.Values )
         {
            ds.Commit( );
         }
      }

      public IGxSession GetSession( )
      {
         return session;
      }

      public string GetMessage( string id, string lang )
      {
         return id == "GXM_noupdate" ? "No se pudo agregar el registro" : id;
      }
   }

   public class LocalUtil
   {
      /* Pictures such as ZZZZZ9.999: blanks for leading zeros, as many decimals as the picture has. */
      public string Format( decimal value, string picture )
      {
         int dot = picture.IndexOf( '.' );
         return value.ToString( "F" + ( dot < 0 ? 0 : picture.Length - dot - 1 ), CultureInfo.InvariantCulture ).PadLeft( picture.Length );
      }

      /* Pictures 99/99/9999[ 99:99:99[.999]]: day/month/year; an empty date is blank. */
      public string Format( DateTime value, string picture )
      {
         if ( value == DateTime.MinValue )
         {
            return picture.Replace( '9', ' ' );
         }
         return value.ToString( "dd/MM/yyyy HH:mm:ss.fff".Substring( 0, picture.Length ), CultureInfo.InvariantCulture );
      }
   }
}

namespace GeneXus.Procedure {
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      public IGxContext context ;
      public bool IsMain ;

      public abstract void initialize( );

      public abstract void cleanup( );

      /* The end of a main program (or of a submitted one) closes its context's stores. */
      public void exitApplication( )
      {
         if ( IsMain )
         {
            context.CloseConnections( );
         }
      }

      /* Runs the callback on the pool thread in the culture of the thread that queued it. */
      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         CultureInfo uiCulture = CultureInfo.CurrentUICulture;
         return delegate( object state )
         {
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = uiCulture;
            callback( state );
         };
      }
   }
}
