/*
 * Starts the WinForms application. It shows a splash, starts logging, loads the admin settings,
 * the database and the interface language, then sets up CEF with a cache folder named after the
 * current process. A registration check then runs on a background task while the main form is
 * built and its Krypton window chrome is decided. A first-start dialog appears if the all-users
 * settings file was missing. After the message loop ends, the settings and database objects are
 * disposed. The static fields hold these shared objects for the rest of the program to read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using ComponentFactory.Krypton.Toolkit;
using Foton3;
using Foton3.DastawcyDanych;
using Foton3.KontrolkiGlowne;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.KontrolkiGlowne.FirstStart;
using Foton3.KontrolkiGlowne.ImportOldFiles;
using Foton3.Pomocnicze;
using Microsoft.Win32;
using reg;

internal static class Program
{
	/* *****************************  ZMIENNE  ********************************/
	public static MainFormClass mainForm = null;
	public static KryptonManager kryptonManager;
	public static myLang3 interfaceLang = null;
	public static string katalogEXE = null;
	public static frmSplash splash;
	private static string cachePath;

	public static adminDefaultSettingClass adminProgramSetting = null;
	public static bazaDanychClass bazaDanych = null;
	public static Foton3.DastawcyDanych.Protocol.classProtokol protokol = null;

	public static CreatingPatternOfRequiredValuesFromXmlFile wzorzec = null;

	public static bool ShowMPI530 = true;
	public static bool ShowMPI540 = true;

	public static myLang3 Lang => interfaceLang;

	/// <summary>
	/// Forces a Krypton form to repaint both its client area and its non-client frame right away.
	/// </summary>
	public static void FixDisplay(KryptonForm form)
	{
		form.PerformNeedPaint(true);
		form.RecalcNonClient();
		form.RedrawNonClient();

		form.Refresh();
		form.Update();
	}

	/* *************************  PROGRAM MAIN  *******************************/

	[STAThread]
	static void Main(string[] args)
	{
		try
		{
			bool firstStart = false;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			splash = new frmSplash();
			splash.Show();

			Logger.CleanupLog(5);
			Logger.StartLogSession(Application.ProductName, Application.ProductVersion);

			katalogEXE = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

			// Checked before adminDefaultSettingClass is built, so the flag reflects whether the
			// file existed at launch.
			firstStart = !File.Exists(defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser));

			adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);

			//zczytanie danych z bazy danych
			bazaDanych = new bazaDanychClass();
			// A non-zero database error code ends the program here with no message and no main
			// form.
			if (bazaDanych.errorCode != 0) return;

			interfaceLang = new myLang3(langSource.PathToLangXML(bazaDanych.userProgramSetting.interfaceLang));
			if (interfaceLang.WczytajJezyk() != bazaDanych.userProgramSetting.interfaceLang)
			{
				// jeżeli nie istnieje plik z uczytnikowym językiem to tenplik musi być zapisany w ustawieniach
				bazaDanych.userProgramSetting.interfaceLang = interfaceLang.WczytajJezyk();
			}
			bazaDanych.LoadDataNoLang();
			bazaDanych.LoadDataForLang(interfaceLang.WczytajJezyk());

			var lang = Lang.WczytajJezyk();
			try
			{
				// CEF may be set up only once per process, so this runs only when IsInitialized is
				// null or false.
				if (!Cef.IsInitialized.HasValue || !Cef.IsInitialized.Value)
				{
					// Leftover caches from ended processes are removed before this process creates
					// its own.
					CzyszczenieStarychCacheChromium(bazaDanych.katalogDanychNoLang);

					var settings = new CefSharp.WinForms.CefSettings();
					var krypton = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette;
					var color = krypton.GetBackColor1(PaletteBackStyle.ButtonCustom2, PaletteState.Normal);
					settings.BackgroundColor = Cef.ColorSetARGB(1, color.R, color.G, color.B);
					// The process id suffix keeps instances from sharing a cache. For example,
					// process 4312 uses CefSharp_4312. CzyszczenieStarychCacheChromium relies on
					// this suffix.
					settings.CachePath = Path.Combine(bazaDanych.katalogDanychNoLang, "CefSharp_" + Process.GetCurrentProcess().Id);
					cachePath = settings.CachePath;
					settings.LogSeverity = LogSeverity.Fatal;
					settings.LogFile = Path.Combine(bazaDanych.katalogDanychNoLang, "cef.log");
					// If the old log cannot be deleted, LogFile is set to null instead.
					if (File.Exists(settings.LogFile))
					{
						try
						{
							File.Delete(settings.LogFile);
						}
						catch (Exception)
						{
							settings.LogFile = null;
						}
					}

					if (!Cef.IsInitialized.GetValueOrDefault())
					{
						reg.reg.InitializeCef(settings);
					}
				}
			}
			catch (Exception e)
			{
				// Any CEF setup failure is logged, shown, and ends startup.
				Logger.WriteError($"Program.Main - CEF error:{e.Message}", true);
				MessageBox.Show(e.Message);
				return;
			}

			// The registration check runs off the UI thread. Its title update is marshalled with
			// Invoke, and it is skipped if mainForm is still null when the check finishes.
			// Exceptions are swallowed.
			Task.Run(() =>
			{
				try
				{
					Registration2.Initialise(0x1000000, false, lang);
					Registration2.IsBeta = false;
					Registration2.CheckRegistration();
					if (mainForm != null)
					{
						mainForm.Invoke(new MethodInvoker(() => mainForm.UpdateTitle("")));
					}
				}
				catch (Exception)
				{
				}
			});

			mainForm = new MainFormClass();
			mainForm.startArguments = args;
			kryptonManager = mainForm.kryptonManager;
			// Custom form chrome is turned off on Windows with major version below 6, on ReleaseId
			// 1809, and whenever reading that registry value throws.
			if (Environment.OSVersion.Version.Major < 6)
			{
				kryptonManager.GlobalAllowFormChrome = false;
			}
			else
			{
				try
				{
					if (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId", "").ToString() == "1809")
					{
						kryptonManager.GlobalAllowFormChrome = false;

					}
				}
				catch (Exception)
				{
					kryptonManager.GlobalAllowFormChrome = false;
				}
			}



			//pierwsze uruchomienie programu
			if (firstStart)
			{
				// The splash is closed before the modal first-start dialog. Cancel ends the
				// program before the main form runs.
				frmFirstStart oFirstStart = new frmFirstStart();
				splash.Close();
				if (oFirstStart.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				if (oFirstStart.ImportFromFoton2)
				{
					frmOldFoton.ImportDataFromFoton2();
				}
				oFirstStart.Dispose();
			}
			defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser);

			splash.Dispose();
			Application.Run(mainForm);

			// Run returns when the main form closes. Shared objects are then disposed, each
			// followed by a log entry.
			Logger.LogInfo("mainForm.close");
			adminProgramSetting?.Dispose();
			Logger.LogInfo("adminSetting.close");
			bazaDanych?.Dispose();
			Logger.LogInfo("bazaDanych.close");

			Application.DoEvents();
			GC.Collect();
		}
		catch (Exception e)
		{
			// The message, source, stack trace, target site and inner exception are logged
			// together before the message box is shown.
			Logger.WriteError($"Program.Main - unknown error:{e.Message}" +
										$"\n-----------{e.Source}" +
										$"\n-------------\n{e.StackTrace}" +
										$"\n--------------\n{e.TargetSite}" +
										$"\n-----------\n{e.InnerException}" +
										"\n-----------\n", true);
			MessageBox.Show(e.Message);
		}
	}
	/// <summary>
	/// Takes the text after the last '_' of each CefSharp_* folder as a process id and deletes the
	/// folder if no running process has that id. For example, CefSharp_4312 is removed when process
	/// 4312 is gone. Folders without a numeric suffix are kept, and failed deletions are only
	/// logged.
	/// </summary>
	private static void CzyszczenieStarychCacheChromium(string path)
	{
		foreach (var pathDir in Directory.GetDirectories(path, "CefSharp_*"))
		{
			int pid;
			if (Int32.TryParse(pathDir.Split('_').Last(), out pid))
			{
				if (!Process.GetProcesses().Any(p => p.Id == pid))
				{
					try
					{
						Directory.Delete(pathDir, true);
					}
					catch
					{
						Logger.WriteError($"Bład z usunięciem katalogu: {pathDir}", true);
					}
				}
			}
		}
	}
}
