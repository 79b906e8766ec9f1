CREATE VIEW FinalView AS SELECT [Timestamp], [NoSuchColumn] FROM Logs;
