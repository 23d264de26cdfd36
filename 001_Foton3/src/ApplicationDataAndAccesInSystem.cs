/*
 * Sets up per-machine and per-user data locations for the application and opens new public ones to
 * all local users. The two property getters resolve the folder one level above the WinForms common
 * or local-user application data path. The Create methods append names to those results and copy a
 * default file there only when the target is missing. New public folders and copied files get an
 * allow rule giving the world SID full control; the settings classes call the same method on files
 * they create. CopyFolderRecursively mirrors a folder tree, and
 * CanUseThisDirectoryToSaveUserProjectFile screens a save location picked by the user.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;

    class ApplicationDataAndAccesInSystem
    {
        /// <summary>
        /// Adds an allow rule giving the world SID full control to an existing file, with no
        /// inheritance flags. A missing file or a Windows major version below 6 returns with no
        /// change. Every exception, whether from reading or writing the ACL, is logged and
        /// swallowed, so callers never see a failure.
        /// </summary>
        internal static void SetFileAttributes(string plik)
        {
            try
            {
                if (!File.Exists(plik))
                {
                    return;
                }
                if (Environment.OSVersion.Version.Major < 6)
                {
                    //WinXP nie raguje
                    return;
                }
                FileSecurity fileAccess = null;
                AuthorizationRuleCollection compRule = null;
                SecurityIdentifier identif = null;
                try
                {
                    // Reading the ACL has its own try so a failure here logs only the message and
                    // stops before any change is attempted.
                    fileAccess = File.GetAccessControl(plik);
                    if (fileAccess == null)
                    {
                        return;
                    }
                    compRule = fileAccess.GetAccessRules(true, true, typeof(SecurityIdentifier));
                    identif = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message);
                    return;
                }

                // If the existing access rules could not be read, the rule below is not added.
                if (compRule == null)
                {
                    return;
                }

                fileAccess.AddAccessRule(new FileSystemAccessRule(identif, FileSystemRights.FullControl, AccessControlType.Allow));

                File.SetAccessControl(plik, fileAccess);
            }
            catch (Exception er)
            {
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + er.Message);
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + er.StackTrace);
            }
        }


        internal static void SetDirectoryAttributes(string directory)
        {
            try
            {
                if (!Directory.Exists(directory))
                {
                    return;
                }
                if (Environment.OSVersion.Version.Major < 6)
                {
                    //WinXP nie raguje
                    return;
                }
                DirectorySecurity fileAccess = Directory.GetAccessControl(directory);
                SecurityIdentifier identif = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                // ObjectInherit plus ContainerInherit with PropagationFlags.None applies the rule
                // to the folder and lets files and subfolders created inside it later inherit it.
                fileAccess.AddAccessRule(new FileSystemAccessRule(identif, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));

                Directory.SetAccessControl(directory, fileAccess);
            }
            catch (Exception er)
            {
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + er.Message);
                Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + er.StackTrace);
            }
        }

    #region Jeżeli public to dane dla wszystkich użytkowników komputera.

    #region Co i gdzie?

    /// <summary>
    /// Parent of Application.CommonAppDataPath. In WinForms that path ends in a version folder, so
    /// this result stays the same across application versions.
    /// </summary>
    internal static string CurrentPublicDataDirectory //of application
        {
            get
            {
                string cat = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
                // Guarantees a trailing backslash so callers can append a name directly; for
                // example, base "...\Product\" plus "Data" gives "...\Product\Data".
                if (!cat.EndsWith(@"\"))
                {
                cat += @"\";
                }
                return cat;
            }
        }

        /// <summary>
        /// Returns the full path of the subfolder under the public data folder, whether it was just
        /// created or already existed; no access rule is set on a new folder here.
        /// </summary>
        internal static string CreatePublicDirectory(string DirectoryName)
        {
            if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
            {
                Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
                return CurrentPublicDataDirectory + DirectoryName;
            }
            else
            {
                return CurrentPublicDataDirectory + DirectoryName;
            }
        }

    /// <summary>
    /// https://learn.microsoft.com/en-us/dotnet/standard/io/how-to-copy-directories
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        // Create the destination directory if it does not exist
        if (!Directory.Exists(destFolder))
        {
            Directory.CreateDirectory(destFolder);
        }

        // Copy all files from the source directory to the destination directory
        foreach (string file in Directory.GetFiles(sourceFolder))
        {
            string fileName = Path.GetFileName(file);
            string destFile = Path.Combine(destFolder, fileName);
            // File.Copy is called without overwrite, so a file of the same name already in the
            // destination throws; nothing here catches it, and copying stops partway.
            File.Copy(file, destFile);
        }

        // Recursively copy subdirectories
        foreach (string subDirectory in Directory.GetDirectories(sourceFolder))
        {
            string subDirectoryName = Path.GetFileName(subDirectory);
            string destSubDirectory = Path.Combine(destFolder, subDirectoryName);
            CopyFolderRecursively(subDirectory, destSubDirectory);
        }
    }

        /// <summary>
        /// Plik do zapisania i odczytania danych programu i użytkownika w ProgramData\NazwaFirmy\...\plik
        /// </summary>
        /// <param name="sourceFile">plik z wersji domyślnej</param>
        /// <param name="destinationFile">Docelowo tam znajdzie się plik</param>
        internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
        {
            // Copies the default only when the target is missing and the source exists, so an
            // edited target is never overwritten. destinationFile is relative to the public data
            // folder and may contain subfolders; the return value is that folder, not the file
            // path.
            string cat = CurrentPublicDataDirectory;
            if (!File.Exists(cat + destinationFile) && File.Exists(sourceFile))
            {
                if (!Directory.Exists(Path.GetDirectoryName(cat + destinationFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cat + destinationFile));
                    SetDirectoryAttributes(Path.GetDirectoryName(cat + destinationFile));
                }
                File.Copy(sourceFile, cat + destinationFile);
                SetFileAttributes(cat + destinationFile);
            }
            return cat;
        }
    #endregion
    #endregion

    #region Jeżeli customLocalisation == true to dane dla konkretnego użytkownika.
    #region Co i gdzie?

    internal static string CurrentUserDataDirectory
    {
        get
        {
            string cat = Path.GetFullPath(Application.LocalUserAppDataPath + @"\..\");
            if (!cat.EndsWith(@"\"))
            {
                cat += @"\";
            }
            return cat;
        }
    }

        /// <summary>
        /// Per-user counterpart of CreatePublicDataFile, except that the parent folder of
        /// destinationFile is not created, so it must already exist or File.Copy throws to the
        /// caller.
        /// </summary>
        internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
        {
            string cat = CurrentUserDataDirectory;
            if (!File.Exists(cat + destinationFile) && File.Exists(sourceFile))
            {
                File.Copy(sourceFile, cat + destinationFile);
                SetFileAttributes(cat + destinationFile);
            }
            return cat;
        }
    #endregion
    #endregion

    /// <summary>
    /// user nie ma uprawnień do zapisu w ProgramData, 
    /// Inne ścieżki mogą być problemem. Pozwalam tylko na to co user wybierze w oknie save as - podawane ręcznie do tej metody.
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
        {
            // Rejects null or empty input and any path that begins with the Program Files or
            // system folder text, e.g. "C:\Program Files\App\x" gives false. Every other path
            // returns true, because the check is a plain string prefix.
            if (string.IsNullOrEmpty(userDirectory))
            {
                return false;
            }
            string cat = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (userDirectory.StartsWith(cat))
            {
                return false;
            }
            cat = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (userDirectory.StartsWith(cat))
            {
                return false;
            }
            return true;
        }
    }
