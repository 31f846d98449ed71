/*
 * Reads a shortcut command from the command line and creates or removes a Windows shortcut through
 * ShellLinks.Link.Update. Main joins all arguments with no separator, appends ";" and splits on
 * ';', so each field's position is fixed. Field 0 is the command, and the fields after it feed
 * Createshortcut or RemoveShortcut. Createshortcut moves the folder path under another user's
 * profile, expands short codes into shortcut names, then asks Link.Update to create the link.
 * RemoveShortcut passes its fields to Link.Update with create set to false.
 */
using System;
using ShellLinks;

namespace QInstallerHelper
{
    class Program
    {
        /// <summary>
        /// When true, the parsed fields are echoed to the console and Console.ReadKey pauses before
        /// the link is written.
        /// </summary>
        static bool debugMode;
        static void Main(string[] args)
        {
            debugMode = false;

            string strArgs = string.Empty;

            if (args.Length <= 0)
                return;

            foreach (string arg in args)
            {
                strArgs += arg;
            }

            // The trailing ';' makes Split return one extra empty field at the end, so an optional
            // field the caller leaves off reads as "" instead of being out of range.
            strArgs += ";";

            if (debugMode)
                Console.WriteLine("-------");
            if (debugMode)
                Console.WriteLine(strArgs);
            if (debugMode)
                Console.WriteLine("-------");

           // The switch tests args[0] itself, so the command word must be its own argument. Any
           // other word ends the program without doing anything.
           switch(args[0].ToLower())
            {
                case "createshortcut":
                case "cs":
                    // For example, args ["cs", ";C:\Menu;C:\App;qm;x;setup"] join to
                    // "cs;C:\Menu;C:\App;qm;x;setup;", which splits into cs, C:\Menu, C:\App, qm,
                    // x, setup and a trailing "".
                    string[] command1 = strArgs.Split(';');
                    Createshortcut(command1);
                    break;

                case "removeshortcut":
                    string[] command2 = strArgs.Split(';');
                    RemoveShortcut(command2);
                    break;
            }

        }

        private static void Createshortcut(string[] args)
        {
            try
            {
                string specialFolder = args[1];
                string targetPath = args[2];
                string linkPathName = args[3];
                string description = args[4];
                string username = args[5];
                
                string iconLocation = "";
                // Field 7 is the icon and field 6 the arguments. Because of the trailing empty
                // field, a call that stops at field 6 gives length 8, so iconLocation is set to
                // "".
                if(args.Length >7)
                 iconLocation = args[7];
                
                string arguments = "";
                if(args.Length >6)
                 arguments = args[6];

                // Link.Update treats "x" as an empty working directory.
                string workingDirectory = "x";
                if(args.Length > 8)
                 workingDirectory = args[8];

                if(debugMode)
                 Console.WriteLine ("===========");
                if(debugMode)
                 Console.WriteLine ( "specialFolder : " + specialFolder);
                if(debugMode)
                 Console.WriteLine ( "targetPath : " + targetPath);
                if(debugMode)
                 Console.WriteLine ( "linkPathName : " + linkPathName);
                if(debugMode)
                 Console.WriteLine  ( "description : " + description );
                if(debugMode)
                 Console.WriteLine  ( "username : " + username );
                if(debugMode)
                 Console.WriteLine ( "arguments : " + arguments);
                if(debugMode)
                 Console.WriteLine ( "iconLocation : " + iconLocation);
                if(debugMode)
                 Console.WriteLine ( "workingDirectory : " + workingDirectory);
                if(debugMode)
                 Console.WriteLine ( "UserName : " + Environment.UserName );

                if(debugMode)
                 Console.ReadKey();

                if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(Environment.UserName))
                {
                    // iStart points just past the backslash that comes before the current user
                    // name. If the name is not found, IndexOf gives -1 and iStart becomes 0, which
                    // the check below rejects. For example, with "C:\Users\admin\Desktop" and user
                    // admin, iStart is 9 and iEnd is 14.
                    int iStart = specialFolder.IndexOf("\\" + Environment.UserName) + 1;
                    int iEnd = specialFolder.IndexOf("\\", iStart);

                    if (iStart > 1 && iEnd > 1)
                    {
                        string foldername = specialFolder.Substring(iStart, iEnd - iStart);

                        // Continuing the example, foldername is "admin" and the path becomes
                        // "C:\Users\setup\Desktop". Replace changes every "\admin\" segment in the
                        // path.
                        specialFolder = specialFolder.Replace(@"\" + foldername + @"\", @"\" + username + @"\");
                    }
                }

                if(debugMode)
                 Console.WriteLine("specialFolder : " + specialFolder);

                //QuickBooks Table Schema
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "qts")
                {
                    linkPathName = "QuickBooks Table Schema";
                    // For this code the target field holds a folder, and the .url file name is
                    // appended to it.
                    targetPath = targetPath.TrimEnd() + @"\QuickBooks Table Schema.url";
                    description = "QuickBooks Table Schema";
                }//qts

                //ReadMe
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "readme")
                {
                    linkPathName = "Read Me File For BELNELIX";
                }//readme

                //Purchase
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "pur")
                {
                    linkPathName = "Purchase BELNELIX Pro Now";
                }//pur

                //BELNELIX Setup Screen
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "qss")
                {
                    linkPathName = "BELNELIX Setup Screen";
                }//qss

                //VB Demo
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "vb")
                {
                    linkPathName = "VB Demo";
                    description = "ODBC Visual Basic Demo";
                }//vb

                //Configure BELNELIX Data Source
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "cds")
                {
                    linkPathName = "Configure BELNELIX Data Source";
                }//Configure BELNELIX Data Source

                //Remove BELNELIX
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "rq")
                {
                    linkPathName = "Remove BELNELIX";
                    arguments = "RS";
                    // The shortcut runs this helper with "RS". Link.Update turns "RS" into
                    // removeshortcut arguments that carry this folder and "U", so opening the
                    // shortcut reaches the "u" branch of RemoveShortcut.
                    targetPath = targetPath.TrimEnd() + @"\QInstallerHelper.exe";
                }//Remove BELNELIX

                //BELNELIX Manual
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "qm")
                {
                    linkPathName = "BELNELIX Manual";
                }//BELNELIX Manual
 

                //Microsoft Query
                if (!string.IsNullOrEmpty(linkPathName) && linkPathName.ToLower() == "mq")
                {
                    linkPathName = "Microsoft Query";
                }//Microsoft Query


                if(debugMode)
                 Console.WriteLine(specialFolder);

                if(debugMode)
                 Console.ReadKey();

                // The string overload deletes any existing .lnk of the same name before it saves
                // the new one.
                ShellLinks.Link.Update(specialFolder, targetPath, linkPathName, description, iconLocation, arguments, workingDirectory, true);
            
            }
            catch(Exception ex)
            {
                // Errors are printed and not rethrown, so the process still exits normally.
                Console.WriteLine(ex.Message);
            }
 
        }

        private static void RemoveShortcut(string[] args)
        {
            if (args.Length < 3)
                return;

            try
            {
                // "u" comes from the uninstall shortcut. With empty other fields, Link.Update asks
                // for YES and then deletes the whole folder.
                if (args[2].Trim().ToLower() == "u")
                {
                    Link.Update(args[1], "", "", "", "", "", "", false);
                    return;
                }

                // This path reads fields up to index 7. Shorter input throws and is printed by the
                // catch below.
                Link.Update(args[1], args[2], args[3], args[4], args[5], args[6], args[7], false);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }


}
