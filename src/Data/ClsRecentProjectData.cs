/*
 * Holds one recently used project folder path and derives its folder name and absolute path from
 * it; each property returns an empty string when the path call throws.
 */
namespace SoltaRio.Data
{
    using System;
    using System.IO;

    public class ClsRecentProjectData
    {
        public string ProjectDirPath { get; set; }

        public string ProjectName
        {
            get
            {
                string projectName = string.Empty;

                try
                {
                    projectName = Path.GetFileName(ProjectDirPath);
                }
                catch(Exception)
                {
                    projectName = string.Empty;
                }

                return projectName;
            }
        }

        public string ProjectDirFullPath
        {
            get
            {
                string projectDirFullPath = string.Empty;

                try
                {
                    // A relative path resolves against the process's current directory. A null or
                    // malformed path makes GetFullPath throw, which gives an empty string.
                    projectDirFullPath = Path.GetFullPath(ProjectDirPath);
                }
                catch(Exception)
                {
                    projectDirFullPath = string.Empty;
                }

                return projectDirFullPath;
            }
        }
    }
}
