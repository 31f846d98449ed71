using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Runs QInstallerHelper's Main as the command line would. Paths are joined with "\" by the program; the tests form
// the .lnk path the same way, so they hold with or without MONO_IOMAP (with it the .lnk sits inside the folder).
public class ProgramTests : IDisposable
{
    readonly string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "qih" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(tmp, true); }

    static string Run(string input, params string[] args)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        try { Assembly.Load("QInstallerHelper").EntryPoint.Invoke(null, new object[] { args }); }
        finally { Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true }); }
        return output.ToString();
    }

    // Reads a Shell Link file (MS-SHLLINK): LinkInfo local base path, then NAME, WORKING_DIR, COMMAND_LINE_ARGUMENTS.
    static string[] ReadLnk(string path)
    {
        byte[] b = File.ReadAllBytes(path);
        Assert.Equal(0x4C, BitConverter.ToInt32(b, 0));
        Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(b.Skip(4).Take(16).ToArray()));
        uint flags = BitConverter.ToUInt32(b, 0x14);
        int p = 0x4C;
        var result = new string[4];
        if ((flags & 0x02) != 0)
        {
            int o = p + BitConverter.ToInt32(b, p + 16);
            result[0] = Encoding.Default.GetString(b, o, Array.IndexOf(b, (byte)0, o) - o);
            p += BitConverter.ToInt32(b, p);
        }
        uint[] stringFlags = { 0x04, 0x10, 0x20 };
        for (int i = 0; i < 3; i++)
            if ((flags & stringFlags[i]) != 0)
            {
                int n = BitConverter.ToUInt16(b, p);
                result[i + 1] = Encoding.Unicode.GetString(b, p + 2, n * 2);
                p += 2 + n * 2;
            }
        return result;
    }

    [Fact]
    public void CreateShortcut_WritesLinkInTheGivenUsersFolder()
    {
        string folder = tmp + "/x\\" + Environment.UserName + "\\Desk";
        Assert.Equal("", Run("", "createshortcut", ";" + folder + ";/bin/ls;App;My app;bob;-l;x;/tmp"));
        string[] lnk = ReadLnk(tmp + "/x\\bob\\Desk\\App.lnk");
        Assert.Equal(new[] { "/bin/ls", "My app", "/tmp", "-l" }, lnk);

        // An icon location "path,index" gives the link its icon: the index in the header, the path as the last string.
        Run("", "createshortcut", ";" + folder + ";/bin/ls;Icon;x;bob;x;/opt/app.ico,2");
        byte[] b = File.ReadAllBytes(tmp + "/x\\bob\\Desk\\Icon.lnk");
        Assert.Equal(2, BitConverter.ToInt32(b, 0x38));
        Assert.Equal("/opt/app.ico", Encoding.Unicode.GetString(b, b.Length - 4 - 24, 24));
    }

    [Fact]
    public void ShortNames_SetNameTargetAndDescription()
    {
        string folder = tmp + "/Desk";
        Run("", "cs", ";" + folder + ";/opt/doc;qts;x;x");
        Run("", "cs", ";" + folder + ";/opt/vb.exe;vb;x;x");
        Assert.Equal(new[] { "/opt/doc\\QuickBooks Table Schema.url", "QuickBooks Table Schema", null, null }, ReadLnk(folder + "\\QuickBooks Table Schema.lnk"));
        Assert.Equal(new[] { "/opt/vb.exe", "ODBC Visual Basic Demo", null, null }, ReadLnk(folder + "\\VB Demo.lnk"));
    }

    [Fact]
    public void RemoveShortcut_FromTheRemoveBelnelixLink_AsksAndRemovesTheFolder()
    {
        string folder = tmp + "/Menu";
        Run("", "cs", ";" + folder + ";/opt/q;rq;x;x");
        string[] lnk = ReadLnk(folder + "\\Remove BELNELIX.lnk");
        Assert.Equal("/opt/q\\QInstallerHelper.exe", lnk[0]);
        string[] args = Regex.Matches(lnk[3], "\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        Assert.Contains("Removal of the application is cancelled.", Run("no\n", args));
        Assert.True(Directory.Exists(folder));
        Assert.Equal("Are you sure, you want to remove the application ? YES/NO : ", Run("YES\n", args));
        Assert.False(Directory.Exists(folder));
    }

    [Fact]
    public void RemoveShortcut_WithFullFieldList_RemovesTheFolder()
    {
        string folder = Directory.CreateDirectory(tmp + "/Menu").FullName;
        File.WriteAllText(Path.Combine(folder, "App.lnk"), "");
        Run("yes\n", "removeshortcut", ";" + folder + ";/bin/ls;App;x;x;x;x");
        Assert.False(Directory.Exists(folder));
    }

    [Fact]
    public void RemoveShortcut_WithoutFields_DoesNothing()
    {
        Assert.Equal("", Run("", "removeshortcut"));
    }
}
