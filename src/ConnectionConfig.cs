using System;
using System.Windows.Forms;
using OBID;

namespace LantaTo
{
    /// <summary>
    /// Connects the NFC reader. The connection state is static, so the main window reads it
    /// through ReaderState after this dialog has closed.
    /// </summary>
    public partial class ConnectionConfig : Form
    {
        public static FedmIscReader Reader = new FedmIscReader();   // the program's one FEIG reader
        private static string ConnectedReader;                     // null, "FEIG" or "ST_CR95HF"

        public ConnectionConfig()
        {
            InitializeComponent();
        }

        public static string ReaderState()
        {
            return ConnectedReader;
        }

        private void FEIG_Connect_BT_Click(object sender, EventArgs e)
        {
            ShowConnection(Reader.ConnectUSB(0) == 0, "FEIG", "FEIG reader");
        }

        private void ST_CR95HF_Connect_BT_Click(object sender, EventArgs e)
        {
            int result;
            try
            {
                result = CR95HF_Method.CR95HFDLL_USBconnect();
            }
            catch (DllNotFoundException)
            {
                result = -1;
            }
            ShowConnection(result == 0, "ST_CR95HF", "ST CR95HF reader");
        }

        private void ShowConnection(bool connected, string readerKind, string readerName)
        {
            if (connected)
            {
                ConnectedReader = readerKind;
                ConnectionStatus_label.Text = readerName + " connected";
            }
            else
            {
                ConnectionStatus_label.Text = readerName + " not found";
            }
        }
    }
}
