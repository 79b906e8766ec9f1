CREATE VIEW V1 AS SELECT *, sqrt([Temp.A]) AS [Root] FROM Logs;
CREATE VIEW FinalView AS SELECT [Timestamp], [Temp.A], [Root], pow([O2.Flow], 2) AS [FlowSq] FROM V1;
