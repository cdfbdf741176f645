using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("DORBEZO")]
[assembly: AssemblyDescription("Клиент сайта dorbezo.ru")]
[assembly: AssemblyProduct("DORBEZO")]
[assembly: ComVisible(false)]
[assembly: Guid("c1c56695-c9db-4fd1-9c05-8afacb12d9fe")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: NeutralResourcesLanguage("ru-RU")]
