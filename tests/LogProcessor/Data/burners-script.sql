CREATE VIEW FinalView AS SELECT [Timestamp], [HeatNumber], [Burner.Gas], [Burner.Gas] * 2 AS [GasX2] FROM Logs;
