/*
 * Resolves file and folder paths under the user's roaming and local application-data folders,
 * creates missing folders along the way, and handles an existing target file by deleting it or
 * choosing a numbered free name, as FileExistsAction directs. The product and sub-product folder
 * names come from ConfigAppDomain, which reads values stored on the current AppDomain and falls
 * back to resource strings. InitAppDomain must therefore run before path resolution for the
 * configured names to take effect; otherwise the resource defaults are used. The XML helpers
 * resolve a path this way and hand it to Serializer. ConfigAppDomain also keeps other per-domain
 * string settings, and the library-path methods edit the host's library-path dictionary through
 * UIControlledApplication.
 */
using Ac.ProgressBar;
using TormeTo.Utilities.SerializationUtils;
using TormeTo.Utilities.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;

namespace TormeTo.Utilities.AppDomainUtils
{
    /// <summary>
    /// All members are static and the class has no fields, so every call recomputes its paths from
    /// the environment and the AppDomain settings at that moment.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Tells the resolving methods what to do when the target file already exists. Not every
        /// method handles every value; an unhandled value returns the existing path unchanged.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// The existing file's path is returned untouched, so the caller reads or overwrites
            /// that file.
            /// </summary>
            None,
            /// <summary>
            /// The existing file is deleted through InputOutputUtilities and the same path is
            /// returned.
            /// </summary>
            Delete,
            /// <summary>
            /// File.Delete is tried first; only if it throws is the first free numbered name
            /// searched for.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// The existing file is kept and the first free numbered name is returned: if data.xml
            /// is taken the result is data1.xml, or data2.xml if data1.xml is also taken.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// Bool shorthand: true maps to Delete and false to None, so no indexed name can be
        /// produced through this overload.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
           return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same true/false mapping as GetFileName, but the path lies directly under the product
        /// folder, without the sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
           return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Builds the product and sub-product path under the roaming ApplicationData folder without
        /// creating it. Each name is read from AppDomain data, with the resource string as
        /// fallback.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productC74 = Resources.ApplicationData_ProductC74;
            string subProductC74 = Resources.ApplicationData_SubProductC74;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
            string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductC74", subProductC74);
            // A value stored under this second key replaces the sub-product name. When it is
            // unset, GetValue returns the value just read, so the name stays unchanged.
            subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductC74_HACK", subProduct);
            string newFolder = Path.Combine(product, subProduct);
            newFolder = Path.Combine(specialFolder, newFolder);
            return newFolder;
        }

        /// <summary>
        /// Appends folderName to the tool folder from the parameterless overload and, since
        /// createIfNotExist defaults to true, creates that folder unless told not to.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist=true)
        {
            var folderPath = GetApplicationDataAndToolFolder();
            folderPath = Path.Combine(folderPath, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folderPath))
            {
                InputOutputUtilities.CreateDirectory(folderPath);
            }

            return folderPath;
        }

        /// <summary>
        /// Unlike the parameterless overload, toolName takes the place of the sub-product and the
        /// sub-product keys are not read; folder creation is off by default.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist=false)
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productC74 = Resources.ApplicationData_ProductC74;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
            string newFolder = Path.Combine(product, toolName);
            newFolder = Path.Combine(specialFolder, newFolder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(newFolder))
            {
                InputOutputUtilities.CreateDirectory(newFolder);
            }
            return newFolder;
        }

        /// <summary>
        /// Joins the two names directly under the roaming folder, with no AppDomain lookup and no
        /// folder creation.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(specialFolder, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns the product folder alone, one level above the tool folder, without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productC74 = Resources.ApplicationData_ProductC74;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
            return Path.Combine(specialFolder, product);
        }

        /// <summary>
        /// Main resolver for the tool folder. FileName is passed through
        /// StringUtils.PrepareFileName first. If the prepared name still holds a subfolder, it is
        /// created too: with product P, sub-product S and FileName a\b.xml, the result is the
        /// roaming folder plus P\S\a\b.xml, and P, S and a are created if missing. The
        /// existing-file action is then applied to that path.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productC74 = Resources.ApplicationData_ProductC74;
            string subProductC74 = Resources.ApplicationData_SubProductC74;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
            string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductC74", subProductC74);

            subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductC74_HACK", subProduct);

            string newFolder = Path.Combine(product, subProduct);
            string combine = Path.Combine(newFolder, FileName);

          

            // Splitting the combined path again moves any folder part of FileName into newFolder,
            // so the creation loop below covers that part as well.
            string FileNameRef = Path.GetFileName(combine);
            newFolder = Path.GetDirectoryName(combine);
            string finalFolderPath = Path.Combine(specialFolder, newFolder);
            string filePath;

            // Folders are created one level at a time from the roaming root. The split is on
            // backslash, so a product or sub-product setting may itself span several levels.
            if (!Directory.Exists(finalFolderPath))
            {
                string[] folders = newFolder.Split('\\');
                string path = specialFolder; 
                foreach (var folder in folders)
                {
                    path = Path.Combine(path, folder);


                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            filePath = finalFolderPath + "\\" + FileNameRef;

            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        // Deletion is tried first. If it fails, for example because another
                        // process holds the file open, the exception is caught and a numbered name
                        // is chosen instead.
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            // The loop has no upper bound. It counts from 1 and stops at the first
                            // name not on disk. Each candidate is built from the prepared name's
                            // base and extension inside finalFolderPath, so any subfolder of
                            // FileName is kept.
                            for (int i = 1; ; i++)
                            {
                                string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                filePath = Path.Combine(finalFolderPath, numberedFileName);

                                if (!File.Exists(filePath))
                                {
                                    break;
                                }
                            }
                               
                        }
                        break;
                    case FileExistsAction.AddIndex:

                        // The existing file is kept: if report.xml and report1.xml are both taken,
                        // the result is report2.xml.
                        for (int i = 1; ; i++)
                        {
                            string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                            filePath = Path.Combine(finalFolderPath, numberedFileName);

                            if (!File.Exists(filePath))
                            {
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return filePath;
        }

        /// <summary>
        /// Resolves FileName under the local (non-roaming) application-data folder plus Folder,
        /// creating each level of Folder. No product settings and no PrepareFileName are applied,
        /// and only Delete is acted on; every other action returns the existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder,string FileName, FileExistsAction fileExistsAction)
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
           
            string finalFolderPath = Path.Combine(specialFolder, Folder);
            string filePath;

            if (!Directory.Exists(finalFolderPath))
            {
                // Folder is split on backslashes to create it level by level, so its levels must
                // be separated by backslashes for this loop.
                string[] folders = Folder.Split('\\');
                string path = specialFolder;
                for (int i = 0; i <= folders.Length - 1; i++)
                {
                    path = path + "\\" + folders[i];


                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            filePath = Path.Combine(finalFolderPath, FileName);

      
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                  
                    default:
                        break;
                }
            }

            return filePath;
        }

        /// <summary>
        /// Resolves FileName inside Folder, which is used as given rather than under application
        /// data. When Folder itself is missing, it is created, and the loop then creates the folder
        /// part of FileName beneath it by splitting FileName and stopping before the last segment.
        /// For example, with Folder C:\x missing and FileName a\b.txt, both C:\x and C:\x\a are
        /// created.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string filePath;

            if (!Directory.Exists(Folder))
            {
                string[] folders = FileName.Split('\\');
                string path = Folder;
                Directory.CreateDirectory(path);
                for (int i = 0; i < folders.Length - 1; i++)
                {
                    path = path + "\\" + folders[i];


                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            filePath = Folder + "\\" + FileName;

            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            for (int i = 1; ; i++)
                            {
                                string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                // Numbered candidates keep FileName's own subfolder: FileName
                                // a\b.txt gives Folder\a\b1.txt. A FileName without a folder part
                                // yields an empty directory name, which Path.Combine skips.
                                filePath = Path.Combine(Folder, Path.GetDirectoryName(FileName), numberedFileName);

                                if (!File.Exists(filePath))
                                {
                                    break;
                                }
                            }
                               
                        }
                        break;
                    case FileExistsAction.AddIndex:

                        for (int i = 1; ; i++)
                        {
                            string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                            filePath = Path.Combine(Folder, Path.GetDirectoryName(FileName), numberedFileName);

                            if (!File.Exists(filePath))
                            {
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return filePath;
        }
        /// <summary>
        /// Returns the configured product folder name, or the resource value when none is stored.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productC74 = Resources.ApplicationData_ProductC74;
            return ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
        }

        /// <summary>
        /// When Folder\FolderName is missing, it is created level by level, and the combined path
        /// is returned. FolderName is split on backslashes, so it can name several nested levels.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string newFolder = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(newFolder))
            {
                string[] folders = FolderName.Split('\\');
                string path = Folder; 
                foreach (var folder in folders)
                {
                    path = path + "\\" + folder;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            return newFolder;
        }

        /// <summary>
        /// Resolves FileName directly under the product folder, skipping the sub-product level, and
        /// does not pass FileName through PrepareFileName. The product folder is created level by
        /// level when missing, because the product name may itself contain backslashes.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productC74 = Resources.ApplicationData_ProductC74;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC74", productC74);
            string newFolder = Path.Combine(specialFolder, product);
            string filePath;

            if (!Directory.Exists(newFolder))
            {
                string[] folders = product.Split('\\');
                string path = specialFolder;
                foreach (var folder in folders)
                {
                    path = path + "\\" + folder;
                   

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            filePath = newFolder + "\\" + FileName;

            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            for (int i = 1; ; i++)
                            {
                                string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                // As in GetFullPath, the numbered file stays in FileName's own
                                // subfolder under the product folder.
                                filePath = Path.Combine(newFolder, Path.GetDirectoryName(FileName), numberedFileName);

                                if (!File.Exists(filePath))
                                {
                                    break;
                                }
                            }
                               
                        }
                        break;
                    case FileExistsAction.AddIndex:

                        for (int i = 1; ; i++)
                        {
                            string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                            filePath = Path.Combine(newFolder, Path.GetDirectoryName(FileName), numberedFileName);

                            if (!File.Exists(filePath))
                            {
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return filePath;
        }

        /// <summary>
        /// The tool-folder path is resolved with Delete, so any earlier file of that name is
        /// removed before Serializer writes the new one.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string sFilePath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, sFilePath);
        }

        /// <summary>
        /// Like the overload above, but the caller names the product and sub-product folders
        /// instead of the AppDomain settings supplying them. The folders are created first, and
        /// GetFullPath deletes any existing file.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string newFolder = Path.Combine(productFolder, subProductFolder); 
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string finalDirPath = Path.Combine(specialFolder, newFolder);
            if (!Directory.Exists(finalDirPath))
            {
                string[] folders = newFolder.Split('\\');
                string path = specialFolder;

                foreach (var folder in folders)
                {
                    path = path + "\\" + folder;

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
            string sFilePath = GetFullPath(finalDirPath, sFileName, FileExistsAction.Delete);


            Serializer.SerializeXml(oSerializationObject, sFilePath);
        }

        /// <summary>
        /// Resolving with the Delete action already removes the file and creates the tool folders.
        /// The resolved path is then also passed to InputOutputUtilities.DeleteFile.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Resolves without deleting anything and returns null when the file is absent. Resolution
        /// still creates the tool folders as a side effect.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string sFilePath = GetFileName(sFileName, false);
            if (File.Exists(sFilePath))
            {
                return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
            }
            return null;
        }

        /// <summary>
        /// Reads from folders the caller names. Unlike the writing overload, this creates no
        /// folders, and a missing file or folder yields null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string newFolder = Path.Combine(productFolder, subProductFolder);
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
           
            string finalDirPath = Path.Combine(specialFolder, newFolder);

            string sFilePath = GetFullPath(finalDirPath, sFileName, FileExistsAction.None);
            if (File.Exists(sFilePath))
            {
                return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
            }
            return null;
        }

        /// <summary>
        /// Builds the path with no file action and no folder creation, so the file may or may not
        /// exist.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string newFolder = Path.Combine(productFolder, subProductFolder);
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string finalDirPath = Path.Combine(specialFolder, newFolder);
            return GetFullPath(finalDirPath, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and then applies the action; it creates no
        /// folders. FileName may contain a subfolder, which numbered names keep: sub\a.xml held
        /// open under DeleteOrAddIndex gives folder\sub\a1.xml.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string filePath = folder + "\\" + FileName;

            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            for (int i = 1; ; i++)
                            {
                                string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                                filePath = Path.Combine(folder, Path.GetDirectoryName(FileName), numberedFileName);

                                if (!File.Exists(filePath))
                                {
                                    break;
                                }
                            }

                        }
                        break;
                    case FileExistsAction.AddIndex:

                        for (int i = 1; ; i++)
                        {
                            string numberedFileName = Path.GetFileNameWithoutExtension(FileName) + i.ToString() + Path.GetExtension(FileName);
                            filePath = Path.Combine(folder, Path.GetDirectoryName(FileName), numberedFileName);

                            if (!File.Exists(filePath))
                            {
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return filePath;
        }

        /// <summary>
        /// Tests write access by creating and deleting a probe file. It uses the resource product
        /// and sub-product names directly, not the AppDomain values. When that folder is missing,
        /// it probes the roaming root instead. Any exception gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string newFolder = Path.Combine(Resources.ApplicationData_ProductC74, Resources.ApplicationData_SubProductC74);
            string finalDirPath = Path.Combine(specialFolder, newFolder);
            string filePath = finalDirPath + "\\" + "test_Permissions.txt";

            if (Directory.Exists(finalDirPath))
            {
                try
                {
                    // FileMode.Create overwrites a probe file left behind by an earlier run
                    // instead of failing on it.
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter textWriter = new StreamWriter(stream))
                        {
                            textWriter.WriteLine("some text");
                        }
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                filePath = specialFolder + "\\" + "test_Permissions.txt";
                try
                {
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter textWriter = new StreamWriter(stream))
                        {
                            textWriter.WriteLine("sometext");
                        }
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }

            return true;

        }

        /// <summary>
        /// Probes the given folder the same way. When the folder does not exist, no probe is
        /// written and the result is true.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string filePath = folder + "\\" + "test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    {
                        using (TextWriter textWriter = new StreamWriter(stream))
                        {
                            textWriter.WriteLine("some text");
                        }
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }

            return true;

        }

        /// <summary>
        /// With catchExceptions, any exception, from path resolution or deserialization, yields
        /// null, the same as a missing file; else it reaches the caller.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string sFilePath = GetFileName(sFileName, false);
                if (File.Exists(sFilePath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads from an exact path and bypasses folder resolution. The flag is passed straight to
        /// Serializer, and a missing file yields null.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
           if (File.Exists(fullPath))
           {
               return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
           }
            else
           {
               return null;
           }
        }

        /// <summary>
        /// Resolves with no file action, so the path is returned whether or not the file exists,
        /// and any missing tool folders are created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are relative to the tool folder, and an existing target is replaced by the copy.
        /// Copy then delete: if the copy fails the source and the target stay, and if the delete
        /// fails both files remain. No error reaches the caller.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Resolving both names creates their folders. Neither existing file is deleted
                // here, because the action is None.
                var sFilePathOld = GetFileName(pathOld, false);
                string sFilePathNew = GetFileName(pathNew,false);
               File.Copy(sFilePathOld, sFilePathNew, true);
                File.Delete(sFilePathOld);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes to fullPath exactly as given; no folder creation or existing-file handling
        /// happens here.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Same folder that GetFilePath and the folder-taking XML overloads use, returned without
        /// creating it.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string newFolder = Path.Combine(productFolder, subProductFolder);
            string specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(specialFolder, newFolder);
        }

        /// <summary>
        /// Any failure of File.Delete is swallowed, so the caller gets no signal about whether the
        /// file is gone.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {
            }
           
        }

        /// <summary>
        /// The destination is resolved in the tool folder with Delete, so an older copy is removed
        /// first and File.Copy, called here without overwrite, can succeed. Any failure returns an
        /// empty string instead of the path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string destFullFileName = GetFileName(destinationFileName, true);
            try
            {
                File.Copy(sourceFullFileName, destFullFileName);

                return destFullFileName;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Registers libraryPath under displayName prefixed with "T4B ". Entries under the bare
        /// name and both prefixed forms are removed first, so the loop normally finds no match and
        /// the pair is added. If that removal failed silently and a T4B entry remains, the entry is
        /// replaced only when its path differs.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();

            displayName = "T4B " + displayName;

            // The dictionary is changed inside the foreach, but the method returns right away, so
            // the enumerator is never advanced after the change.
            foreach (var item in libraryPaths)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        libraryPaths.Remove(item);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
        }

        /// <summary>
        /// Removes the bare name and its "T4B " and "T4R " prefixed forms from the host's library
        /// paths. The paths are written back only when something was removed, and any error,
        /// including one from the host API, is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
              

                IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
              
                    


                    string prefixedDisplayName = "T4B " + displayName;
                    bool hasModifyed = false;
                    if (libraryPaths.ContainsKey(displayName))
                    {
                        libraryPaths.Remove(displayName);
                        hasModifyed = true;
                    }
                    if (libraryPaths.ContainsKey(prefixedDisplayName))
                    {
                        libraryPaths.Remove(prefixedDisplayName);
                        hasModifyed = true;
                    }
                    prefixedDisplayName = "T4R " + displayName;
                    if (libraryPaths.ContainsKey(prefixedDisplayName))
                    {
                        libraryPaths.Remove(prefixedDisplayName);
                        hasModifyed = true;
                    }
                    if (hasModifyed)
                    {
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }

            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Stores settings as AppDomain data under fixed string keys, so every assembly loaded into the
    /// same domain shares them. Getters fall back to a default when a key is unset.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// These keys are public static fields, not constants, so reassigning one at run time
        /// changes where the language and dock settings are read and written.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which no method of this class writes; the result is an
        /// empty string when unset.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC74.LibraryPath", path);
            }
            catch { }
        }
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.LibraryPath", "");
        }

        /// <summary>
        /// Uses a domain-level key separate from the LibraryPath key used by
        /// SetComponentLibaryPath.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("TormeTo.Domain.LibraryPath", path);
            }
            catch { }
        }
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("TormeTo.Domain.LibraryPath", "");
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Reads a key that no method of this class writes; the result is an empty string when
        /// unset.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }
            return "";
        }



        /// <summary>
        /// Any exception from SetData is swallowed, so a failed write gives no signal.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the stored object's ToString(). An unset key, whose data is null, or any
        /// exception returns defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var data = AppDomain.CurrentDomain.GetData(code);
                if (data != null)
                {
                    return data.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch (Exception)
            {

            }

            return defaulValue;

        }

        /// <summary>
        /// Seeds the language, the help URL and the product folder names that ApplicationData's
        /// path methods read. It then hides the progress cancel button and clears the active
        /// function. An exception from any step skips the steps after it, silently.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductC74, string ApplicationData_SubProductC74, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC74.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsC74.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductC74", ApplicationData_ProductC74);
                SetValue("ApplicationData_SubProductC74", ApplicationData_SubProductC74);
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsC74.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the four-argument initialisation, then stores the display name under its own key.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductC74, string ApplicationData_SubProductC74, string HelpURL,        string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductC74, ApplicationData_SubProductC74, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
           
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsC74.ComponentDisplayName", ComponentDisplayName);
        }


        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsC74.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsC74.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.ActiveFunction", "");
        }

        /// <summary>
        /// Falls back to a fixed component name instead of an empty string when nothing is stored.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsC74.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsC74.ProgramDataForlder", programDataForlder);
        }
        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the stored help URL; any failure while opening the link is swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string helpUrl = GetHelpUrl();
                if (helpUrl != null)
                {
                    Ac.Gui.Controls.HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsC74.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch { }
        }
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType","");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Finds the component's AppGuid parameter and reads the help URL stored under its value
        /// followed by HelpUrl: AppGuid abc reads key abcHelpUrl. A missing or blank parameter, a
        /// blank URL or any exception gives an empty string.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                var appGuid = component.Parameters.Find(x => x.Key == "AppGuid");
                if (appGuid != null && !string.IsNullOrWhiteSpace(appGuid.Value))
                {
                    string helpUrl = GetValue(appGuid.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpUrl))
                    {
                        return helpUrl;
                    }
                }
            }
            catch { }
            return string.Empty;
        }


        /// <summary>
        /// Null, empty or whitespace input stores "en" instead.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue="en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Falls back to a fixed panel name when no value is stored.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
