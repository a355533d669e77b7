/*
   Stand-in for the GeneXus .NET runtime (GxClasses): GeneXus.Utils, and GxUserType, the base of the SDTs.
   Written from the calls that PortalCorredores makes; it is not GeneXus's code.
*/
using GeneXus.Application;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GeneXus.Utils {
   public static class DateTimeUtil
   {
      public static DateTime Now( IGxContext context )
      {
         DateTime now = DateTime.Now;
         return now.AddTicks( - ( now.Ticks % TimeSpan.TicksPerSecond ) );
      }

      public static DateTime NowMS( IGxContext context )
      {
         DateTime now = DateTime.Now;
         return now.AddTicks( - ( now.Ticks % TimeSpan.TicksPerMillisecond ) );
      }

      public static DateTime ResetTime( DateTime value )
      {
         return value.Date;
      }

      /* a - b in seconds, to the millisecond. */
      public static decimal TDiffMs( DateTime a, DateTime b )
      {
         return Math.Round( (decimal)( a - b ).Ticks / TimeSpan.TicksPerSecond, 3 );
      }
   }

   public static class StringUtil
   {
      /* %1 to %9 stand for the values that follow the format. */
      public static string Format( string format, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9 )
      {
         string[] values = { p1, p2, p3, p4, p5, p6, p7, p8, p9 };
         return Regex.Replace( format, "%([1-9])", m => values[m.Groups[1].Value[0] - '1'] );
      }

      public static string LTrimStr( decimal value, int length, int decimals )
      {
         return value.ToString( "F" + decimals, CultureInfo.InvariantCulture );
      }

      public static int StrCmp( string a, string b )
      {
         return string.CompareOrdinal( a, b );
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string text, string decimalPoint )
      {
         return decimal.TryParse( text.Trim( ).Replace( decimalPoint, "." ), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value ) ? value : 0;
      }

      public static decimal Round( decimal value, int decimals )
      {
         return Math.Round( value, decimals, MidpointRounding.AwayFromZero );
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine( source + ": " + e );
      }
   }

   public class GXBaseCollection<T> : List<T>
   {
      public GXBaseCollection( IGxContext context, string name, string nameSpace )
      {
      }

      /* Items count from 1; Add( item, 0 ) appends. */
      public T Item( int index )
      {
         return this[index - 1];
      }

      public void Add( T item, int index )
      {
         Insert( index == 0 ? Count : index - 1, item );
      }
   }

   public class GxUserType
   {
      protected IGxContext context ;

      /* JSON names are the gxTpr_ names without the prefix, in any case. Text that is not JSON leaves the SDT as it was. */
      public bool FromJSonString( string text, Object messages )
      {
         try
         {
            using JsonDocument json = JsonDocument.Parse( text );
            FromJSonObject( json.RootElement );
            return true;
         }
         catch ( Exception )
         {
            return false;
         }
      }

      private void FromJSonObject( JsonElement json )
      {
         foreach ( JsonProperty member in json.EnumerateObject( ) )
         {
            PropertyInfo property = GetType( ).GetProperty( "gxTpr_" + member.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase );
            if ( property != null )
            {
               property.SetValue( this, FromJSonValue( property.PropertyType, member.Value, property.GetValue( this ) ) );
            }
         }
      }

      /* An empty or unreadable date ("", "0000-00-00") is the empty date. */
      private Object FromJSonValue( Type type, JsonElement json, Object current )
      {
         string text = json.ToString( );
         if ( current is IList list )
         {
            list.Clear( );
            Type itemType = type.GetGenericArguments( )[0];
            foreach ( JsonElement item in json.EnumerateArray( ) )
            {
               list.Add( FromJSonValue( itemType, item, Activator.CreateInstance( itemType, context ) ) );
            }
            return list;
         }
         if ( current is GxUserType sdt )
         {
            sdt.FromJSonObject( json );
            return sdt;
         }
         if ( type == typeof( string ) )
         {
            return text;
         }
         if ( type == typeof( bool ) )
         {
            return json.ValueKind == JsonValueKind.True;
         }
         if ( type == typeof( DateTime ) )
         {
            return DateTime.TryParse( text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date ) ? date : DateTime.MinValue;
         }
         return Convert.ChangeType( decimal.Parse( text, NumberStyles.Float, CultureInfo.InvariantCulture ), type, CultureInfo.InvariantCulture );
      }
   }
}
