/*
   Stand-in for the GeneXus .NET runtime (GxClasses): its data layer, with SQLite files standing in
   for SQL Server (Microsoft.Data.Sqlite). One file a data store; the connection string of store NAME
   is the environment variable GX_CONNECTION_<NAME>, else "Data Source=<NAME>.db".
   Written from the calls that PortalCorredores makes; it is not GeneXus's code.
*/
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GeneXus.Cache {
   public class GxSmartCacheProvider
   {
      private Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>( );

      /* Marks the table as changed now, so that no query on it may be answered from a cache made before. */
      public void SetUpdated( string table )
      {
         lock ( updated )
         {
            updated[table] = DateTime.Now;
         }
      }
   }
}

namespace GeneXus.Data {
   [Flags]
   public enum GxErrorMask
   {
      GX_NOMASK = 0,
      GX_NOMSG = 1,
      GX_MASKLOOPLOCK = 2
   }

   public enum GxCacheFrequency
   {
      OFF = 0
   }

   public interface IGxDataStore
   {
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   public interface IFieldGetter
   {
      long getLong( int id );
      bool wasNull( int id );
      string getVarchar( int id );
      string getLongVarchar( int id );
      decimal getDecimal( int id );
      DateTime getGXDate( int id );
      DateTime getGXDateTime( int id, bool hasMilliseconds );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id, long value );
      void SetParameter( int id, short value );
      void SetParameter( int id, string value );
      void SetParameter( int id, decimal value );
      void SetParameter( int id, DateTime value );
      void SetParameter( int id, bool value );
      void SetParameterDatetime( int id, DateTime value, bool hasMilliseconds );
      void setNull( int id, SqlDbType type );
   }

   public static class DataStoreUtil
   {
      /* Gives the context the stores that the settings (GX_CONNECTION_<NAME>) name. */
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( DictionaryEntry setting in Environment.GetEnvironmentVariables( ) )
         {
            string key = (string)setting.Key;
            if ( key.StartsWith( "GX_CONNECTION_" ) )
            {
               ((GxContext)context).DataStores[key.Substring( "GX_CONNECTION_".Length )] = new GxDataStore( (string)setting.Value );
            }
         }
      }
   }
}

namespace GeneXus.Data.ADO {
   /* A store opens and begins a transaction when first used; Commit ends it, Close rolls back what is left. */
   public class GxDataStore : IGxDataStore
   {
      private string connectionString ;
      private SqliteConnection connection ;
      private SqliteTransaction transaction ;
      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider( );

      public GxDataStore( string connectionString )
      {
         this.connectionString = connectionString;
      }

      internal SqliteCommand Command( string stmt )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection( connectionString );
            connection.Open( );
         }
         if ( transaction == null )
         {
            transaction = connection.BeginTransaction( true );
         }
         SqliteCommand cmd = connection.CreateCommand( );
         cmd.Transaction = transaction;
         cmd.CommandText = Adapt( stmt );
         return cmd;
      }

      /* SQL Server's text in SQLite's words: TOP n becomes LIMIT n, dbo. goes, SCOPE_IDENTITY() is last_insert_rowid(). */
      private static string Adapt( string stmt )
      {
         stmt = Regex.Replace( stmt.Trim( ), @"^SELECT TOP (\d+) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline );
         return stmt.Replace( "dbo.", "" ).Replace( "SCOPE_IDENTITY()", "last_insert_rowid()" );
      }

      public void Commit( )
      {
         transaction?.Commit( );
         transaction = null;
      }

      public void Close( )
      {
         transaction?.Rollback( );
         transaction = null;
         connection?.Close( );
         connection = null;
      }
   }
}

namespace GeneXus.Data.NTier {
   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      string getDataStoreName( );
   }

   public class DataStoreHelperBase
   {
      public string getDataStoreName( )
      {
         return "Default";
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   /* Runs a helper's cursors on its store; status 0 while there is a row, 101 at the end. */
   public class DataStoreProvider : IDataStoreProvider
   {
      private IDataStoreHelper helper ;
      private GxDataStore ds ;
      private ICursor[] cursors ;
      private Object[][] buffers ;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors( );
         ds = (GxDataStore)context.GetDataStore( helper.getDataStoreName( ) );
      }

      public void execute( int cursor )
      {
         execute( cursor, null );
      }

      public void execute( int cursor, Object[] parms )
      {
         ((Cursor)cursors[cursor]).Execute( ds, helper, cursor, parms, buffers[cursor] );
      }

      public void readNext( int cursor )
      {
         ((Cursor)cursors[cursor]).ReadNext( );
      }

      public int getStatus( int cursor )
      {
         return ((Cursor)cursors[cursor]).Status;
      }

      public void close( int cursor )
      {
         ((Cursor)cursors[cursor]).Close( );
      }
   }
}

