using System;
using System.Windows.Forms;

namespace BRITETO.Printer.FunctionSimple
{
    static class Program
    {
        /// <summary>Set by the language menu before it closes the window: run it again.</summary>
        public static bool isRun = false;

        /// <summary>"-Factory" or "-Dealer" when the first argument says so, else empty.</summary>
        public static string ProgramType = "";

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && (args[0] == "-Factory" || args[0] == "-Dealer"))
            {
                ProgramType = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            do
            {
                Application.Run(new FormFunctionTest(args));
            }
            while (isRun);
        }
    }
}
