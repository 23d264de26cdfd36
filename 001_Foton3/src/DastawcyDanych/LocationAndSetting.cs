using System;
using Foton3.DastawcyDanych;
using System.IO;

namespace Foton3.DastawcyDanych
{
	/// <summary>
	/// This is the user-level settings file under the admin one. Its values override the admin
	/// defaults.
	/// </summary>
	public class adminDefaultSettinClassLevel2: defaultSetting
	{
		public adminDefaultSettinClassLevel2(string customFile):base(customFile)
		{
		}
		
		public string defaultLang {
			get {
				return Get("defaultLang","PL");
			}
			set {
				Set("defaultLang", value);
			}
		}
		
		/// <summary>
		/// Domyślny katalog zapisu. 
		/// </summary>
		/// <remarks>
		/// Pusty string lub null powoduje użycie <see cref="adminDefaultSettingClass.DataLocation"/>
		/// </remarks>
		public string DataLocation {
			get {
				string directory=Get("dataLocation","");
				// Returns null rather than an empty string, so the admin level falls back to its
				// own default.
				if (string.IsNullOrEmpty(directory)) {
					return null; //przejdzie automatycznie do poziomu wyżej
				} else {
					// Adds a trailing separator so callers can append file names straight away,
					// e.g. "D:\Data" gives "D:\Data\".
					if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString())) {
						directory+=Path.DirectorySeparatorChar.ToString();
					}
					return directory;
				}
			}
			set {
				// Null removes the entry, so that the default is used again, rather than storing
				// an empty value.
				if (value==null) {
					Delete("dataLocation");
				} else {
					Set("dataLocation", value);
				}
			}
		}
	}
	
	
	public class adminDefaultSettingClass: defaultSetting
	{
		/// <summary>
		/// Plik konfiguracyjny
		/// </summary>
		/// <param name="lokalizacja">lokalizacja pliku</param>
		public static new string adminSettingFileLocalisation(defaultSetting.Directory lokalizacja) {
			return fileLocalisation(lokalizacja);
		}

		/// <summary>
		/// Plik konfiguracyjny
		/// </summary>
		/// <param name="lokalizacja">lokalizacja pliku</param>
		public adminDefaultSettingClass(defaultSetting.Directory lokalizacja): base(lokalizacja) {
			// The user-level file sits in the default data folder. That folder depends on
			// publicDataUse, so the option has to be set before this runs.
			poziom2=new adminDefaultSettinClassLevel2(defaultDataLocation+"userMainConfig.xml");
		}
		
		adminDefaultSettinClassLevel2 poziom2;
		
		/// <summary>
		/// opcja globalna, trzeba ustawic recznie!!
		/// </summary>
		/// <value><c>true</c> - publiczny; <c>false</c> - per suer</value>
		public bool publicDataUse {
			get {
				return Get("publicDataUse",true);
			}
			set {
				Set("publicDataUse", value);
			}
		}
		
		/// <summary>
		/// Domyślny katalog z danymi, jeżeli admin nie ustawi reczne
		/// </summary>
		/// <value>ścieżka z katalogem</value>
		private string defaultDataLocation {
			get {
				string directory;
				if (publicDataUse) {
					directory = defaultSetting.GeneratePath(Directory.AllUser);
				} else {
					directory=defaultSetting.GeneratePath(Directory.CurrentUser);
				}
				if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString())) {
					directory+=Path.DirectorySeparatorChar.ToString();
				}
				return directory;
			}
		}

		/// <summary>
		/// Domyślny katalog zapisu. 
		/// </summary>
		/// <remarks>
		/// Ustawia wartość bezpośrednio w pliku poziom2, jak nie ma wartości to bierze domyślna ścieżkę
		/// </remarks>
		public string  DataLocation {
			// Uses the user override when one is set, otherwise the all-users or current-user
			// folder. The result always ends with a separator.
			get {
				string directory=poziom2.DataLocation;
				if (string.IsNullOrEmpty(directory)) {
					directory=defaultDataLocation;
				}
				if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString())) {
					directory+=Path.DirectorySeparatorChar.ToString();
				}
				return directory;
			}
			set {
				if (value==null) {
					poziom2.DataLocation=null;//przejdzie automatycznie do poziomu wyżej
				} else {
					poziom2.DataLocation=value;
				}
			}
		}

		/// <summary>
		/// Info czy domyślna lokalizacja jest używana, bo jeżeli nie to znaczy ze lokalizacja jest restęplowana przez ustawiony katalog
		/// </summary>
		public bool DataLocationIsDefault {
			get {
				return string.IsNullOrEmpty(poziom2.DataLocation);
			}
		}
		
		public string defaultLang {
			get {
				return poziom2.defaultLang;
			}
			set {
				poziom2.defaultLang=value;
			}
		}
		
		public override void Save()
		{
			// The user-level file is saved before the admin file. Dispose likewise releases the
			// user level first.
			poziom2?.Save();
			base.Save();
		}
		
		public override void Dispose()
		{
			poziom2?.Dispose();
			poziom2=null;
			base.Dispose();
		}
	}
}
