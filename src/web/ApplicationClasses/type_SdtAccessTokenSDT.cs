/*
				   File: type_SdtAccessTokenSDT
			Description: AccessTokenSDT
		   Program type: SDT
*/
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds a single access token string. The constructor calls initialize, so a new instance has
   /// "" rather than null.
   /// </summary>
   public class SdtAccessTokenSDT : GxUserType
   {
      public SdtAccessTokenSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The getter and setter pass the backing field through unchanged, with no checks.
      /// </summary>
      public string gxTpr_Access_token
      {
         get { return gxTv_SdtAccessTokenSDT_access_token ; }
         set { gxTv_SdtAccessTokenSDT_access_token = value; }
      }

      public void initialize( )
      {
         gxTv_SdtAccessTokenSDT_access_token = "";
      }

      protected string gxTv_SdtAccessTokenSDT_access_token ;
   }

}
