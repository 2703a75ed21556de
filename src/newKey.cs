/*
 * Dialog that stores a key typed or pasted into the box, tells whether the Registration accepts it
 * for this computer, then refreshes the parent Key form's grid and disposes itself. Whoever
 * creates it must set keyform and reg before the add button is clicked.
 */
using System;
using System.Windows.Forms;
using Utilities.Properties;

namespace Utilities.Forms
{
    public partial class newKey : Form
    {
        public Key keyform;
        public Registration reg;

        public newKey()
        {
            InitializeComponent();
        }

        private void addKeyBtn_Click(object sender, EventArgs e)
        {
            // The key is stored before validation, so it is kept whether or not it is valid.
            LicenceKeyExtractor.AddKeyValue(newKeyInput.Text);
            if (reg.ValidateUserCode(newKeyInput.Text))
            {
                MessageBox.Show("This registration code is valid for this computer.", "Valid Registration Code", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("This registration code is NOT valid for this computer.", "Registration Code", MessageBoxButtons.OK);
            }
            keyform.refreshDataGrid();
            this.Dispose();
        } 

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pasteBtn_Click(object sender, EventArgs e)
        {
            newKeyInput.Text = Clipboard.GetText();
        }
    }
}
