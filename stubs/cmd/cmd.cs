// Stand-in for the Windows command interpreter cmd.exe, so that GalleNix can start its outside
// programs off Windows. Not a shell: after /K or /C it runs the named program (looked up in the
// current folder first) with the remaining arguments, waits for it and exits with its code. It
// does not read standard input, so /K ends like /C.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

static class Cmd
{
    static int Main(string[] args)
    {
        int at = Array.FindIndex(args, a => a.ToUpperInvariant() == "/K" || a.ToUpperInvariant() == "/C");
        if (at < 0 || at + 1 >= args.Length)
            return 0;
        string program = args[at + 1];
        string local = Path.Combine(Directory.GetCurrentDirectory(), program);
        string arguments = string.Join(" ", args.Skip(at + 2).Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
        ProcessStartInfo info = new ProcessStartInfo(File.Exists(local) ? local : program, arguments);
        info.UseShellExecute = false;
        using (Process p = Process.Start(info))
        {
            p.WaitForExit();
            return p.ExitCode;
        }
    }
}
