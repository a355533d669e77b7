-- Stand-in for the SC3 database (another system's SQL Server database): its dbo.TipoCambioDiario in SQLite,
-- with sample UF and USD rates, today's among them.
CREATE TABLE TipoCambioDiario (
  MonedaCodigo VARCHAR(40),
  TipoCambioDiarioFecha DATE,
  TipoCambioDiarioValor DECIMAL(15,2),
  PRIMARY KEY (MonedaCodigo, TipoCambioDiarioFecha)
);
INSERT INTO TipoCambioDiario VALUES
  ('UF', '2026-11-02', 39512.31),
  ('UF', '2026-11-16', 39580.74),
  ('UF', '2026-12-01', 39643.18),
  ('USD', '2026-11-02', 948.20),
  ('USD', '2026-11-16', 951.65),
  ('USD', '2026-12-01', 944.87),
  ('UF', date('now', 'localtime'), 39701.55),
  ('USD', date('now', 'localtime'), 939.42);
