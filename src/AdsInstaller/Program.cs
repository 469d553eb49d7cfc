/*
 * Runs an installer executable silently and returns its exit code as this process's exit code. The
 * command line can override the executable path, add installer arguments and set the console
 * message. A summary line is written to a text file before launch.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace LaunchExe
{
    class Program
    {
        static void Main(string[] args)
        {
            string exe = @"C:\AUTOMATED BUILD\Wix\Quadero Clinical\Advantage\NT\ADS\Setup.exe";
            string arg = @"/q SERIAL_NUMBER=YOUR_SERIAL_NUMBER VAL_CODE=YOUR_VAL_CODE REGISTERED_OWNER=Owner OEM_LANGUAGE=USA ANSI_LANGUAGE=DEFAULT";
            arg = "/q INSTALLDIR=c:\\Ads SERIAL_NUMBER=YOUR_SERIAL_NUMBER AUTH_CODE=YOUR_AUTH_CODE REGISTERED_OWNER=Owner OEM_LANGUAGE=USA ANSI_LANGUAGE=DEFAULT";
            string message = "Install Advantage Database Server, Please wait ...";
            try
            {
                if (args.Length > 0)
                {
                    exe = args[0];
                    if (args.Length > 1)
                    {
                        int i;
                        // Arguments between the first and last are appended to the default
                        // installer arguments, and the last becomes the message. With {exe, A, B,
                        // msg}, arg gains " A B" and message is "msg". With two arguments the loop
                        // is skipped and i stays 1.
                        for (i = 1; i < args.Length - 1; i++)
                        {
                            arg += " " + args[i];
                        }
                        message = args[i];
                    }
                }
                File.WriteAllText(@"c:\temp.txt", string.Format("{0} {1} {2} {3}", exe, "<arguments hidden>", args.Length, message));
                // This stays 2 when the executable does not exist.
                Environment.ExitCode = 2;
                if (File.Exists(exe))
                {
                    var path = Path.GetDirectoryName(exe);
                    var info = new ProcessStartInfo();
                    info.FileName = exe;
                    info.Arguments = arg;
                    info.WorkingDirectory = path;
                    info.UseShellExecute = false;
                    Console.Write(message);
                    var proc = new Process();
                    proc.StartInfo = info;
                    proc.Start();
                    // Waits for the installer to finish so that its exit code can be read.
                    proc.WaitForExit();
                    Environment.ExitCode = proc.ExitCode;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
