using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Lanravan.Erfassung
{
    internal static class EntryPoint
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.ThreadException += Program.Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += Program.UnhandledException;
            SystemEvents.PowerModeChanged += Program.SystemEvents_PowerModeChanged;
            new Program(args);
        }
    }
}
