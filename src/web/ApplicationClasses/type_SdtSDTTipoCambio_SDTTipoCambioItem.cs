/*
				   File: type_SdtSDTTipoCambio_SDTTipoCambioItem
			Description: SDTTipoCambio.SDTTipoCambioItem
		   Program type: SDT
*/
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds one currency code, one date and one decimal value. The constructor runs initialize, so
   /// they start as "", DateTime.MinValue and 0.
   /// </summary>
   public class SdtSDTTipoCambio_SDTTipoCambioItem : GxUserType
   {
      public SdtSDTTipoCambio_SDTTipoCambioItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public string gxTpr_Tipocambiodiario_monedacodigo
      {
         get { return gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_MonedaCodigo ; }
         set { gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_MonedaCodigo = value; }
      }

      /// <summary>
      /// DateTime.MinValue means unset, and LocalUtil.Format prints such a date as blanks.
      /// </summary>
      public DateTime gxTpr_Tipocambiodiario_tipocambiodiariofecha
      {
         get { return gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioFecha ; }
         set { gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioFecha = value; }
      }

      /// <summary>
      /// A decimal, so a value such as 0.0001 keeps its exact base-10 digits without binary
      /// rounding.
      /// </summary>
      public decimal gxTpr_Tipocambiodiario_tipocambiodiariovalor
      {
         get { return gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioValor ; }
         set { gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioValor = value; }
      }

      /// <summary>
      /// Resets all three fields, so calling it on a filled instance clears them.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_MonedaCodigo = "";
         gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioFecha = DateTime.MinValue;
         gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioValor = 0;
      }

      protected string gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_MonedaCodigo ;
      protected DateTime gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioFecha ;
      protected decimal gxTv_SdtSDTTipoCambio_SDTTipoCambioItem_TipoCambioDiario_TipoCambioDiarioValor ;
   }

}
