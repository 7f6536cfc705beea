using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

internal static class Launcher
{
    private static string Extract(string resource, string target)
    {
        using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
        {
            if (input == null) throw new InvalidOperationException("Falta el recurso " + resource);
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                input.CopyTo(output);
            }
        }
        return target;
    }

    private static int Main(string[] args)
    {
        string work = Path.Combine(Path.GetTempPath(), "fenterex-asistente-" + Guid.NewGuid().ToString("N"));
        int code = 1;
        try
        {
            Directory.CreateDirectory(work);
            string script = Extract("asistente-fenterex.ps1", Path.Combine(work, "asistente-fenterex.ps1"));

            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Fenterex");
            Directory.CreateDirectory(dir);
            Extract("desinstalar-asistente.ps1", Path.Combine(dir, "desinstalar-asistente.ps1"));
            Extract("desinstalar-asistente.cmd", Path.Combine(dir, "desinstalar-asistente.cmd"));

            string forwarded = string.Join(" ", Array.ConvertAll(args, delegate (string a)
            {
                return (a.IndexOfAny(new char[] { ' ', '\t' }) < 0 || a.StartsWith("\"")) ? a : "\"" + a.Replace("\"", "\\\"") + "\"";
            }));
            string powershell = Path.Combine(Environment.SystemDirectory, @"WindowsPowerShell\v1.0\powershell.exe");
            using (Process p = Process.Start(new ProcessStartInfo
            {
                FileName = powershell,
                Arguments = "-NoProfile -ExecutionPolicy Bypass -File \"" + script + "\" " + forwarded,
                UseShellExecute = false
            }))
            {
                p.WaitForExit();
                code = p.ExitCode;
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine("Error: " + ex.Message);
        }
        finally
        {
            try { Directory.Delete(work, true); } catch (Exception) { }
        }

        if (code != 0 && code != 2)
        {
            Console.WriteLine();
            Console.WriteLine("Algo no ha ido bien (codigo " + code + "). Registro: C:\\ProgramData\\Fenterex\\asistente.log");
            Console.WriteLine("Pulse una tecla para cerrar.");
            try { Console.ReadKey(true); } catch (Exception) { }
        }
        return code;
    }
}
