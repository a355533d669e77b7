/*
   Stand-in for the GeneXus .NET runtime (GxClasses): GeneXus.Http and GeneXus.Http.Client, real HTTP
   through System.Net.Http. Written from the calls that PortalCorredores makes; it is not GeneXus's code.
*/
using GeneXus.Application;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace GeneXus.Http {
   public interface IGxSession
   {
      string Id { get; }
   }

   public class GxWebSession : IGxSession
   {
      public string Id { get; } = Guid.NewGuid( ).ToString( );
   }
}

namespace GeneXus.Http.Client {
   public class GxHttpClient
   {
      private List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>( );
      private StringBuilder body = new StringBuilder( );
      private string answer = "";
      public string Host = "";
      public int Port = 80;
      public int Timeout = 30;
      public string BaseURL = "";
      public int Secure ;
      public string ErrDescription = "";

      public GxHttpClient( IGxContext context )
      {
      }

      public void AddHeader( string name, string value )
      {
         headers.Add( new KeyValuePair<string, string>( name, value ) );
      }

      public void AddString( string text )
      {
         body.Append( text );
      }

      /* Sends the body to scheme://Host:Port + BaseURL + name. A call that fails throws nothing: ErrDescription says why. */
      public void Execute( string method, string name )
      {
         answer = "";
         ErrDescription = "";
         try
         {
            using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds( Timeout ) };
            using HttpRequestMessage request = new HttpRequestMessage( new HttpMethod( method ), ( Secure == 1 ? "https" : "http" ) + "://" + Host + ":" + Port + BaseURL + name );
            request.Content = new StringContent( body.ToString( ) );
            foreach ( KeyValuePair<string, string> header in headers )
            {
               if ( ! request.Headers.TryAddWithoutValidation( header.Key, header.Value ) )
               {
                  request.Content.Headers.Remove( header.Key );
                  request.Content.Headers.TryAddWithoutValidation( header.Key, header.Value );
               }
            }
            using HttpResponseMessage response = client.Send( request );
            answer = new StreamReader( response.Content.ReadAsStream( ) ).ReadToEnd( );
            if ( ! response.IsSuccessStatusCode )
            {
               ErrDescription = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
         }
         catch ( Exception e )
         {
            ErrDescription = e.Message;
         }
      }

      public override string ToString( )
      {
         return answer;
      }
   }
}
