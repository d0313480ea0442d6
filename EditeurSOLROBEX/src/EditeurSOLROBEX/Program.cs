using System;
using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : la fenêtre principale reçoit les arguments de la ligne de commande.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(new ProgramArguments(args)));
        }
    }
}
