-- Обновление схемы routes2.sqlite из версии 1 в версию 2.
-- В версии 1 (времён RouteLib.DB) не было заданий и пользовательских объектов, а у точек было только время изменения.
-- Точки наблюдений для интервалов и новые id интервалов добавляет Migration_1_2 после этого скрипта.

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

ALTER TABLE [Points] ADD COLUMN [created] nvarchar;
UPDATE [Points] SET [created] = [modified];

PRAGMA user_version = 2;
