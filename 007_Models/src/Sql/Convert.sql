-- Перенос данных из базы маршрутов версии 1 (routes.sqlite, модель RouteLib.DB: наблюдения всех видов
-- в одной таблице Observations с полем Discriminator) в новую базу версии 2, присоединённую как p.
-- Номера точек наблюдений: FirstPointNum маршрута плюс число предыдущих точек наблюдения маршрута;
-- порядок точек на маршруте - порядок их записи.

INSERT INTO p.[Authors] ([Id], [Name], [Code]) SELECT [Id], [Name], [Code] FROM [Authors];
-- справочники новой базы заменяются справочниками старой (на их Id ссылаются её данные)
DELETE FROM p.[RouteTypes];
DELETE FROM p.[ObservationPointTypes];
DELETE FROM p.[StrikeDipTypes];
DELETE FROM p.[SampleTypes];
INSERT INTO p.[RouteTypes] ([Id], [Name]) SELECT [Id], [Name] FROM [RouteTypes];
INSERT INTO p.[ObservationPointTypes] ([Id], [Name]) SELECT [Id], [Name] FROM [ObservationPointTypes];
INSERT INTO p.[StrikeDipTypes] ([Id], [Name]) SELECT [Id], [Name] FROM [StrikeDipTypes];
INSERT INTO p.[SampleTypes] ([Id], [Name]) SELECT [Id], [Name] FROM [SampleTypes];

INSERT INTO p.[Routes] ([Id], [routeDate], [RouteNum], [FirstPointNum], [Nom], [Objectives], [Site], [Resume], [Author_Id], [RouteType_Id])
SELECT [Id], [RouteDateUTC], [RouteNum], [FirstPointNum], [Nom], [Objectives], [Site], [Resume], [Author_Id], [RouteType_Id] FROM [Routes];

INSERT INTO p.[Points] ([Id], [Lat], [Lon], [created], [modified], [PointType])
SELECT [Id], [Lat], [Lon], [ModifiedUTC], [ModifiedUTC],
    CASE [Discriminator] WHEN 'Vertex' THEN 1 WHEN 'ObservationPoint' THEN 2 WHEN 'Interval' THEN 3
        WHEN 'SamplePoint' THEN 4 WHEN 'PhotoPoint' THEN 5 END
FROM [Observations];

INSERT INTO p.[RoutePoints] ([route_id], [point_id], [InLineString], [PointOrder])
SELECT o.[Route_Id], o.[Id], 1, (SELECT COUNT(*) FROM [Observations] b WHERE b.[Route_Id] = o.[Route_Id] AND b.rowid < o.rowid)
FROM [Observations] o WHERE o.[Route_Id] IS NOT NULL;

INSERT INTO p.[OffRoutePoints] ([point_id], [Author_Id])
SELECT [Id], [Author_Id] FROM [Observations] WHERE [Route_Id] IS NULL;

INSERT INTO p.[ObservationPoints] ([Id], [Description], [PointNum], [PointType_Id], [Point_Id])
SELECT o.[Id], o.[Description],
    CAST(IFNULL(r.[FirstPointNum], 1) + (SELECT COUNT(*) FROM [Observations] b WHERE b.[Route_Id] = o.[Route_Id]
        AND b.[Discriminator] = 'ObservationPoint' AND b.rowid < o.rowid) AS TEXT),
    o.[PointType_Id], o.[Id]
FROM [Observations] o LEFT JOIN [Routes] r ON r.[Id] = o.[Route_Id] WHERE o.[Discriminator] = 'ObservationPoint';

INSERT INTO p.[Intervals] ([Id], [Description], [Point_Id])
SELECT [Id], [Description], [Id] FROM [Observations] WHERE [Discriminator] = 'Interval';

INSERT INTO p.[StrikeDips] ([Id], [Reference], [Direction], [Angle], [Type_Id], [Point_Id])
SELECT s.[Id], s.[Reference], s.[Direction], s.[Angle], s.[Type_Id], o.[Id]
FROM [StrikeDips] s JOIN [Observations] o ON o.[StrikeDipSet_Id] = s.[StrikeDipSet_Id];

INSERT INTO p.[PhotoSets] ([Id], [Description], [Point_Id])
SELECT [Id], [Description], [Observation_Id] FROM [PhotoSets];

INSERT INTO p.[Samples] ([Id], [SampleNum], [FieldDesc], [PetrogDesc], [Privyzka], [Point_Id])
SELECT [Id], [SampleNum], [FieldDesc], [PetrogDesc], [Privyzka], [Observation_Id] FROM [Samples];

INSERT INTO p.[SampleToSampleTypes] ([Sample_Id], [SampleType_Id])
SELECT [Sample_Id], [SampleType_Id] FROM [SampleSampleTypes];
