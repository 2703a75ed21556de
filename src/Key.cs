/*
 * Lists the stored licence keys in a grid and shows a user code derived from a chosen MAC address,
 * which can be copied to the clipboard. Registration must be set before the form loads. On load
 * the first MAC is selected, which raises the selection handler that encrypts it into UserCode.
 * Adding and removing keys go through LicenceKeyExtractor, and then the grid is rebound.
 */
using System;
using System.Windows.Forms;
using Utilities.Properties;
using System.Collections.Generic;

namespace Utilities.Forms
{
    public partial class Key : Form
    {
        private Registration m_reg;
        private string m_usr;

        public Registration Registration
        {
            get => m_reg;
            set => m_reg = value;
        }

        public string UserCode
        {
            get => m_usr;
            set
            {
                // Keeps the field and the text box in step, so the copy button always copies the
                // current code.
                m_usr = value;
                tbCode.Text = m_usr;
            }
        }

        public Key()
        {
            InitializeComponent();
            refreshDataGrid();
        }

        public void refreshDataGrid()
        {
            // Rebinding to a fresh list read from storage is how the grid picks up changes made
            // here or in the add-key form.
            keysDataGrid.DataSource = LicenceKeyExtractor.GetKeysValueAsListOfAKey();
            keysDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            keysDataGrid.Update();
            keysDataGrid.Refresh();
        }

        private void Key_Load(object sender, EventArgs e)
        {
            // Retrieve the machine's Mac Adress, and display it.
            string[] arrMacList = m_reg.GetMacList();
            foreach (string Mac in arrMacList)
            {
                if (Mac != null)
                    cbNetwork.Items.Add(Mac);
            }
            // Setting the index raises cbNetwork_SelectedIndexChanged, which computes the first
            // user code, so at least one non-null MAC is needed for index 0 to exist.
            cbNetwork.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            MessageBox.Show("Please, close and restart Excel to make the changes effective.", "Restart Excel", MessageBoxButtons.OK);
            Close();
        }

        private void btnClip_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(tbCode.Text);
        }

        private void cbNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_reg != null)
            {
                UserCode = m_reg.Encrypt(m_reg.GetMAC(cbNetwork.Text));
            }
        }

        private void addKey_Click(object sender, EventArgs e)
        {
            newKey newKeyForm = new newKey();
            // The new form gets a reference to this form so it can refresh the grid after storing
            // a key.
            newKeyForm.reg = m_reg;
            newKeyForm.keyform = this;
            newKeyForm.Show();   
        }

        private void removeKey_Click(object sender, EventArgs e)
        {
            if (keysDataGrid.SelectedCells.Count == 0 || keysDataGrid.SelectedCells[0].Value == null)
                return;

            string stringToRemove = keysDataGrid.SelectedCells[0].Value.ToString();
            //Get the list of keys and remove the selected entry
            List<string> ListOfKeys = LicenceKeyExtractor.GetKeysValueAsListOfString();
            // Remove drops only the first matching entry, so if two equal keys are stored, one
            // remains after the click.
            ListOfKeys.Remove(stringToRemove);

            //Write new list of key (with removed key)
            LicenceKeyExtractor.SetKeyValue(ListOfKeys.ToArray());
            refreshDataGrid();

        }

        private void Key_Enter(object sender, EventArgs e)
        {
            refreshDataGrid();
        }
    }
}
