/*
 * Resolves machine-wide and per-user data folders one level above the WinForms application data
 * paths, seeds them with files copied from a source path, and widens NTFS permissions on what it
 * creates. CreatePublicDataFile and CreateCurrentUserDataFile build target paths by appending a
 * relative name to CurrentPublicDataDirectory or CurrentUserDataDirectory, which both end in a
 * backslash so that appending works. For items they create, they then call SetFileAttributes or
 * SetDirectoryAttributes. The two permission methods log failures through Logger and do not throw,
 * while the copy helpers let IO exceptions reach the caller.
 */
using System.IO;
using System.Security.AccessControl;
using System;
using System.Windows.Forms;

internal class ApplicationDataAndAccesInSystem
{
	/// <summary>
	/// For each access rule the file inherits, whether it allows or denies, this adds an explicit
	/// Allow FullControl rule for the same account, then writes the descriptor back.
	/// </summary>
	internal static void SetFileAttributes(string plik)
	{
		try
		{
			if (!File.Exists(plik)) return ;
            Version wersja = System.Environment.OSVersion.Version;
            // Returns without changes on Windows versions with major number below 6, that is,
            // before Windows Vista.
            if (wersja.Major < 6) return ;
			FileSecurity fileSecurity = null;
			AuthorizationRuleCollection acl = null;
            try
            {
                fileSecurity = File.GetAccessControl(plik);
                if (fileSecurity == null) return;
                // Reads only inherited rules (includeExplicit false, includeInherited true), with
                // identities translated to NTAccount names, because those names are passed back as
                // strings when the new rules are built.
                acl = fileSecurity.GetAccessRules(false, true, typeof(System.Security.Principal.NTAccount));
            }
            catch (Exception ex)
            {
				// A failure to read the descriptor is logged by message only and ends the call;
				// errors after this point reach the outer handler, which also logs the stack
				// trace.
				Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message, false);
		        return;
            }
            if (acl == null) return;
            foreach (AuthorizationRule rule in acl)
			{
				string identity = rule.IdentityReference.Value;
				fileSecurity.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, AccessControlType.Allow));
			}
			File.SetAccessControl(plik, fileSecurity);

		}
		catch (Exception ex)
		{
			Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message, false);
			Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + ex.StackTrace, false);
		}
	}
	/// <summary>
	/// Applies the same widening as SetFileAttributes to a directory, but every failure, including
	/// reading the descriptor, goes to the single handler that logs both message and stack trace.
	/// </summary>
	internal static void SetDirectoryAttributes(string directory)
	{
		try
		{
			if (!Directory.Exists(directory)) return ;
			Version wersja = System.Environment.OSVersion.Version;
			if (wersja.Major < 6) return ;
			DirectorySecurity directorySecurity = Directory.GetAccessControl(directory);
			AuthorizationRuleCollection acl = directorySecurity.GetAccessRules(false, true, typeof(System.Security.Principal.NTAccount));
			foreach (AuthorizationRule accessRule in acl)
			{
				string useraccount = accessRule.IdentityReference.Value;
				// This constructor sets no inheritance flags, so the added rule covers the
				// directory itself and is not passed on to files or subfolders created in it
				// later.
				directorySecurity.AddAccessRule(new FileSystemAccessRule(useraccount, FileSystemRights.FullControl, AccessControlType.Allow));
			}
			Directory.SetAccessControl(directory, directorySecurity);
		  
		}
		catch (Exception ex)
		{
			Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + ex.Message, false);
			Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + ex.StackTrace, false);
		}
	}
	/// <summary>
	/// Parent of Application.CommonAppDataPath with a trailing backslash, recomputed on every read;
	/// for example, C:\ProgramData\A\B\V resolves through \..\ to C:\ProgramData\A\B\.
	/// </summary>
	internal static string CurrentPublicDataDirectory
	{
		get {
			var s = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
			if(!s.EndsWith("\\")) s += "\\";
			return s;
        }
	}
    /// <summary>
    /// Ensures the named folder exists under CurrentPublicDataDirectory and returns its full path
    /// either way; Directory.CreateDirectory also creates any missing intermediate folders in
    /// DirectoryName, and no permissions are changed here.
    /// </summary>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
		string s;
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            s = CurrentPublicDataDirectory + DirectoryName;
		}
        else
        {
            s = CurrentPublicDataDirectory + DirectoryName;
            
        }
		return s;
    }
    /// <summary>
    /// Copies every file first, then recurses into each subfolder, creating destination folders as
    /// it goes, so empty subfolders are recreated too.
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);

        // kopiowanie plików
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string fileName = Path.GetFileName(file);
            string destFile = Path.Combine(destFolder, fileName);
            // Overwrite is not requested, so an existing target file makes File.Copy throw and
            // stops the copy partway through.
            File.Copy(file, destFile);
        }

        // rekurencyjne kopiowanie podfolderów
        string[] subDirs = Directory.GetDirectories(sourceFolder);
        foreach (string subDir in subDirs)
        {
            string dirName = Path.GetFileName(subDir);
            string destSubDir = Path.Combine(destFolder, dirName);
            CopyFolderRecursively(subDir, destSubDir);
        }
    }

	/// <summary>
	/// Copies sourceFile to destinationFile, a path relative to the public data folder, only when
	/// the target is absent and the source exists; an existing target is never overwritten and a
	/// missing source does nothing. It returns the public folder, not the file path.
	/// </summary>
	internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
	{
		var CurrentPublicDataDir = CurrentPublicDataDirectory;

        if (!File.Exists(CurrentPublicDataDir + destinationFile))
        {
            if (File.Exists(sourceFile))
			{
				// Permissions are widened on the parent folder only when this call created it.
				if (!Directory.Exists(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile)))
                {
					Directory.CreateDirectory(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile));
                    SetDirectoryAttributes(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile));
                }
                File.Copy(sourceFile, CurrentPublicDataDir + destinationFile);
                SetFileAttributes(CurrentPublicDataDir + destinationFile);
            }
			
        }
		return CurrentPublicDataDir;
    }
    /// <summary>
    /// Same as CurrentPublicDataDirectory, but based on Application.LocalUserAppDataPath.
    /// </summary>
    internal static string CurrentUserDataDirectory
    {
        get {
            var s = Path.GetFullPath(Application.LocalUserAppDataPath + "\\..\\");
            if (!s.EndsWith("\\")) s += "\\";
            return s;
        }
    }
    /// <summary>
    /// Uses the same copy rule as CreatePublicDataFile for the per-user folder, except that no
    /// parent folder is created, so a destination inside a missing subfolder makes File.Copy throw
    /// to the caller.
    /// </summary>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        var CurrentUserDataDir = CurrentUserDataDirectory;

        if (!File.Exists(CurrentUserDataDir + destinationFile))
        {
            if (File.Exists(sourceFile))
            {
                File.Copy(sourceFile, CurrentUserDataDir + destinationFile);
                SetFileAttributes(CurrentUserDataDir + destinationFile);
            }
        }
        return CurrentUserDataDir;
    }

	/// <summary>
	/// Returns false for null or empty input and for paths starting with the Program Files or
	/// System folder path returned by Environment.GetFolderPath, and true otherwise; if Program
	/// Files is C:\Program Files, then C:\Program Files\X\p gives false while D:\Work gives true.
	/// </summary>
	internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
	{
		// Zapewnia, ze  userDirectory jest w pod katalogu z dozwolonymi prawami

		if (string.IsNullOrEmpty(userDirectory)) return false;
        // Sprawdz Poczatek
        //	* zabronione miejsca :

		string DirCantBe = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles); // Program files
        if (userDirectory.StartsWith(DirCantBe)) return false;

		DirCantBe = System.Environment.GetFolderPath(Environment.SpecialFolder.System); // SystemRoot
		if (userDirectory.StartsWith(DirCantBe)) return false;
		return true;
    }

}
