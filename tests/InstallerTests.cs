/*
 * Checks the installer's BeforeInstall step against a private registry that each test fills by
 * hand or through AcrobatReader.Program.Install. It runs the step through a subclass that exposes
 * the protected OnBeforeInstall, then compares the refusal message for each broken install.
 */
namespace Tests
{
	using System;
	using System.Collections;
	using System.Configuration.Install;
	using System.IO;
	using Microsoft.Win32;
	using Xunit;

	public class InstallerTests
	{
		/// <summary>
		/// Expected refusal when no Acrobat Reader version is registered, or when the newest one
		/// names a missing folder.
		/// </summary>
		private const string zRequires = "This Application requires Acrobat Reader to have been installed previously.\n";
		private const string zControlKey = @"CLSID\{CA8A9780-280D-11CF-A24D-444553540000}\InprocServer32";

		// The install host's call, which raises BeforeInstall.
		private class Host : CustomInstallHelper.Installer
		{
			public void RunBeforeInstall() { OnBeforeInstall(new Hashtable()); }
		}

		// Mono reads MONO_REGISTRY_PATH at the process's first registry access.
		static InstallerTests()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
		}

		/// <summary>
		/// xUnit builds a new instance for every test, so both trees are wiped before each one;
		/// false means a missing key is not an error.
		/// </summary>
		public InstallerTests()
		{
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Adobe", false);
			Registry.ClassesRoot.DeleteSubKeyTree("CLSID", false);
		}

		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		private static void Set(RegistryKey root, string zSubkey, string zValue)
		{
			using( RegistryKey key = root.CreateSubKey(zSubkey) ) key.SetValue("", zValue);
		}

		private static void SetInstallPath(string zVersion, string zFolder)
		{
			Set(Registry.LocalMachine, @"SOFTWARE\Adobe\Acrobat Reader\" + zVersion + @"\InstallPath", zFolder);
		}

		private static string Refusal()
		{
			// Fails the test unless BeforeInstall throws InstallException, and hands back its text
			// so callers can match the exact message.
			return Assert.Throws<InstallException>(() => new Host().RunBeforeInstall()).Message;
		}

		[Fact]
		public void BeforeInstallPassesWithAcrobatReaderInstalledAndRefusesWithout()
		{
			Assert.Equal(zRequires, Refusal());
			AcrobatReader.Program.Install();
			new Host().RunBeforeInstall();
		}

		[Fact]
		public void TheNewestRegisteredVersionAloneSetsTheInstallPath()
		{
			// Points the control at an existing file, so only the InstallPath values decide this
			// test.
			Set(Registry.ClassesRoot, zControlKey, typeof(AcrobatReader.Program).Assembly.Location);
			// 7.0 is found first and names a folder that is gone: the good 5.0 beside it is not taken.
			SetInstallPath("7.0", Path.Combine(NewFolder(), "gone"));
			SetInstallPath("5.0", NewFolder());
			Assert.Equal(zRequires, Refusal());
			// An older version alone passes.
			Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Adobe\Acrobat Reader\7.0");
			new Host().RunBeforeInstall();
		}

		[Fact]
		public void TheControlMustBeRegisteredAndItsFileExist()
		{
			// This folder exists, so the next refusal can come only from the missing control key.
			SetInstallPath("6.0", NewFolder());
			Assert.Equal("Cannot find InprocServer32.  The installation of Acrobat Reader appears to be broken.\n", Refusal());
			Set(Registry.ClassesRoot, zControlKey, Path.Combine(NewFolder(), "pdf.ocx"));
			Assert.Equal("Cannot find pfc.ocx file.  The installation of Acrobat Reader appears to be broken.\n", Refusal());
		}
	}
}
