using System;
using System.Windows.Forms;

namespace EasyGenerico
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso: lo splash è il form principale e crea MainForm appena mostrato
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new splash());
        }
    }
}