namespace GeneXus.Data.NTier.ADO {
   using GeneXus.Data.NTier;

   public interface ICursor
   {
   }

   public class CursorDef
   {
      internal string Stmt ;
      internal Object[] Parms ;

      public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hold, IDataStoreHelper parent, Object[] parmdefs, int fetchSize, GxCacheFrequency cacheFrequency, bool hasNested, bool isForFirst ) : this( name, stmt, errMask, parmdefs )
      {
      }

      public CursorDef( string name, string stmt, GxErrorMask errMask, Object[] parmdefs )
      {
         Stmt = stmt;
         Parms = parmdefs;
      }
   }

   /* A cursor's statement on its store: the helper binds the parameters by position (named as in the
      cursor's parameter list) and reads each row into the buffers. Errors are thrown. */
   public class Cursor : ICursor, IFieldGetter, IFieldSetter
   {
      private CursorDef def ;
      private SqliteCommand cmd ;
      private SqliteDataReader reader ;
      private IDataStoreHelper helper ;
      private int id ;
      private Object[] buffer ;
      internal int Status ;

      public Cursor( CursorDef def )
      {
         this.def = def;
      }

      internal void Execute( GxDataStore ds, IDataStoreHelper helper, int id, Object[] parms, Object[] buffer )
      {
         Close( );
         this.helper = helper;
         this.id = id;
         this.buffer = buffer;
         cmd = ds.Command( def.Stmt );
         helper.setParameters( id, this, parms );
         reader = cmd.ExecuteReader( );
         ReadNext( );
      }

      internal void ReadNext( )
      {
         Status = reader.Read( ) ? 0 : 101;
         if ( Status == 0 )
         {
            helper.getResults( id, this, buffer );
         }
      }

      internal void Close( )
      {
         reader?.Dispose( );
         cmd?.Dispose( );
         reader = null;
         cmd = null;
      }

      public bool wasNull( int id ) { return reader.IsDBNull( id - 1 ); }
      public long getLong( int id ) { return wasNull( id ) ? 0 : reader.GetInt64( id - 1 ); }
      public string getVarchar( int id ) { return wasNull( id ) ? "" : reader.GetString( id - 1 ); }
      public string getLongVarchar( int id ) { return getVarchar( id ); }
      public decimal getDecimal( int id ) { return wasNull( id ) ? 0 : reader.GetDecimal( id - 1 ); }
      public DateTime getGXDate( int id ) { return getGXDateTime( id, false ).Date; }
      public DateTime getGXDateTime( int id, bool hasMilliseconds ) { return wasNull( id ) ? DateTime.MinValue : reader.GetDateTime( id - 1 ); }

      private void Set( int id, Object value )
      {
         cmd.Parameters.AddWithValue( (string)((Object[])def.Parms[id - 1])[0], value );
      }

      public void SetParameter( int id, long value ) { Set( id, value ); }
      public void SetParameter( int id, short value ) { Set( id, value ); }
      public void SetParameter( int id, string value ) { Set( id, value ); }
      public void SetParameter( int id, decimal value ) { Set( id, value ); }
      public void SetParameter( int id, bool value ) { Set( id, value ); }
      public void SetParameter( int id, DateTime value ) { SetParameterDatetime( id, value, false ); }
      public void setNull( int id, SqlDbType type ) { Set( id, DBNull.Value ); }

      /* Dates and times are stored as text that sorts in time order; an empty date is NULL. */
      public void SetParameterDatetime( int id, DateTime value, bool hasMilliseconds )
      {
         Set( id, value == DateTime.MinValue ? DBNull.Value : value.ToString( hasMilliseconds ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture ) );
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base( def )
      {
      }
   }
}
