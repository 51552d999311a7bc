-- Очистка базы маршрутов: удаляются маршруты, точки и всё, что к ним относится, и пользовательские объекты.
-- Справочники типов и авторы остаются (авторов удаляет TruncateDatabase(true)).
DELETE FROM [SampleToSampleTypes];
DELETE FROM [Samples];
DELETE FROM [StrikeDips];
DELETE FROM [PhotoSets];
DELETE FROM [TaskPoints];
DELETE FROM [Intervals];
DELETE FROM [ObservationPoints];
DELETE FROM [RoutePoints];
DELETE FROM [OffRoutePoints];
DELETE FROM [Points];
DELETE FROM [Routes];
DELETE FROM [UserObjects];
