// Stand-in for the outside converter mobi2html.exe, which cannot be had here: it hands the work on to
// Debian's mobitool (libmobi-tools). Usage: mobi2html MOBIFILE OUTDIR. Progress and errors go to stderr.
using System;
using System.Diagnostics;
using System.IO;

namespace mobi2html
{
    static class Program
    {
        /// <summary>
        /// 把MOBI文件转换为HTML文件和图片，放在输出目录中
        /// </summary>
        /// <param name="args">MOBI文件，输出目录</param>
        /// <returns>0：成功；1：失败；2：参数错误</returns>
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mobi2html MOBIFILE OUTDIR");
                return 2;
            }
            string workPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(workPath);
                Directory.CreateDirectory(args[1]);
                Console.Error.WriteLine("Reading " + Path.GetFileName(args[0]) + "...");

                // mobitool 在 stdout 上输出文件列表和错误信息
                var processStartInfo = new ProcessStartInfo("mobitool", string.Format("-s -o \"{0}\" \"{1}\"", workPath, args[0]));
                processStartInfo.UseShellExecute = false;
                processStartInfo.RedirectStandardOutput = true;
                string output;
                int exitCode;
                using (Process p = Process.Start(processStartInfo))
                {
                    output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    exitCode = p.ExitCode;
                }
                if (exitCode != 0)
                {
                    Console.Error.WriteLine("mobitool failed: " + output.Trim());
                    return 1;
                }

                // HTML文件和图片放到输出目录中，不要 .opf 和 .ncx
                int count = 0;
                foreach (string file in Directory.GetFiles(workPath, "*", SearchOption.AllDirectories))
                {
                    string extension = Path.GetExtension(file).ToLower();
                    if (extension != ".opf" && extension != ".ncx")
                    {
                        string target = Path.Combine(args[1], Path.GetFileName(file));
                        File.Delete(target);
                        File.Move(file, target);
                        count += 1;
                    }
                }
                Console.Error.WriteLine("Files written: " + count);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            finally
            {
                if (Directory.Exists(workPath))
                {
                    Directory.Delete(workPath, true);
                }
            }
        }
    }
}
