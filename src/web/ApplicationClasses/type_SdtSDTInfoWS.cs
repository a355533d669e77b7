/*
				   File: type_SdtSDTInfoWS
			Description: SDTInfoWS
		   Program type: SDT
*/
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds connection settings that prcobtenerinfows fills from PCParametro rows, one property per
   /// recognised attribute name.
   /// </summary>
   public class SdtSDTInfoWS : GxUserType
   {
      public SdtSDTInfoWS( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public string gxTpr_Host
      {
         get { return gxTv_SdtSDTInfoWS_Host ; }
         set { gxTv_SdtSDTInfoWS_Host = value; }
      }

      /// <summary>
      /// An int, parsed from text by prcobtenerinfows with any fraction dropped.
      /// </summary>
      public int gxTpr_Port
      {
         get { return gxTv_SdtSDTInfoWS_Port ; }
         set { gxTv_SdtSDTInfoWS_Port = value; }
      }

      /// <summary>
      /// A short, so a stored value above 32767 can't be represented. It stays 0 when no Timeout
      /// row exists.
      /// </summary>
      public short gxTpr_Timeout
      {
         get { return gxTv_SdtSDTInfoWS_Timeout ; }
         set { gxTv_SdtSDTInfoWS_Timeout = value; }
      }

      public string gxTpr_Baseurl
      {
         get { return gxTv_SdtSDTInfoWS_BaseURL ; }
         set { gxTv_SdtSDTInfoWS_BaseURL = value; }
      }

      /// <summary>
      /// A number, not a bool; it holds whatever the Secure row parsed to.
      /// </summary>
      public short gxTpr_Secure
      {
         get { return gxTv_SdtSDTInfoWS_Secure ; }
         set { gxTv_SdtSDTInfoWS_Secure = value; }
      }

      public string gxTpr_Ws
      {
         get { return gxTv_SdtSDTInfoWS_Ws ; }
         set { gxTv_SdtSDTInfoWS_Ws = value; }
      }

      public string gxTpr_Username
      {
         get { return gxTv_SdtSDTInfoWS_Username ; }
         set { gxTv_SdtSDTInfoWS_Username = value; }
      }

      /// <summary>
      /// Kept as the plain string read from the table.
      /// </summary>
      public string gxTpr_Password
      {
         get { return gxTv_SdtSDTInfoWS_Password ; }
         set { gxTv_SdtSDTInfoWS_Password = value; }
      }

      /// <summary>
      /// These defaults are what callers see for any attribute missing from the table.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTInfoWS_Host = "";
         gxTv_SdtSDTInfoWS_Port = 0;
         gxTv_SdtSDTInfoWS_Timeout = 0;
         gxTv_SdtSDTInfoWS_BaseURL = "";
         gxTv_SdtSDTInfoWS_Secure = 0;
         gxTv_SdtSDTInfoWS_Ws = "";
         gxTv_SdtSDTInfoWS_Username = "";
         gxTv_SdtSDTInfoWS_Password = "";
      }

      protected string gxTv_SdtSDTInfoWS_Host ;
      protected int gxTv_SdtSDTInfoWS_Port ;
      protected short gxTv_SdtSDTInfoWS_Timeout ;
      protected string gxTv_SdtSDTInfoWS_BaseURL ;
      protected short gxTv_SdtSDTInfoWS_Secure ;
      protected string gxTv_SdtSDTInfoWS_Ws ;
      protected string gxTv_SdtSDTInfoWS_Username ;
      protected string gxTv_SdtSDTInfoWS_Password ;
   }

}
