using System;
using vbAccelerator.Components.Shell;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace ShellLinks
{
    public class Link
    {
        public static bool Exists(string DirectoryPath, string LinkPathName)
        {
            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);
            FileInfo file = new FileInfo(LinkPathName);
            string lnkPathName = dir.FullName + "\\" + file.Name + ".lnk";
            FileInfo lnk = new FileInfo(lnkPathName);
            return lnk.Exists;
        }

        public static bool Exists(Environment.SpecialFolder folder, string LinkPathName)
        {
            return Exists(Environment.GetFolderPath(folder), LinkPathName);
        }

        /// <summary>
        /// Creates or Removes a Link in a Special Folder Depending on <paramref name="Create"/>
        /// </summary>
        /// <param name="folder">What Special Folder do you want to create a new link in</param>
        /// <param name="TargetPathName">Target of the Link</param>
        /// <param name="LinkPathName">Local Link Name and Path</param>
        /// <param name="iconLocation">Icon Location (Path &amp; Index)</param>
        /// <param name="arguments">Arguments to be called when opening</param>
        /// <param name="workingFolder">Working Folder of the Link</param>
        /// <param name="Create">Create or Remove?</param>
        public static void Update(Environment.SpecialFolder folder, string TargetPathName, string LinkPathName, string description, string iconLocation, string arguments, string workingFolder, bool Create)
        {
            if (!Create)
            {
                string lnkPathName = new DirectoryInfo(Environment.GetFolderPath(folder)).FullName + "\\" + new FileInfo(LinkPathName).Name + ".lnk";
                if (File.Exists(lnkPathName))
                    File.Delete(lnkPathName);
                return;
            }
            Update(Environment.GetFolderPath(folder), TargetPathName, LinkPathName, description, iconLocation, arguments, workingFolder, Create);
        }

        /// <summary>
        /// Creates or Removes a Link Depending on <paramref name="Create"/>
        /// </summary>
        /// <param name="DirectoryPath">The directory you want the Link in</param>
        /// <param name="TargetPathName">Target of the Link</param>
        /// <param name="LinkPathName">Local Link Name and Path</param>
        /// <param name="iconLocation">Icon Location (Path &amp; Index)</param>
        /// <param name="arguments">Arguments to be called when opening</param>
        /// <param name="workingDirectory">Working Folder of the Link</param>
        /// <param name="Create">Create or Remove?</param>
        public static void Update(string DirectoryPath, string TargetPathName, string LinkPathName, string description, string iconLocation, string arguments, string workingDirectory, bool Create)
        {
            if (description.Trim() == "x")
                description = LinkPathName;

            if (iconLocation.Trim() == "x")
                iconLocation = "";

            if (arguments.Trim() == "x")
                arguments = "";

            if (workingDirectory.Trim() == "x")
                workingDirectory = "";

            if (arguments.Trim().ToLower() == "removeshortcut" || arguments.Trim().ToLower() == "rs")
                arguments = string.Format("\"removeshortcut\" \";{0};U\"", DirectoryPath);


            if (!Directory.Exists(DirectoryPath))
                Directory.CreateDirectory(DirectoryPath);

            DirectoryInfo dir = new DirectoryInfo(DirectoryPath);

            FileInfo file;
            FileInfo lnk = null;


            string lnkPathName = string.Empty;

            if (!string.IsNullOrEmpty(TargetPathName))
            {
                file = new FileInfo(LinkPathName);
                lnkPathName = dir.FullName + "\\" + file.Name + ".lnk";
                lnk = new FileInfo(lnkPathName);
            }



            if (Create)
            {
                //If the file already exists, delete it to replace with new props
                if (lnk != null && lnk.Exists)
                    lnk.Delete();

                try
                {
                    using (ShellLink shortcut = new ShellLink())
                    {
                        shortcut.Target = TargetPathName;
                        shortcut.WorkingDirectory = workingDirectory;
                        shortcut.Arguments = arguments;
                        shortcut.Description = description;
                        if (!string.IsNullOrEmpty(iconLocation))
                        {
                            int comma = iconLocation.LastIndexOf(',');
                            int index;
                            if (comma > 0 && int.TryParse(iconLocation.Substring(comma + 1).Trim(), out index))
                            {
                                shortcut.IconPath = iconLocation.Substring(0, comma);
                                shortcut.IconIndex = index;
                            }
                            else
                                shortcut.IconPath = iconLocation;
                        }
                        shortcut.DisplayMode = ShellLink.LinkDisplayMode.edmNormal;
                        shortcut.Save(lnkPathName);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to create link in special directory: " + lnkPathName + ex.Message + ex.Source + ex.StackTrace);
                }
            }
            else
            {

                try
                {
                    if (!string.IsNullOrEmpty(DirectoryPath))
                    {
                        Console.Write("Are you sure, you want to remove the application ? YES/NO : ");

                        string textRead = Console.ReadLine();

                        if (textRead.Trim().ToLower() == "yes")
                            Directory.Delete(DirectoryPath, true);
                        else
                        {
                            Console.Write("Removal of the application is cancelled. Press any key to exit.");
                            Console.ReadKey();
                        }
                       
                    }
                    else
                    {
                        if (!lnk.Exists)
                            return;
                        else
                            lnk.Delete();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error deleting link in special directory: " + lnkPathName + ex.Message + ex.Source + ex.StackTrace);
                }

            }

        }
    }
}
