/*
 * Builds lists of file-system paths under a given directory. FindFile covers one level and mixes
 * subdirectory paths with the root's own files. FindAllFiles returns only files, taken from every
 * nested level. Both read the disk afresh on each call and keep no state.
 */
using System.Collections.Generic;
using System.IO;


namespace ManagerCenter.HttpServer
{
    public class FileSv
    {  
        /// <summary>
        /// The list holds the path of each direct subdirectory of sSourcePath plus the files
        /// directly in it, each file listed once. Paths are joined with Path.Combine.
        /// </summary>
        public static List<string> FindFile(string sSourcePath)
        {
            List<string> list = new List<string>();
            System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(sSourcePath);
            DirectoryInfo[] dirs = root.GetDirectories();

            if(dirs.Length == 0 )
            {
                foreach(System.IO.FileInfo fi in root.GetFiles("*.*",SearchOption.TopDirectoryOnly))
                {
                    list.Add(Path.Combine(root.ToString(), fi.Name));
                }
            }

            // counti makes the root's files get added right after the first subdirectory path.
            // Example: subdirectories A and B plus file x give [root/A, root/x, root/B]. With no
            // subdirectories, the branch above adds the files instead.
            var counti = 1;
            foreach (DirectoryInfo di in dirs)
            {

                FindFile(Path.Combine(root.ToString(), di.Name));
                list.Add(Path.Combine(root.ToString(), di.Name));
                if ( counti == 1)
                {
                    foreach (System.IO.FileInfo fi in root.GetFiles("*.*", SearchOption.TopDirectoryOnly))
                    {
                        list.Add(Path.Combine(root.ToString(), fi.Name));

                    }

                    counti++;
                }
            }
            return list;
        }  
        /// <summary>
        /// The root's own files come first as full paths. Then, for each direct subdirectory, come
        /// all files at any depth below it, so no directory paths appear in the result.
        /// </summary>
        public List<string> FindAllFiles(string sSourcePath)  
        {
            List<string> list = new List<string>();
            System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(sSourcePath);
            System.IO.FileInfo[] files;
            files = root.GetFiles("*.*", SearchOption.TopDirectoryOnly);
            foreach (System.IO.FileInfo fi in files) list.Add(fi.FullName);

            DirectoryInfo[] dirs = root.GetDirectories();
            foreach (DirectoryInfo di in dirs)
            {
                System.IO.FileInfo[] subfiles = di.GetFiles("*.*", SearchOption.AllDirectories);
                foreach (System.IO.FileInfo fi in subfiles) list.Add(fi.FullName);
            }

            return list;
        }  
    }
}
