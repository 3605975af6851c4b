using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lid57x_toolbox.Tests
{
    // Runs a test in a process of its own, started from the test output folder as the toolbox is started
    // from its own (Mono takes Application.StartupPath from the program it starts), so that the toolbox
    // finds the tool stand-ins beside it and each test has its windows, settings and reader to itself.
    public static class Scenario
    {
        private static bool inOwnProcess;

        public static void InOwnProcess(Action body, [CallerMemberName] string test = null)
        {
            if (inOwnProcess)
            {
                body();
                return;
            }

            var type = body.Method.DeclaringType;
            if (type.IsDefined(typeof(CompilerGeneratedAttribute), false))
            {
                type = type.DeclaringType;
            }

            var program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lid57x_toolbox.Tests.exe");
            var start = new ProcessStartInfo("mono", "\"" + program + "\" " + type.FullName + ":" + test)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                var exited = process.WaitForExit(120000);
                if (!exited)
                {
                    process.Kill();
                }

                Assert.True(exited && process.ExitCode == 0, "The test's own process failed:\n" + output.Result + error.Result);
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            inOwnProcess = true;
            var test = args[0].Split(':');
            var type = Type.GetType(test[0], true);
            try
            {
                type.GetMethod(test[1]).Invoke(Activator.CreateInstance(type), null);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
        }
    }
}
