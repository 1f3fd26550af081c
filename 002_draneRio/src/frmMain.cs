using System;
using System.Globalization;
using System.Windows.Forms;

namespace draneRio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// "eng" shows English texts, anything else Turkish. Program.cs reads it before any form
        /// runs, so it starts from the current UI culture.
        /// </summary>
        public static string _languageSetting = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? "tr" : "eng";

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Icon = draneRio.Properties.Resources.lanvoza;
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "LANVOZA Modbus Studio - Main Window";
            }
            else
            {
                this.Text = "LANVOZA Modbus Studio - Ana Pencere";
            }
        }
    }
}
