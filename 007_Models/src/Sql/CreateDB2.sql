-- Схема базы данных маршрутов routes2.sqlite (версия 2) по модели EF: RoutesContext и Models/*.cs.
-- Идентификаторы Guid хранятся текстом (BinaryGUID = false).

CREATE TABLE [Authors] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Name] nvarchar,
    [Code] nvarchar
);

CREATE TABLE [RouteTypes] (
    [Id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar
);

CREATE TABLE [ObservationPointTypes] (
    [Id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar
);

CREATE TABLE [StrikeDipTypes] (
    [Id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar
);

CREATE TABLE [SampleTypes] (
    [Id] integer NOT NULL PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar
);

CREATE TABLE [Routes] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [routeDate] nvarchar,
    [RouteNum] int NOT NULL,
    [FirstPointNum] int NOT NULL,
    [Nom] nvarchar,
    [Objectives] nvarchar,
    [Site] nvarchar,
    [Resume] nvarchar,
    [Author_Id] uniqueidentifier REFERENCES [Authors]([Id]),
    [RouteType_Id] int REFERENCES [RouteTypes]([Id])
);

CREATE TABLE [Points] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Lat] float NOT NULL,
    [Lon] float NOT NULL,
    [created] nvarchar,
    [modified] nvarchar,
    [PointType] int NOT NULL
);

CREATE TABLE [RoutePoints] (
    [route_id] uniqueidentifier NOT NULL REFERENCES [Routes]([Id]) ON DELETE CASCADE,
    [point_id] uniqueidentifier NOT NULL REFERENCES [Points]([Id]) ON DELETE CASCADE,
    [InLineString] bit NOT NULL,
    [PointOrder] int NOT NULL,
    PRIMARY KEY ([route_id], [point_id])
);

CREATE TABLE [OffRoutePoints] (
    [point_id] uniqueidentifier NOT NULL PRIMARY KEY REFERENCES [Points]([Id]) ON DELETE CASCADE,
    [Author_Id] uniqueidentifier NOT NULL REFERENCES [Authors]([Id])
);

CREATE TABLE [ObservationPoints] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Description] nvarchar,
    [Reference] nvarchar,
    [PointNum] nvarchar,
    [PointType_Id] int REFERENCES [ObservationPointTypes]([Id]),
    [Point_Id] uniqueidentifier NOT NULL REFERENCES [Points]([Id]) ON DELETE CASCADE
);

CREATE TABLE [Intervals] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Description] nvarchar,
    [Point_Id] uniqueidentifier REFERENCES [Points]([Id]) ON DELETE CASCADE
);

CREATE TABLE [Samples] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [SampleNum] nvarchar,
    [FieldDesc] nvarchar,
    [PetrogDesc] nvarchar,
    [Privyzka] nvarchar,
    [Point_Id] uniqueidentifier NOT NULL REFERENCES [Points]([Id]) ON DELETE CASCADE
);

CREATE TABLE [SampleToSampleTypes] (
    [Sample_Id] uniqueidentifier NOT NULL REFERENCES [Samples]([Id]) ON DELETE CASCADE,
    [SampleType_Id] int NOT NULL REFERENCES [SampleTypes]([Id]) ON DELETE CASCADE,
    PRIMARY KEY ([Sample_Id], [SampleType_Id])
);

CREATE TABLE [StrikeDips] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Reference] nvarchar,
    [Direction] float,
    [Angle] float,
    [Type_Id] int REFERENCES [StrikeDipTypes]([Id]),
    [Point_Id] uniqueidentifier REFERENCES [Points]([Id]) ON DELETE CASCADE
);

CREATE TABLE [PhotoSets] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Description] nvarchar,
    [Point_Id] uniqueidentifier REFERENCES [Points]([Id]) ON DELETE CASCADE
);

CREATE TABLE [TaskPoints] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Description] nvarchar,
    [tag] nvarchar,
    [Point_Id] uniqueidentifier REFERENCES [Points]([Id]) ON DELETE CASCADE,
    [Supervisor_Id] uniqueidentifier REFERENCES [Authors]([Id])
);

CREATE TABLE [UserObjects] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [created] nvarchar,
    [modified] nvarchar,
    [Description] nvarchar,
    [Geometry] blob,
    [Author_Id] uniqueidentifier NOT NULL REFERENCES [Authors]([Id])
);

-- Справочники: без них на планшете нельзя указать вид элемента залегания (StrikeDipViewModel требует его),
-- вид пробы и тип точки; названия - те же, что у импорта из БПМ (RoutesContextExtensions), Id - те, по которым их
-- читают выгрузка в БПМ (Observation_Bcode_LcodeTxt, ProbaDefs, BeddTypes) и журналы проб (SamplesType)
INSERT INTO [RouteTypes] ([Name]) VALUES ('Тип не определен'), ('Геологосъемочный'), ('Поисковый'), ('Геоморфологический');
INSERT INTO [ObservationPointTypes] ([Id], [Name]) VALUES (0, 'Тип не определен'), (1, 'В перемещенных отложениях'), (2, 'В коренных выходах'), (3, 'В элювиальных образованиях'), (4, 'В рыхлых отложениях');
INSERT INTO [StrikeDipTypes] ([Name]) VALUES ('Слоистость нормальная'), ('Кливаж'), ('Отдельность'), ('Кристаллизационная сланцеватость'), ('Метаморфическая полосчатость'), ('Плоскостные структуры течения'), ('Зеркала складчатости'), ('Осевые плоскости'), ('Слоистость опрокинутая');
INSERT INTO [SampleTypes] ([Id], [Name]) VALUES (1, 'Образец'), (2, 'Штуф'), (3, 'Шлиф'), (4, 'Аншлиф'), (6, 'Сколковая'), (8, 'Протолочная'), (9, 'На абсолютный возраст'), (10, 'Макрофауна (флора)'), (11, 'Микрофауна (простейшие)'), (12, 'Споры и пыльца'), (13, 'Конодонты');

PRAGMA user_version = 2;
