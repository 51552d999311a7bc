using System.Runtime.CompilerServices;

// 004_Sherpa использует внутренние классы модели проекта и не компилирует их второй раз
[assembly: InternalsVisibleTo("Sherpa")]
[assembly: InternalsVisibleTo("Sherpa.Tests")]
