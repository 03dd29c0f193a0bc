// Stand-in for csetup.exe, the installer that the server offers at /soft/down/csetup.exe. It installs
// the two tools the program runs through msystem.WaitForExitDos, as shell scripts (run by /bin/sh):
// Documents\BELROVIK\BRIRIMEX\d2txt\d2txt.bat (PDF to Shift_JIS text) and \lha\unlha.bat (LZH extraction
// into Documents\BELROVIK\TEMP).
using System;
using System.IO;

namespace csetup
{
    static class Program
    {
        const string D2txt = "#!/bin/sh\n"
            + "# Stand-in for d2txt.bat (PDF to Shift_JIS text): $1 tool folder, $2 PDF, $3 output text file.\n"
            + "pdftotext -enc UTF-8 -raw \"$2\" - | iconv -f UTF-8 -t CP932 > \"$3\"\n";
        // lhasa writes the upper-case MS-DOS names of an archive in lower case; the program opens them
        // as stored (PCRAP.DAT), so they are put back in upper case.
        const string Unlha = "#!/bin/sh\n"
            + "# Stand-in for unlha.bat (LZH extraction): extracts $1 into Documents/BELROVIK/TEMP.\n"
            + "d=\"$(dirname \"$0\")/../../TEMP\"; t=\"$d/.unlha\"\n"
            + "rm -rf \"$t\"; mkdir -p \"$t\" && lha xfiw=\"$t\" \"$1\" > /dev/null\n"
            + "for f in \"$t\"/*; do [ -f \"$f\" ] && mv -f \"$f\" \"$d/$(basename \"$f\" | tr a-z A-Z)\"; done; rm -rf \"$t\"\n";

        static void Main()
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "BRIRIMEX");
            Install(Path.Combine(root, "d2txt", "d2txt.bat"), D2txt);
            Install(Path.Combine(root, "lha", "unlha.bat"), Unlha);
        }

        static void Install(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
