/*
 * Runs a new frmMain as the main form on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;
using PostgreSQLODBC.Forms;

namespace PostgreSQLODBC
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
