/*
				   File: type_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem
			Description: SDTDetallePlanPagos.SDTDetallePlanPagosItem
		   Program type: SDT
*/
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// One item of the collection that SdtSDTOutDetallePlanPagos exposes. Each gxTpr_ property reads
   /// and writes its own protected backing field directly, with no validation or conversion, so
   /// setting one property never changes another.
   /// </summary>
   public class SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem : GxUserType
   {
      public SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem( IGxContext context )
      {
         this.context = context;
         // Calling initialize here starts every string as "", numbers as 0, flags as false and
         // dates as DateTime.MinValue, so no property returns null on a fresh instance.
         initialize();
      }

      /// <summary>
      /// Free text with no link to Estadoorden, which is a separate short set on its own.
      /// </summary>
      public string gxTpr_Estado
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_Estado ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_Estado = value; }
      }

      /// <summary>
      /// A short, so it holds -32768 to 32767. The default of 0 can't be told apart from an
      /// explicitly set 0.
      /// </summary>
      public short gxTpr_Estadoorden
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoOrden ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoOrden = value; }
      }

      /// <summary>
      /// A long that stays 0 until set; 0 is simply the value left by initialize.
      /// </summary>
      public long gxTpr_Planpagoid
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoId ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoId = value; }
      }

      /// <summary>
      /// Kept as a string, so leading zeros and non-digit characters are stored exactly as given.
      /// </summary>
      public string gxTpr_Planpagodocumentadofolio
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDocumentadoFolio ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDocumentadoFolio = value; }
      }

      public string gxTpr_Polizanumero
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaNumero ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaNumero = value; }
      }

      /// <summary>
      /// A single string, not a collection; this type does no splitting of its content.
      /// </summary>
      public string gxTpr_Polizaendosonumeros
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaEndosoNumeros ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaEndosoNumeros = value; }
      }

      /// <summary>
      /// Planpagocuotas and Planpagocantidadcuotas are separate short fields, and writing one
      /// leaves the other unchanged.
      /// </summary>
      public short gxTpr_Planpagocuotas
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCuotas ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCuotas = value; }
      }

      public string gxTpr_Contratantenombrecompleto
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteNombreCompleto ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteNombreCompleto = value; }
      }

      /// <summary>
      /// A decimal, so amounts keep exact base-10 digits. LocalUtil.Format with picture ZZZZZ9.99
      /// prints 1234.5 as "  1234.50": two decimals from the picture, padded to its 9 characters.
      /// </summary>
      public decimal gxTpr_Planpagodetallevalor
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleValor ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleValor = value; }
      }

      /// <summary>
      /// A string, so its format is whatever the setter received; no check digit or layout is
      /// enforced here.
      /// </summary>
      public string gxTpr_Contratanterut
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteRut ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteRut = value; }
      }

      /// <summary>
      /// DateTime.MinValue marks an unset date. LocalUtil.Format prints it as a blank picture, so
      /// "99/99/9999" yields "  /  /    ".
      /// </summary>
      public DateTime gxTpr_Planpagodetallevencimiento
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleVencimiento ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleVencimiento = value; }
      }

      /// <summary>
      /// Planpagodetallefechapago and Fechapago have separate backing fields; setting either leaves
      /// the other as it was.
      /// </summary>
      public DateTime gxTpr_Planpagodetallefechapago
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleFechaPago ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleFechaPago = value; }
      }

      /// <summary>
      /// Desde and Hasta are stored independently, and nothing here checks that the first is not
      /// after the second.
      /// </summary>
      public DateTime gxTpr_Polizavigenciadesde
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaDesde ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaDesde = value; }
      }

      public DateTime gxTpr_Polizavigenciahasta
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaHasta ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaHasta = value; }
      }

      public string gxTpr_Polizapadre
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaPadre ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaPadre = value; }
      }

      /// <summary>
      /// A bool that defaults to false, so an item never set reads the same as one explicitly set
      /// to false.
      /// </summary>
      public bool gxTpr_Polizarenovacion
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaRenovacion ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaRenovacion = value; }
      }

      public string gxTpr_Monedaplanpagocodigo
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_MonedaPlanPagoCodigo ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_MonedaPlanPagoCodigo = value; }
      }

      public short gxTpr_Planpagocantidadcuotas
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCantidadCuotas ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCantidadCuotas = value; }
      }

      /// <summary>
      /// A long, while Tesoreriapagofoliocomprobante is a separate string; neither is derived from
      /// the other.
      /// </summary>
      public long gxTpr_Tesoreriapagofolio
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolio ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolio = value; }
      }

      public string gxTpr_Tesoreriapagofoliocomprobante
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolioComprobante ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolioComprobante = value; }
      }

      public string gxTpr_Facturafoliotributario
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaFolioTributario ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaFolioTributario = value; }
      }

      /// <summary>
      /// A bool that stays false until set.
      /// </summary>
      public bool gxTpr_Polizareasegurofacultativo
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaReaseguroFacultativo ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaReaseguroFacultativo = value; }
      }

      public string gxTpr_Estadocomprobantepago
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoComprobantePago ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoComprobantePago = value; }
      }

      public DateTime gxTpr_Fechapago
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FechaPago ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FechaPago = value; }
      }

      /// <summary>
      /// A long that stays 0 until set. It is independent of Facturafoliotributario, which is a
      /// string.
      /// </summary>
      public long gxTpr_Facturaid
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaId ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaId = value; }
      }

      public string gxTpr_Documentotributariocodigo
      {
         get { return gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_DocumentoTributarioCodigo ; }
         set { gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_DocumentoTributarioCodigo = value; }
      }

      /// <summary>
      /// Resets every field to its empty value, so calling it again on a used instance clears all
      /// data set so far.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_Estado = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoOrden = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoId = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDocumentadoFolio = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaNumero = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaEndosoNumeros = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCuotas = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteNombreCompleto = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleValor = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteRut = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleVencimiento = DateTime.MinValue;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleFechaPago = DateTime.MinValue;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaDesde = DateTime.MinValue;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaHasta = DateTime.MinValue;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaPadre = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaRenovacion = false;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_MonedaPlanPagoCodigo = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCantidadCuotas = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolio = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolioComprobante = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaFolioTributario = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaReaseguroFacultativo = false;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoComprobantePago = "";
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FechaPago = DateTime.MinValue;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaId = 0;
         gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_DocumentoTributarioCodigo = "";
      }

      /// <summary>
      /// Protected backing fields, one per property, which subclasses can reach without going
      /// through the properties.
      /// </summary>
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_Estado ;
      protected short gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoOrden ;
      protected long gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoId ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDocumentadoFolio ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaNumero ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaEndosoNumeros ;
      protected short gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCuotas ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteNombreCompleto ;
      protected decimal gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleValor ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_ContratanteRut ;
      protected DateTime gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleVencimiento ;
      protected DateTime gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoDetalleFechaPago ;
      protected DateTime gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaDesde ;
      protected DateTime gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaVigenciaHasta ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaPadre ;
      protected bool gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaRenovacion ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_MonedaPlanPagoCodigo ;
      protected short gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PlanPagoCantidadCuotas ;
      protected long gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolio ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_TesoreriaPagoFolioComprobante ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaFolioTributario ;
      protected bool gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_PolizaReaseguroFacultativo ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_EstadoComprobantePago ;
      protected DateTime gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FechaPago ;
      protected long gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_FacturaId ;
      protected string gxTv_SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem_DocumentoTributarioCodigo ;
   }

}
