CREATE VIEW FinalView AS SELECT [Timestamp], [Px.Power], sqrt([Px.Power]) AS [Root] FROM Logs;
