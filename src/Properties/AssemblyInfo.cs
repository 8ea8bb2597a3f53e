using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Окно "О программе" показывает товарный знак, компанию, описание файла, версию и комментарий
[assembly: AssemblyTitle("Настройка модуля МК71")]
[assembly: AssemblyDescription("Настройка и контроль модуля МК71 через адаптер МС01 на COM-порту")]
[assembly: AssemblyCompany("Разработчики МК71")]
[assembly: AssemblyProduct("МК71")]
[assembly: AssemblyTrademark("МК71")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("MK71.Tests")]
