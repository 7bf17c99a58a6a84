/*
 * Manages the families of one project. Each family is a subfolder of ProjectDirPath named after
 * it, and the project folder also holds a family list file. Adding, renaming, deleting and
 * duplicating first change the folders, then mFamilyDataList, and then rewrite the list file
 * through ClsFamilyList. Failures return false, most of them after a message shown by
 * ClsAppMessage. TerminalConfig holds the selected family's settings, which are read from and
 * written to three config files in SelectedFamilyDirPath. ReadFamilyList must run before any
 * method that uses mFamilyDataList, because the field stays null until then.
 */
namespace SoltaRio.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SoltaRio.Resource;
    using SoltaRio.Util;

    public class ClsFamilyManager
    {
        /// <summary>
        /// These are the characters Windows does not allow in file names, plus a comma; it matters
        /// because family names become folder names under ProjectDirPath.
        /// </summary>
        public static string C_ESCAPE_STRING = "\\/:*?\"<>|,";

        /// <summary>
        /// Set only by ReadFamilyList. The add, rename, delete and duplicate methods change it, and
        /// CreateFamilyList writes it out as a whole.
        /// </summary>
        private List<ClsFamilyData> mFamilyDataList;

        public string ProjectDirPath { get; set; }

        /// <summary>
        /// Returns the last segment of the project path. A path ending in \PlantA gives PlantA, and
        /// a path ending in a separator gives an empty string.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if(string.IsNullOrEmpty(this.ProjectDirPath))
                {
                    return string.Empty;
                }
                return Path.GetFileName(this.ProjectDirPath);
            }
        }

        public List<ClsFamilyData> FamilyDataList
        {
            get
            {
                return mFamilyDataList;
            }
        }

        public ClsFamilyData SelectedFamily { get; set; }

        public ClsSettingData TerminalConfig { get; set; }

        public string FamilyFilePath
        {
            get
            {
                return Path.Combine(this.ProjectDirPath,
                                    ClsConfig.ClsFamilyFile.FileName);
            }
        }

        /// <summary>
        /// With no family selected this falls back to the project folder itself, so the three
        /// config paths below then point into the project folder.
        /// </summary>
        public string SelectedFamilyDirPath
        {
            get
            {
                if(this.SelectedFamily == null)
                {
                    return this.ProjectDirPath;
                }
                return Path.Combine(this.ProjectDirPath,
                                    this.SelectedFamily.Name);
            }
        }

        /// <summary>
        /// Resolves to the same project-level file as FamilyFilePath. CreateFamilyList writes
        /// through this property and ReadFamilyList reads through the other, so both use one file.
        /// </summary>
        public string SelectedFamilyFilePath
        {
            get
            {
                return Path.Combine(this.ProjectDirPath,
                                    ClsConfig.ClsFamilyFile.FileName);
            }
        }

        /// <summary>
        /// This path and the next two are built on SelectedFamilyDirPath, so changing
        /// SelectedFamily redirects every later ReadTerminalConfig_All and WriteTerminalConfig_All
        /// call.
        /// </summary>
        public string TerminalConfigPath
        {
            get
            {
                return Path.Combine(this.SelectedFamilyDirPath,
                                    ClsConfig.ClsTerminalConfigFile.C_FILE_NAME);
            }
        }

        public string NetworkConfigPath
        {
            get
            {
                return Path.Combine(this.SelectedFamilyDirPath,
                                    ClsConfig.ClsNetworkConfigFile.C_FILE_NAME);
            }
        }

        public string ContactOutputConfigPath
        {
            get
            {
                return Path.Combine(this.SelectedFamilyDirPath,
                                    ClsConfig.ClsContactOutputConfigFile.C_FILE_NAME);
            }
        }

        #region FamilyFile Methods
        /// <summary>
        /// A missing file gives an empty list rather than an error. Either way the list object is
        /// replaced, so ClsFamilyData references held from before no longer belong to it.
        /// </summary>
        public void ReadFamilyList()
        {
            string filePath = this.FamilyFilePath;
            if(!File.Exists(filePath))
            {
                mFamilyDataList = new List<ClsFamilyData>();
                return;
            }

            ClsFamilyList list = new ClsFamilyList();
            mFamilyDataList = list.Read(filePath);
        }
        #endregion

        #region Family Methods

        /// <summary>
        /// Creates the family folder, copies in the three initial config files (overwriting any
        /// already there), then adds the entry and rewrites the list file. Ids and names are not
        /// checked for duplicates here.
        /// </summary>
        public bool AddFamily(ClsFamilyData data)
        {
            string newFamilyDirPath = AddFamilyDir(data);

            if(string.IsNullOrEmpty(newFamilyDirPath))
            {
                return false;
            }

            bool result = false;

            try
            {
                // Each copy is wrapped in its own exception type and message id, so the outer
                // handler reports which of the three files failed.
                try
                {
                    string terminalConfigDestName = Path.Combine(newFamilyDirPath, ClsConfig.ClsTerminalConfigFile.C_FILE_NAME);
                    File.Copy(ClsConfig.ClsTerminalConfigFile.FilePathForInit,
                              terminalConfigDestName,
                              true);
                }
                catch(Exception ex)
                {
                    throw new Util.ClsException.ClsTerminalException(Resource.Application.ID020510, ex);
                }

                try
                {
                    string networkConfigDestName = Path.Combine(newFamilyDirPath, ClsConfig.ClsNetworkConfigFile.C_FILE_NAME);
                    File.Copy(ClsConfig.ClsNetworkConfigFile.FilePathForInit,
                              networkConfigDestName,
                              true);
                }
                catch(Exception ex)
                {
                    throw new Util.ClsException.ClsNetworkException(Resource.Application.ID020511, ex);
                }

                try
                {
                    string contactConfigDestName = Path.Combine(newFamilyDirPath, ClsConfig.ClsContactOutputConfigFile.C_FILE_NAME);
                    File.Copy(ClsConfig.ClsContactOutputConfigFile.FilePathForInit,
                              contactConfigDestName,
                              true);
                }
                catch(Exception ex)
                {
                    throw new Util.ClsException.ClsContactOutputException(Resource.Application.ID020512, ex);
                }

                result = true;
            }
            catch(Exception ex)
            {
                // Removes the half-built folder. Passing false keeps a failed deletion from
                // showing a second message on top of the one below.
                this.DeleteFamilyDir(data.Name, false);
                ClsAppMessage.ShowError(ex.Message, ex.InnerException);
                result = false;
            }

            if(result == false)
            {
                return false;
            }

            mFamilyDataList.Add(data);
            // If the list file cannot be written, entries with this Id are removed from memory
            // again, but the new folder and its copied files stay on disk.
            if(CreateFamilyList() == false)
            {
                mFamilyDataList.RemoveAll((x) => x.Id == data.Id);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the new folder path, or null after showing a message. An existing folder with
        /// the same name is reused without complaint, and AddFamily then overwrites its config
        /// files.
        /// </summary>
        private string AddFamilyDir(ClsFamilyData data)
        {
            if(string.IsNullOrEmpty(data.Name))
            {
                ClsAppMessage.ShowError(Application.ID020506);
                return null;
            }

            string newFamilyDirPath = null;
            try
            {
                newFamilyDirPath = Path.Combine(this.ProjectDirPath,
                                                          data.Name);

                if(Directory.Exists(newFamilyDirPath) == false)
                {
                    Directory.CreateDirectory(newFamilyDirPath);
                }
            }
            catch(Exception ex)
            {
                ClsAppMessage.ShowError(Application.ID020506, ex);
                newFamilyDirPath = null;
            }

            return newFamilyDirPath;
        }

        /// <summary>
        /// Renames the family folder first and the entry afterwards. Directory.Move throws, and a
        /// message is shown, when the source folder is missing or the target already exists. If
        /// writing the list file fails afterwards, the folder is already renamed and data.Name
        /// already changed.
        /// </summary>
        public bool UpdateFamily(ClsFamilyData data, string newFamilyName)
        {
            if(data == null ||
               string.IsNullOrEmpty(newFamilyName) ||
               string.IsNullOrEmpty(this.ProjectDirPath))
            {
                return false;
            }

            string sourceDir = Path.Combine(this.ProjectDirPath, data.Name);
            string destDir = Path.Combine(this.ProjectDirPath, newFamilyName);

            bool result = false;
            try
            {
                Directory.Move(sourceDir, destDir);
                result = true;
            }
            catch(Exception ex)
            {
                ClsAppMessage.ShowError(Application.ID020507, ex);
            }

            if(result == false)
            {
                return false;
            }

            data.Name = newFamilyName;
            result = this.CreateFamilyList();

            return result;
        }

        /// <summary>
        /// A null or nameless entry counts as success and nothing is touched. Otherwise the folder
        /// is deleted first, and only then is the entry removed and the list file rewritten.
        /// </summary>
        public bool DeleteFamily(ClsFamilyData data)
        {
            if(data == null || string.IsNullOrEmpty(data.Name))
            {
                return true;
            }

            if(DeleteFamilyDir(data.Name) == null)
            {
                return false;
            }

            this.mFamilyDataList.RemoveAll((fd) => fd.Id == data.Id);

            if(this.CreateFamilyList() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the deleted path on success, or null when an input is empty or the recursive
        /// delete throws. A folder that does not exist also returns its path, so callers treat it
        /// as deleted.
        /// </summary>
        private string DeleteFamilyDir(string delFolderName, bool showError = true)
        {
            if(string.IsNullOrEmpty(delFolderName) ||
               string.IsNullOrEmpty(this.ProjectDirPath))
            {
                return null;
            }

            string deleteDir = Path.Combine(this.ProjectDirPath, delFolderName);

            if(Directory.Exists(deleteDir))
            {
                try
                {
                    Directory.Delete(deleteDir, true);
                }
                catch(Exception ex)
                {
                    if(showError)
                    {
                        ClsAppMessage.ShowError(Application.ID020508, ex);
                    }
                    deleteDir = null;
                }
            }
            return deleteDir;
        }

        /// <summary>
        /// The checks short-circuit, so the folder copy runs only when srcName and data are
        /// present. The entry is added to the list only after the copy succeeds.
        /// </summary>
        public bool DuplicateFamily(string srcName, ClsFamilyData data)
        {
            bool result = false;
            if(string.IsNullOrEmpty(srcName) ||
               data == null ||
               string.IsNullOrEmpty(DuplicateFamilyDir(srcName, data)))
            {
                return result;
            }

            this.mFamilyDataList.Add(data);
            if(CreateFamilyList() == true)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns the destination path, or null when a name or the project path is empty or the
        /// copy throws. A copy that fails partway leaves the files copied so far in place.
        /// </summary>
        private string DuplicateFamilyDir(string srcName, ClsFamilyData data)
        {
            if(string.IsNullOrEmpty(this.ProjectDirPath) ||
               string.IsNullOrEmpty(srcName) ||
               string.IsNullOrEmpty(data.Name))
            {
                return null;
            }

            string destDir = null;
            try
            {
                string srcDir = Path.Combine(this.ProjectDirPath, srcName);
                destDir = Path.Combine(this.ProjectDirPath, data.Name);
                DirectoryCopy(srcDir, destDir);
            }
            catch(Exception ex)
            {
                ClsAppMessage.ShowError(Application.ID020509, ex);
                destDir = null;
            }

            return destDir;
        }

        /// <summary>
        /// Copies recursively: files at each level first, overwriting same-named files, then each
        /// subfolder. Empty arguments silently do nothing, while a missing source folder makes
        /// GetFiles throw.
        /// </summary>
        public static void DirectoryCopy(string srcPath, string destPath)
        {
            if(string.IsNullOrEmpty(srcPath) ||
               string.IsNullOrEmpty(destPath))
            {
                return;
            }

            DirectoryInfo srcDirectoryInfo = new DirectoryInfo(srcPath);
            DirectoryInfo destDirectoryInfo = new DirectoryInfo(destPath);

            if(destDirectoryInfo.Exists == false)
            {
                destDirectoryInfo.Create();
            }

            foreach(FileInfo fileInfo in srcDirectoryInfo.GetFiles())
            {
                fileInfo.CopyTo(Path.Combine(destDirectoryInfo.FullName, fileInfo.Name), true);
            }

            foreach(DirectoryInfo directoryInfo in srcDirectoryInfo.GetDirectories())
            {
                DirectoryCopy(directoryInfo.FullName,
                              Path.Combine(destDirectoryInfo.FullName, directoryInfo.Name));
            }
        }
        #endregion

        /// <summary>
        /// Writes the whole list, and ClsFamilyList.Write sorts mFamilyDataList by Id in place. A
        /// null list makes Write throw, which is shown here and returned as false.
        /// </summary>
        private bool CreateFamilyList()
        {
            bool result = false;
            try
            {
                ClsFamilyList list = new ClsFamilyList();
                list.Write(this.SelectedFamilyFilePath, this.mFamilyDataList);
                result = true;
            }
            catch(Exception ex)
            {
                ClsAppMessage.ShowError(Application.ID020505, ex);
                result = false;
            }
            return result;
        }

        public ClsFamilyData GetFamilyDataByName(string familyName)
        {
            // Matches names case-insensitively and returns the first hit, or null when none
            // matches.
            return (from fd in this.mFamilyDataList
                    where string.Compare(fd.Name, familyName, true) == 0
                    select fd).FirstOrDefault();
        }

        public ClsFamilyData GetFamilyDataById(int familyId)
        {
            return (from fd in this.mFamilyDataList
                    where fd.Id == familyId
                    select fd).FirstOrDefault();
        }

        /// <summary>
        /// Trims whitespace at both ends, then drops control characters anywhere. For example, "
        /// A\tB " becomes "A\tB" and then "AB". A null src throws.
        /// </summary>
        public string TrimedText(string src)
        {
            return new string((from c in src.Trim()
                               where !(char.IsControl(c))
                               select c).ToArray());
        }


        /// <summary>
        /// Reads the terminal, network and contact output files in that order, then builds the
        /// merged TerminalList. A failure rethrows as a type naming that file, keeping only the
        /// message, and the configs read before it stay loaded.
        /// </summary>
        public void ReadTerminalConfig_All()
        {
            if(TerminalConfig == null)
            {
                TerminalConfig = new ClsSettingData();
            }

            try
            {
                this.TerminalConfig.ReadTerminalConfig(TerminalConfigPath);
            }
            catch(Exception ex)
            {
                throw new Util.ClsException.ClsTerminalException(ex.Message);
            }

            try
            {
                this.TerminalConfig.ReadNetworkConfig(NetworkConfigPath);
            }
            catch(Exception ex)
            {
                throw new Util.ClsException.ClsNetworkException(ex.Message);
            }

            try
            {
                this.TerminalConfig.ReadContactOutputConfig(ContactOutputConfigPath);
            }
            catch(Exception ex)
            {
                throw new Util.ClsException.ClsContactOutputException(ex.Message);
            }

            this.TerminalConfig.ReadTerminalConfig_All();
        }

        /// <summary>
        /// Clears the contact output config for the given control type, then strips the output data
        /// from every terminal in the global ClsProgram.gFmlManager.TerminalConfig.
        /// </summary>
        public void clearContactOutputConfig(ControlTypeEnum ct)
        {
            if(TerminalConfig == null)
            {
                TerminalConfig = new ClsSettingData();
            }

            this.TerminalConfig.clearContactOutputConfig(ct);

            this.TerminalConfig.clearTerminalListContactOutput();
        }

        /// <summary>
        /// First rebuilds the terminal and network configs from TerminalList, saving the old ones,
        /// then writes the two files. Contact output is written separately by
        /// WriteContactOutputConfig.
        /// </summary>
        public void WriteTerminalConfig_All()
        {
            this.TerminalConfig.WriteTerminalConfig_All();

            try
            {
                this.TerminalConfig.WriteTerminalConfig(TerminalConfigPath);
            }
            catch(Exception ex)
            {
                // Restores the saved lists so the in-memory configs match the state before this
                // call. A terminal file that was already written keeps its new content on disk.
                this.TerminalConfig.RecoveryTerminalConfig_All();
                throw new Util.ClsException.ClsTerminalException(ex.Message);
            }

            try
            {
                this.TerminalConfig.WriteNetworkConfig(NetworkConfigPath);
            }
            catch(Exception ex)
            {
                this.TerminalConfig.RecoveryTerminalConfig_All();
                throw new Util.ClsException.ClsNetworkException(ex.Message);
            }
        }

        /// <summary>
        /// Writes only the contact output file. There is no snapshot or restore for this config.
        /// </summary>
        public void WriteContactOutputConfig()
        {
            try
            {
                this.TerminalConfig.WriteContactOutputConfig(this.ContactOutputConfigPath);
            }
            catch(Exception ex)
            {
                throw new Util.ClsException.ClsContactOutputException(ex.Message);
            }
        }
    }
}
