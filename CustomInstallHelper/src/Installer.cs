/*
 * Stops an installer-utility install when prerequisites are missing. The constructor hooks a
 * BeforeInstall handler, which collects error text from each check and throws InstallException if
 * any text came back, so the install halts before it runs. The checks read install and COM server
 * paths from the machine registry and confirm they exist on disk.
 */
namespace CustomInstallHelper
{
	#region Namespace Directives

	using System.ComponentModel;
	using System.Configuration.Install;
	using System.IO;
	using Microsoft.Win32;

	#endregion

	// Require the RunInstaller attribute.
	[RunInstaller(true)]
	public class Installer : System.Configuration.Install.Installer
	{
		// Creates a new instance of the Installer class.
		public Installer() : base()
		{
			Initialize();
		}

		private void Initialize()
		{
			// Handle the BeforeInstall event by checking for prerequisites
			// before the installation executes.

			this.BeforeInstall +=
				new InstallEventHandler(MyBeforeInstall);
		}

		private void MyBeforeInstall(object sender,
			InstallEventArgs e)
		{
			// An empty result means every check passed. Each check ends its message with a
			// newline, so several failures join into one message.
			string zErrorMsg = VerifyPrereqs();
			if( zErrorMsg!="" ){
				throw new InstallException( zErrorMsg );
			}
		}

		private string VerifyPrereqs(){
			string zErr = "";

			zErr += this.VerifyAdobeAcrobatReader();
			zErr += this.VerifyVjsharp();

			return zErr;
		}

		private string VerifyAdobeAcrobatReader(){
			string zInstallPath = null;
			// Versions are tried newest first, and only the first key found sets the path, so if
			// both 7.0 and 6.0 exist the 7.0 path wins.
			foreach( string zVersion in new string []{"7.0","6.0","5.0"} ){
				string zSubkey = string.Format(@"SOFTWARE\Adobe\Acrobat Reader\{0}\InstallPath",zVersion);
				Microsoft.Win32.RegistryKey installPathKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( zSubkey );
				if( installPathKey!=null && zInstallPath==null ) zInstallPath = installPathKey.GetValue("") as string;
				if( installPathKey!=null ) installPathKey.Close();
			}
			if( zInstallPath==null || !System.IO.Directory.Exists( zInstallPath ) ){
				return "This Application requires Acrobat Reader to have been installed previously.\n";
			}

			string zFilePath = null;
			// The default value of this COM class's InprocServer32 key holds the server file's
			// path.
			Microsoft.Win32.RegistryKey inprocServerKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( @"CLSID\{CA8A9780-280D-11CF-A24D-444553540000}\InprocServer32" );
			if( inprocServerKey!=null ) zFilePath = inprocServerKey.GetValue("") as string;
			if( inprocServerKey!=null ) inprocServerKey.Close();
			if( zFilePath==null ){
				return "Cannot find InprocServer32.  The installation of Acrobat Reader appears to be broken.\n";
			}
			if( zFilePath==null || !System.IO.File.Exists( zFilePath ) ){
				return "Cannot find pfc.ocx file.  The installation of Acrobat Reader appears to be broken.\n";
			}

			return "";
		}
		
		private string VerifyVjsharp(){
			string zErr = "";
			return zErr;
		}
	}

}
