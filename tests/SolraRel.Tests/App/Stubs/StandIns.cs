using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace SolraRel.Tests.App.Stubs
{
    /// <summary>
    /// Where the build puts the stand-ins (stubs/), found from this test assembly's own folder
    /// (tests/SolraRel.Tests/&lt;bin&gt;/&lt;configuration&gt;/&lt;framework&gt;), and the program's
    /// classes the tests drive, reached by name (some are internal).
    /// </summary>
    static class StandIns
    {
        static readonly DirectoryInfo Framework = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
        static readonly string Root = Framework.Parent.Parent.Parent.Parent.Parent.FullName;

        /// <summary>A stand-in program's own output, e.g. stubs/Oven/bin/Debug/net48/Oven.exe.</summary>
        public static string Program(string project, string exe)
        {
            return Existing(Path.Combine(Root, "stubs", project, Framework.Parent.Parent.Name, Framework.Parent.Name, Framework.Name, exe));
        }

        /// <summary>A host tool in SupportApps beside the program's installed folder.</summary>
        public static string SupportApp(string exe)
        {
            return Existing(Path.Combine(Root, "SolraRel", Framework.Parent.Parent.Name, Framework.Parent.Name, "SupportApps", exe));
        }

        static string Existing(string path)
        {
            Assert.True(File.Exists(path), path + " is missing: build the stand-ins (dotnet build SolraRel.sln)");
            return path;
        }

        /// <summary>Starts a stand-in that prints "... listening on 127.0.0.1:&lt;port&gt;" first; returns the port.</summary>
        public static Process Start(string exe, string arguments, out int port)
        {
            ProcessStartInfo info = new ProcessStartInfo(exe, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            try
            {
                string first = process.StandardOutput.ReadLine();
                port = int.Parse(first.Substring(first.LastIndexOf(':') + 1));
            }
            catch
            {
                process.Kill();
                throw;
            }
            process.StandardOutput.ReadToEndAsync(); // keeps the pipe drained
            return process;
        }

        public static object Create(string typeName, params object[] args)
        {
            Type type = Assembly.Load("SolraRel").GetType(typeName, true);
            return Activator.CreateInstance(type, args);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method).Invoke(target, args);
        }
    }
}
