/*
				   File: prcAccessToken
			Description: prcAccessToken
			   Version: 1.0.0.7
		   Program type: Callable routine
	  Main DBMS (RDBMS): SQLServer
*/
using GeneXus.Application;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
/// <summary>
/// Asks the token service for an access token with a username and password, and hands back the
/// answer as an SdtAccessTokenSDT; the host, port, timeout, base URL, secure flag and path all come
/// from the settings looked up under "ws_accesstoken".
/// </summary>
public class prcaccesstoken : GXProcedure
{
   public prcaccesstoken( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( String aP0_Username ,
                        String aP1_Password ,
                        out SdtAccessTokenSDT aP2_AccessTokenSDT )
   {
      this.AV8Username = aP0_Username;
      this.AV9Password = aP1_Password;
      // A new SDT is made on each call, so the caller never gets members left over from an earlier
      // call.
      this.AV10AccessTokenSDT = new SdtAccessTokenSDT(context);
      initialize();
      executePrivate();
      aP2_AccessTokenSDT=this.AV10AccessTokenSDT;
   }

   void executePrivate( )
   {
      // Fills AV11SDTInfoWS with the connection settings and the service path (gxTpr_Ws) for the
      // key "ws_accesstoken".
      new prcobtenerinfows(context ).execute(  "ws_accesstoken", out  AV11SDTInfoWS) ;
      AV12httpclient.Host = AV11SDTInfoWS.gxTpr_Host;
      AV12httpclient.Port = AV11SDTInfoWS.gxTpr_Port;
      AV12httpclient.Timeout = AV11SDTInfoWS.gxTpr_Timeout;
      AV12httpclient.BaseURL = AV11SDTInfoWS.gxTpr_Baseurl;
      AV12httpclient.Secure = AV11SDTInfoWS.gxTpr_Secure;
      // Each credential is JSON-escaped before it goes into the template, so a quote or a
      // backslash stays inside its string. For example, por"tal\2026 becomes por\"tal\\2026. The
      // seven empty arguments fill the unused %3 to %9 slots.
      AV13Body = StringUtil.Format( "{\"username\": \"%1\", \"password\": \"%2\"}", System.Text.Json.JsonEncodedText.Encode( AV8Username).ToString(), System.Text.Json.JsonEncodedText.Encode( AV9Password).ToString(), "", "", "", "", "", "", "");
      AV12httpclient.AddHeader("Content-Type", "application/json");
      AV12httpclient.AddString(AV13Body);
      // The service path is appended to the base URL, and the JSON body built above is posted to
      // it.
      AV12httpclient.Execute("POST",AV11SDTInfoWS.gxTpr_Ws);
      // The response text is read from the client and mapped member by member onto the token SDT.
      AV10AccessTokenSDT.FromJSonString(AV12httpclient.ToString(), null);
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
      AV11SDTInfoWS = new SdtSDTInfoWS(context);
      AV12httpclient = new GxHttpClient( context);
      AV13Body = "";
      // Clears the context's error code before any work starts.
      context.Gx_err = 0;
   }

   private String AV8Username ;
   private String AV9Password ;
   private String AV13Body ;
   private GxHttpClient AV12httpclient ;
   private SdtAccessTokenSDT AV10AccessTokenSDT ;
   private SdtSDTInfoWS AV11SDTInfoWS ;
}

}
