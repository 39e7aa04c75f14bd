using System;
using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
    static class Program
    {
        /// <summary>
        /// Starts the modem check in the mode the first argument names (real, test or
        /// testNoneFound); real when none is given.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            DialupModemDiagnosticMode mode = DialupModemDiagnosticMode.real;
            if (args.Length > 0 && !(Enum.TryParse(args[0], true, out mode) && Enum.IsDefined(typeof(DialupModemDiagnosticMode), mode)))
            {
                Console.WriteLine("Modes: " + string.Join(", ", Enum.GetNames(typeof(DialupModemDiagnosticMode))));
                return;
            }

            Application.EnableVisualStyles();
            Application.Run(new DiagnosticForm(new DialupModemDiagnostic(new Translator(), mode)));
        }
    }
}
