/*
 * Defines one SQL statement that inserts a row of 33 columns into PCPlanPago and then selects
 * SCOPE_IDENTITY(). It also supplies the callbacks a data store provider uses to run that
 * statement. getCursors builds the statement definition on first use and exposes it as cursor 0.
 * setParameters binds each value, or a typed NULL, from a flat array of flag/value pairs.
 * getResults copies the identity returned by the trailing SELECT into the caller's long buffer.
 * The caller must lay out the parameter array in column order, and every instance shares the
 * definitions through a static field.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;
using System;
using System.Data;






namespace GeneXus.Programs {
/// <summary>
/// Helper for the insert: it holds no instance state, so all of its behavior comes from the static
/// definitions and the two switch-based callbacks.
/// </summary>
public class prcagregardatossession__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
{
    /// <summary>
    /// Returns a one-element array whose only cursor wraps the insert definition as a
    /// ForEachCursor, so the row produced by SELECT SCOPE_IDENTITY() can be fetched and handed to
    /// getResults.
    /// </summary>
    public ICursor[] getCursors( )
    {
       // Must run first: def stays null until cursorDefinitions fills it, and indexing def[0]
       // before that would throw.
       cursorDefinitions( );
       Cursor[] cursors = new Cursor[1];
       cursors[0] = new ForEachCursor(def[0])
       ;
       return cursors ;
    }

    /// <summary>
    /// Static, so the definitions are built once per process and shared by every helper instance;
    /// only index 0 exists.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       // One-time build: once def is set, later calls skip this block entirely.
       if ( def == null )
       {
         Object[] prmP001I2 ;
         // Each entry gives name, SQL type, size and scale, in the same order as the column list
         // and the VALUES list below. setParameters binds them by 1-based position, so inserting
         // or reordering an entry shifts every later index there too. The money columns use scale
         // 2, and ConsultaFechaHora is the only DateTime2 entry.
         prmP001I2 = new Object[] {
         new Object[] {"@SesionId",SqlDbType.VarChar,400,0} ,
         new Object[] {"@TipoPresentacion",SqlDbType.VarChar,40,0} ,
         new Object[] {"@Estado",SqlDbType.VarChar,40,0} ,
         new Object[] {"@EstadoOrden",SqlDbType.SmallInt,4,0} ,
         new Object[] {"@PlanPagoId",SqlDbType.Decimal,10,0} ,
         new Object[] {"@PlanPagoDocumentadoFolio",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PolizaNumero",SqlDbType.VarChar,2097152,0} ,
         new Object[] {"@PolizaEndosoNumeros",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PlanPagoCuotas",SqlDbType.SmallInt,4,0} ,
         new Object[] {"@ContratanteNombreCompleto",SqlDbType.VarChar,100,0} ,
         new Object[] {"@PlanPagoMonto",SqlDbType.Decimal,15,2} ,
         new Object[] {"@ContratanteRut",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PlanPagoDetalleVencimiento",SqlDbType.DateTime,8,0} ,
         new Object[] {"@PlanPagoDetalleFechaPago",SqlDbType.DateTime,8,0} ,
         new Object[] {"@PolizaVigenciaDesde",SqlDbType.DateTime,8,0} ,
         new Object[] {"@PolizaVigenciaHasta",SqlDbType.DateTime,8,0} ,
         new Object[] {"@VigenciaPoliza",SqlDbType.VarChar,40,0} ,
         new Object[] {"@ConsultaFechaHora",SqlDbType.DateTime2,10,12} ,
         new Object[] {"@CorredorId",SqlDbType.Decimal,10,0} ,
         new Object[] {"@PolizaPadre",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PolizaRenovacion",SqlDbType.Bit,4,0} ,
         new Object[] {"@MonedaPlanPagoCodigo",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PlanPagoDetalleValor",SqlDbType.Decimal,15,2} ,
         new Object[] {"@PlanPagoCantidadCuotas",SqlDbType.SmallInt,4,0} ,
         new Object[] {"@CuotasVSTotalCuotas",SqlDbType.VarChar,40,0} ,
         new Object[] {"@TesoreriaPagoFolio",SqlDbType.Decimal,10,0} ,
         new Object[] {"@TesoreriaPagoFolioComprobante",SqlDbType.VarChar,40,0} ,
         new Object[] {"@FacturaFolioTributario",SqlDbType.VarChar,40,0} ,
         new Object[] {"@PolizaReaseguroFacultativo",SqlDbType.Bit,4,0} ,
         new Object[] {"@EstadoComprobantePago",SqlDbType.VarChar,40,0} ,
         new Object[] {"@FechaPago",SqlDbType.DateTime,8,0} ,
         new Object[] {"@FacturaId",SqlDbType.Decimal,10,0} ,
         new Object[] {"@DocumentoTributarioCodigo",SqlDbType.VarChar,10,0}
         } ;
         // The trailing SELECT SCOPE_IDENTITY() returns the identity value generated by this
         // insert, in the same scope, as a one-row result.
         def= new CursorDef[] {
             new CursorDef("P001I2", "INSERT INTO [PCPlanPago]([SesionId], [TipoPresentacion], [Estado], [EstadoOrden], [PlanPagoId], [PlanPagoDocumentadoFolio], [PolizaNumero], [PolizaEndosoNumeros], [PlanPagoCuotas], [ContratanteNombreCompleto], [PlanPagoMonto], [ContratanteRut], [PlanPagoDetalleVencimiento], [PlanPagoDetalleFechaPago], [PolizaVigenciaDesde], [PolizaVigenciaHasta], [VigenciaPoliza], [ConsultaFechaHora], [CorredorId], [PolizaPadre], [PolizaRenovacion], [MonedaPlanPagoCodigo], [PlanPagoDetalleValor], [PlanPagoCantidadCuotas], [CuotasVSTotalCuotas], [TesoreriaPagoFolio], [TesoreriaPagoFolioComprobante], [FacturaFolioTributario], [PolizaReaseguroFacultativo], [EstadoComprobantePago], [FechaPago], [FacturaId], [DocumentoTributarioCodigo]) VALUES(@SesionId, @TipoPresentacion, @Estado, @EstadoOrden, @PlanPagoId, @PlanPagoDocumentadoFolio, @PolizaNumero, @PolizaEndosoNumeros, @PlanPagoCuotas, @ContratanteNombreCompleto, @PlanPagoMonto, @ContratanteRut, @PlanPagoDetalleVencimiento, @PlanPagoDetalleFechaPago, @PolizaVigenciaDesde, @PolizaVigenciaHasta, @VigenciaPoliza, @ConsultaFechaHora, @CorredorId, @PolizaPadre, @PolizaRenovacion, @MonedaPlanPagoCodigo, @PlanPagoDetalleValor, @PlanPagoCantidadCuotas, @CuotasVSTotalCuotas, @TesoreriaPagoFolio, @TesoreriaPagoFolioComprobante, @FacturaFolioTributario, @PolizaReaseguroFacultativo, @EstadoComprobantePago, @FechaPago, @FacturaId, @DocumentoTributarioCodigo); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,prmP001I2)
         };
       }
    }

    /// <summary>
    /// Handles cursor 0 only: column 1 of the row, the SCOPE_IDENTITY value, is read as a long into
    /// the first slot of the long[] the caller placed at buf[0]. Any other cursor number leaves the
    /// buffer untouched.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                return;
       }
    }

    /// <summary>
    /// Binds the 33 insert parameters. parms is a flat array of pairs: for parameter k (1-based)
    /// the null flag is parms[2k-2] and the value is parms[2k-1]. For example, parameter 18,
    /// ConsultaFechaHora, reads its flag from parms[34] and its value from parms[35]. A true flag
    /// binds a typed NULL and the value slot is never cast. A false flag requires the value to be
    /// boxed as exactly the cast type, or the unboxing cast throws InvalidCastException.
    /// </summary>
    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                if ( (bool)parms[0] )
                {
                   stmt.setNull( 1 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(1, (string)parms[1]);
                }
                if ( (bool)parms[2] )
                {
                   stmt.setNull( 2 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(2, (string)parms[3]);
                }
                if ( (bool)parms[4] )
                {
                   stmt.setNull( 3 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(3, (string)parms[5]);
                }
                if ( (bool)parms[6] )
                {
                   stmt.setNull( 4 , SqlDbType.SmallInt );
                }
                else
                {
                   // EstadoOrden is SmallInt, so the value must be boxed as short; a boxed int
                   // would fail this cast.
                   stmt.SetParameter(4, (short)parms[7]);
                }
                if ( (bool)parms[8] )
                {
                   stmt.setNull( 5 , SqlDbType.Decimal );
                }
                else
                {
                   // PlanPagoId is declared Decimal(10,0) but arrives as a boxed long. CorredorId,
                   // TesoreriaPagoFolio and FacturaId follow the same pattern. PlanPagoMonto and
                   // PlanPagoDetalleValor, with scale 2, arrive as decimal instead.
                   stmt.SetParameter(5, (long)parms[9]);
                }
                if ( (bool)parms[10] )
                {
                   stmt.setNull( 6 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(6, (string)parms[11]);
                }
                if ( (bool)parms[12] )
                {
                   stmt.setNull( 7 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(7, (string)parms[13]);
                }
                if ( (bool)parms[14] )
                {
                   stmt.setNull( 8 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(8, (string)parms[15]);
                }
                if ( (bool)parms[16] )
                {
                   stmt.setNull( 9 , SqlDbType.SmallInt );
                }
                else
                {
                   stmt.SetParameter(9, (short)parms[17]);
                }
                if ( (bool)parms[18] )
                {
                   stmt.setNull( 10 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(10, (string)parms[19]);
                }
                if ( (bool)parms[20] )
                {
                   stmt.setNull( 11 , SqlDbType.Decimal );
                }
                else
                {
                   stmt.SetParameter(11, (decimal)parms[21]);
                }
                if ( (bool)parms[22] )
                {
                   stmt.setNull( 12 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(12, (string)parms[23]);
                }
                if ( (bool)parms[24] )
                {
                   stmt.setNull( 13 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameter(13, (DateTime)parms[25]);
                }
                if ( (bool)parms[26] )
                {
                   stmt.setNull( 14 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameter(14, (DateTime)parms[27]);
                }
                if ( (bool)parms[28] )
                {
                   stmt.setNull( 15 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameter(15, (DateTime)parms[29]);
                }
                if ( (bool)parms[30] )
                {
                   stmt.setNull( 16 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameter(16, (DateTime)parms[31]);
                }
                if ( (bool)parms[32] )
                {
                   stmt.setNull( 17 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(17, (string)parms[33]);
                }
                if ( (bool)parms[34] )
                {
                   stmt.setNull( 18 , SqlDbType.DateTime2 );
                }
                else
                {
                   // ConsultaFechaHora is the only parameter bound through SetParameterDatetime
                   // with an extra true argument; all other dates use plain SetParameter.
                   stmt.SetParameterDatetime(18, (DateTime)parms[35], true);
                }
                if ( (bool)parms[36] )
                {
                   stmt.setNull( 19 , SqlDbType.Decimal );
                }
                else
                {
                   stmt.SetParameter(19, (long)parms[37]);
                }
                if ( (bool)parms[38] )
                {
                   stmt.setNull( 20 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(20, (string)parms[39]);
                }
                if ( (bool)parms[40] )
                {
                   stmt.setNull( 21 , SqlDbType.Bit );
                }
                else
                {
                   // PolizaRenovacion is a Bit column fed from a boxed bool, and its null flag at
                   // parms[40] is separate, so the column can receive NULL, true or false.
                   stmt.SetParameter(21, (bool)parms[41]);
                }
                if ( (bool)parms[42] )
                {
                   stmt.setNull( 22 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(22, (string)parms[43]);
                }
                if ( (bool)parms[44] )
                {
                   stmt.setNull( 23 , SqlDbType.Decimal );
                }
                else
                {
                   stmt.SetParameter(23, (decimal)parms[45]);
                }
                if ( (bool)parms[46] )
                {
                   stmt.setNull( 24 , SqlDbType.SmallInt );
                }
                else
                {
                   stmt.SetParameter(24, (short)parms[47]);
                }
                if ( (bool)parms[48] )
                {
                   stmt.setNull( 25 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(25, (string)parms[49]);
                }
                if ( (bool)parms[50] )
                {
                   stmt.setNull( 26 , SqlDbType.Decimal );
                }
                else
                {
                   stmt.SetParameter(26, (long)parms[51]);
                }
                if ( (bool)parms[52] )
                {
                   stmt.setNull( 27 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(27, (string)parms[53]);
                }
                if ( (bool)parms[54] )
                {
                   stmt.setNull( 28 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(28, (string)parms[55]);
                }
                if ( (bool)parms[56] )
                {
                   stmt.setNull( 29 , SqlDbType.Bit );
                }
                else
                {
                   stmt.SetParameter(29, (bool)parms[57]);
                }
                if ( (bool)parms[58] )
                {
                   stmt.setNull( 30 , SqlDbType.VarChar );
                }
                else
                {
                   stmt.SetParameter(30, (string)parms[59]);
                }
                if ( (bool)parms[60] )
                {
                   stmt.setNull( 31 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameter(31, (DateTime)parms[61]);
                }
                if ( (bool)parms[62] )
                {
                   stmt.setNull( 32 , SqlDbType.Decimal );
                }
                else
                {
                   stmt.SetParameter(32, (long)parms[63]);
                }
                if ( (bool)parms[64] )
                {
                   stmt.setNull( 33 , SqlDbType.VarChar );
                }
                else
                {
                   // The last pair is parms[64] and parms[65], so a full call needs at least 66
                   // elements. A shorter array throws IndexOutOfRangeException only when its end
                   // is reached, after the earlier parameters are already bound.
                   stmt.SetParameter(33, (string)parms[65]);
                }
                // Only cursor 0 is handled; any other cursor number binds nothing.
                return;
       }
    }

}

}
