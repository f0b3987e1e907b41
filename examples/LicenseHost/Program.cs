using System;
using System.Globalization;
using System.Windows;
using ZwActivation;
using ZwActivation.Properties;
using ZwManagedWrapper;

namespace LicenseHost
{
    /// <summary>
    /// The host's part: opens the licence window as the licence engine's program does, with the
    /// engine stand-in from stubs/ answering it.
    /// Usage: LicenseHost.exe /product "name" /language "en-US"
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i].Equals("/product", StringComparison.OrdinalIgnoreCase)) ZwActivationResource.ProductNameString = args[i + 1];
                if (args[i].Equals("/language", StringComparison.OrdinalIgnoreCase)) ZwActivationResource.LocalIdString = args[i + 1];
            }
            ZwActivationResource.ProgramVersionSring = typeof(Program).Assembly.GetName().Version.ToString();
            if (ZwActivationResource.LocalIdString != "")
            {
                ZwAuthResources.Culture = new CultureInfo(ZwActivationResource.LocalIdString);
            }

            LicenseState window = new LicenseState();
            CMWCppWrapper.g_ResultHandler = window.SetResultInfoToWPF;
            new Application().Run(window);
            return window.GetAppExitCode();
        }
    }
}
