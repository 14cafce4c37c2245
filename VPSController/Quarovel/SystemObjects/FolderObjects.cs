using System;
using System.Collections.Generic;
using System.IO;

namespace Quarovel.SystemObjects
{
    class Folder
    {
         private string _FolderPath;
         public Folder()
         {

         }

         public Folder(string FolderPath)
         {
             _FolderPath = FolderPath;
         }

         public void move(string destination)
         {
             //检测原始路径是否为空
             if(String.IsNullOrEmpty(_FolderPath)) throw new Exception("Folder path is empty.");

             // Directory.Move cannot cross volumes, so the same root is moved in place and a
             // different root is copied and then deleted.
             if(Directory.GetDirectoryRoot(_FolderPath).Equals(Directory.GetDirectoryRoot(destination)))
                 moveToSameVolume(destination);
             else
                 moveToDiffVolume(destination);
         }

         public void moveToSameVolume(string destination)
         {
             try
             {
                 Directory.Move(_FolderPath, destination);
             }
             catch (System.ArgumentNullException Ex)
             {
                throw new ArgumentNullException("Path is a null reference");
             }
             catch (System.Security.SecurityException Ex)
             {
                throw new System.Security.SecurityException("The caller does not have the required permission.");
             }
             catch (System.ArgumentException Ex)
             {
                throw new System.ArgumentException("Path is an empty string,contains only white spaces,or contains invalid characters.");
             }
             catch (System.IO.IOException Ex)
             {
                 throw new System.IO.IOException("An attempt was made to move a directory to a different volume, or destDirName already exists.");
             }
         }

         public void moveToDiffVolume(string destination)
         {
             //检测原始路径是否为空
             if (String.IsNullOrEmpty(_FolderPath)) throw new Exception("Source Folder Path is empty.");

             try
             {
                 // The copy overwrites existing files and includes subfolders. If it throws, the
                 // delete below never runs and the source stays intact.
                 copy(destination, _FolderPath, true, true);
             }
             catch (Exception Ex)
             {
                 throw new Exception("Sorry: move to different volume fail." + Ex.ToString());
             }

             try
             {
                 // This runs only after the whole copy succeeded. If it fails, the destination
                 // already holds a full copy.
                 Directory.Delete(_FolderPath, true);
             }
             catch (Exception Ex)
             {
                 throw new Exception("Sorry: move to different volume fail." + Ex.ToString());
             }
         }

         public void copy(string destination)
         {
             // By default, existing destination files are kept and subfolders are included.
             copy(destination, _FolderPath, false, true);
         }

         public void copy(string destination, bool overwrite)
         {
             copy(destination, _FolderPath, overwrite, true);
         }

         /// <summary>
         /// The source path is a parameter so that recursion can walk subfolders without changing
         /// _FolderPath.
         /// </summary>
         public void copy(string destination, string _SourcPath, bool overwrite, bool copySubFolder)
         {
             //Verifies Folder

             if (String.IsNullOrEmpty(_SourcPath)) throw new ArgumentException("folder path is not exist."); 

             DirectoryInfo dir = new DirectoryInfo(_SourcPath);
             if (!dir.Exists) throw new DirectoryNotFoundException("Source Directory does not exist, or could not be found."+_FolderPath);
             // Each level creates its own destination folder if it is absent, so the target tree
             // need not exist beforehand.
             if (!Directory.Exists(destination))Directory.CreateDirectory(destination);


             FileInfo[] files = dir.GetFiles();
             foreach (FileInfo srcFile in files)
             {
                 string destFile = Path.Combine(destination,srcFile.Name);
                 // With overwrite false, an existing destination file is skipped silently rather
                 // than raising an error.
                 if (File.Exists(destFile))
                 {
                     if (overwrite) srcFile.CopyTo(destFile, true);
                                        
                 }
                 else
                 {
                     srcFile.CopyTo(destFile, overwrite);
                 }
             }

             if (copySubFolder)
             {
                 // get all the subdirectories in this folder
                 DirectoryInfo[] subDirs = dir.GetDirectories();
                 foreach (DirectoryInfo srcSubDir in subDirs)
                 {
                     // copy the subfolder
                     string destSubDir = Path.Combine(destination, srcSubDir.Name);
                     // The recursion keeps the same overwrite flag and the same subfolder flag at
                     // every depth.
                     this.copy(destSubDir, Path.Combine(_SourcPath, srcSubDir.Name), overwrite, copySubFolder);
                 }
             }
         }
    }
}
