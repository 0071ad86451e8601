/*
 * Offers three mode buttons; each click writes its mode string into the static
 * IxrenoDriverAPPFrom.InterfaceSelectionDT and closes the form, leaving the choice in that shared
 * field.
 */
using System;
using System.Windows.Forms;

namespace LantaTo
{
    public partial class MainInterfaceSelection : Form
    {
        public MainInterfaceSelection()
        {
            InitializeComponent();
        }

        public void MCU_NFC_Selection_BT_Click(object sender, EventArgs e)
        {
            // Each stored string equals its button's caption; closing the window any other way
            // leaves the field unchanged.
            IxrenoDriverAPPFrom.InterfaceSelectionDT = "NFC-A";
            this.Close();
        }

        public void NFC_PWM_Selection_BT_Click(object sender, EventArgs e)
        {
            IxrenoDriverAPPFrom.InterfaceSelectionDT = "NFC-B";
            this.Close();
        }

        private void DALI_NFC_Selection_BT_Click(object sender, EventArgs e)
        {
            IxrenoDriverAPPFrom.InterfaceSelectionDT = "DALI-NFC";
            this.Close();
        }
    }
}
