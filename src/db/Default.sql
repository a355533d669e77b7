-- The Default store of PortalCorredores: its tables, in SQLite's form of the SQL Server ones, and its parameters.
CREATE TABLE PCPlanPago (
  PCPlanPagoID INTEGER PRIMARY KEY,
  SesionId VARCHAR(400),
  TipoPresentacion VARCHAR(40),
  Estado VARCHAR(40),
  EstadoOrden SMALLINT,
  PlanPagoId DECIMAL(10),
  PlanPagoDocumentadoFolio VARCHAR(40),
  PolizaNumero VARCHAR(2097152),
  PolizaEndosoNumeros VARCHAR(40),
  PlanPagoCuotas SMALLINT,
  ContratanteNombreCompleto VARCHAR(100),
  PlanPagoMonto DECIMAL(15,2),
  ContratanteRut VARCHAR(40),
  PlanPagoDetalleVencimiento DATETIME,
  PlanPagoDetalleFechaPago DATETIME,
  PolizaVigenciaDesde DATETIME,
  PolizaVigenciaHasta DATETIME,
  VigenciaPoliza VARCHAR(40),
  ConsultaFechaHora DATETIME2,
  CorredorId DECIMAL(10),
  PolizaPadre VARCHAR(40),
  PolizaRenovacion BIT,
  MonedaPlanPagoCodigo VARCHAR(40),
  PlanPagoDetalleValor DECIMAL(15,2),
  PlanPagoCantidadCuotas SMALLINT,
  CuotasVSTotalCuotas VARCHAR(40),
  TesoreriaPagoFolio DECIMAL(10),
  TesoreriaPagoFolioComprobante VARCHAR(40),
  FacturaFolioTributario VARCHAR(40),
  PolizaReaseguroFacultativo BIT,
  EstadoComprobantePago VARCHAR(40),
  FechaPago DATETIME,
  FacturaId DECIMAL(10),
  DocumentoTributarioCodigo VARCHAR(10)
);

CREATE TABLE PCParametro (
  PCParametroID INTEGER PRIMARY KEY,
  PCParametroTipo VARCHAR(40),
  PCParametroAtributo VARCHAR(40),
  PCParametroValor VARCHAR(2097152)
);

-- VigenciaData: seconds that a broker's payment plans stay fresh.
INSERT INTO PCParametro (PCParametroTipo, PCParametroAtributo, PCParametroValor) VALUES
  ('VigenciaData', 'VigenciaData', '3600'),
  ('ws_carga_infopolizas', 'Host', 'localhost'),
  ('ws_carga_infopolizas', 'Port', '8081'),
  ('ws_carga_infopolizas', 'Timeout', '30'),
  ('ws_carga_infopolizas', 'BaseURL', '/api/'),
  ('ws_carga_infopolizas', 'Secure', '0'),
  ('ws_carga_infopolizas', 'Ws', 'infopolizas'),
  ('ws_carga_infopolizas', 'Username', 'portal'),
  ('ws_carga_infopolizas', 'Password', 'portal2026'),
  ('ws_accesstoken', 'Host', 'localhost'),
  ('ws_accesstoken', 'Port', '8081'),
  ('ws_accesstoken', 'Timeout', '30'),
  ('ws_accesstoken', 'BaseURL', '/api/'),
  ('ws_accesstoken', 'Secure', '0'),
  ('ws_accesstoken', 'Ws', 'token');
