// Stand-in for Acrobat Reader's install, which this machine lacks. "install" writes the two
// registry values that CustomInstallHelper checks, through Microsoft.Win32.Registry (under Mono,
// below MONO_REGISTRY_PATH): 7.0's InstallPath names this program's folder, and the control's
// InprocServer32 names this program's file, which holds the stand-in control.
namespace AcrobatReader
{
	using System;
	using System.IO;
	using Microsoft.Win32;

	public static class Program
	{
		public static int Main(string[] args)
		{
			if( args.Length!=1 || args[0]!="install" ){
				Console.Error.WriteLine("usage: AcrobatReader.exe install");
				return 2;
			}
			Install();
			return 0;
		}

		public static void Install()
		{
			string zFile = typeof(PdfControl).Assembly.Location;
			Set(Registry.LocalMachine, @"SOFTWARE\Adobe\Acrobat Reader\7.0\InstallPath", Path.GetDirectoryName(zFile));
			Set(Registry.ClassesRoot, @"CLSID\{CA8A9780-280D-11CF-A24D-444553540000}\InprocServer32", zFile);
		}

		private static void Set(RegistryKey root, string zSubkey, string zValue)
		{
			using( RegistryKey key = root.CreateSubKey(zSubkey) ) key.SetValue("", zValue);
			Console.WriteLine("{0}\\{1} = {2}", root.Name, zSubkey, zValue);
		}
	}
}
