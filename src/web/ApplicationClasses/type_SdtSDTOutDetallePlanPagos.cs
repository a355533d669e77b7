/*
				   File: type_SdtSDTOutDetallePlanPagos
			Description: SDTOutDetallePlanPagos
		   Program type: SDT
*/
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Wraps one collection of SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem items.
   /// </summary>
   public class SdtSDTOutDetallePlanPagos : GxUserType
   {
      public SdtSDTOutDetallePlanPagos( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      public GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> gxTpr_Sdtdetalleplanpagos
      {
         get { return gxTv_SdtSDTOutDetallePlanPagos_SDTDetallePlanPagos ; }
         // The setter replaces the whole collection object rather than copying items into it.
         set { gxTv_SdtSDTOutDetallePlanPagos_SDTDetallePlanPagos = value; }
      }

      public void initialize( )
      {
         // An empty collection is built on construction, so the getter returns it instead of null
         // until something is added or the collection is replaced.
         gxTv_SdtSDTOutDetallePlanPagos_SDTDetallePlanPagos = new GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem>( context, "SDTDetallePlanPagosItem", "PortalCorredores");
      }

      protected GXBaseCollection<SdtSDTDetallePlanPagos_SDTDetallePlanPagosItem> gxTv_SdtSDTOutDetallePlanPagos_SDTDetallePlanPagos ;
   }

}
