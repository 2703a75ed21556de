// Stands in for the spreadsheet add-in, which is not part of this project: it opens the Key
// dialog the way the add-in does, and no more.
using System;
using Utilities;
using Utilities.Forms;

namespace KeyDialog
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Key keyForm = new Key();
            keyForm.Registration = new Registration();
            keyForm.ShowDialog();
        }
    }
}
