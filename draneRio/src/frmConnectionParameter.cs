/*
 * Loads the serial-link and alarm-mail settings from appSettings into the form's controls and
 * writes them back to the executable's configuration file on Save. On load the form lists the
 * serial ports present on the machine right now and then selects the stored values. Save is
 * refused while frmMain._isConnected is true. Save also copies the chosen port into
 * frmMain._serialPortforSetGetRegisters and passes each of the five address boxes through isEmail
 * before storing it.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;


namespace draneRio
{
    public partial class frmConnectionParameter : DockContent
    {
        public frmConnectionParameter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each AppSettings["key"].ToString() call below throws a NullReferenceException if that
        /// key is absent from the configuration, so every key read here must exist or loading stops
        /// at that read.
        /// </summary>
        private void frmConnectionParameter_Load(object sender, EventArgs e)
        {           
            //Kapatma butonu gözükmesin.
            CloseButtonVisible = false;
            

            //Form Dil Ayarı
            if (draneRio.frmMain._languageSetting == "eng")
            {
                // Only these captions are switched to English. lblBaudrate, the five address
                // labels and the group box captions not listed keep their designer text.
                btnSave.Text = draneRio.Properties.Resources.btnSaveEng;
                this.Text = draneRio.Properties.Resources.frmConnectionParameterTextEng;
                lblSerialPort.Text = "Serial Port";
                lblReadingPeriod.Text = "Saving Period (min) :";
                lblMailPeriod.Text = "Mail Period (min)";
                checkBoxSendMail.Text = "E-mail is send in case of alarm.";
                groupBoxParity.Text = "Parity Bits";
                groupBoxDataBits.Text = "Data Bits";
                groupBoxStopBits.Text = "Stop Bits";
               
            }//Dil Ayarı Bitti                       

            //Varsayılan baudrate seçilir.
            comboBoxBaudrate.SelectedIndex = 8;

            //Bilgisayara takılı porlar eklenir.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // The port list is rebuilt from the ports attached at load time. A stored port that is
            // no longer attached matches no item, so the combo stays unselected and Save will
            // refuse the port.
            foreach (string port in ports)
            { 
                 comboBoxSerialPort.Items.Add(port);   
             }


            //Xml'den Bağlantı Ayarlarını alıyor ve işaretliyor.
           if (System.Configuration.ConfigurationManager.AppSettings["dataBits"].ToString() == "8")
            {
                // Any stored value other than exactly "8", including an empty one, falls through
                // to 7 data bits.
                radioButtonDataBits8.Checked = true;
            }
           else
            {
                radioButtonDataBits7.Checked = true;
            }
           // Parity is matched as exact text: "None" and "Odd" get their own buttons, and every
           // other value selects Even.
           if (System.Configuration.ConfigurationManager.AppSettings["parity"].ToString() == "None")
            {
                radioButtonParityNone.Checked = true;
            }
           else if (System.Configuration.ConfigurationManager.AppSettings["parity"].ToString() == "Odd")
            {
                radioButtonParityOdd.Checked = true;
            }
           else
            {
                radioButtonParityEven.Checked = true;
            }

           // Only exactly "1" selects one stop bit; any other value selects two.
           if (System.Configuration.ConfigurationManager.AppSettings["stopBits"].ToString() == "1")
            {
                radioButtonStopBits1.Checked = true;
            }
           else
            {
                radioButtonStopBits2.Checked = true;
            }
           //Xml'den alınanlar secilir combo box'lardan
           string selectedBaudrate = System.Configuration.ConfigurationManager.AppSettings["baudrate"].ToString();
           // Matching is plain string equality on the item text. If nothing matches, the earlier
           // SelectedIndex = 8 stays in place. For example, "9600" selects index 7, while "9601"
           // leaves "14400" selected.
           foreach (object item in comboBoxBaudrate.Items)
            {
                if (item.ToString() == selectedBaudrate)
                {
                    comboBoxBaudrate.SelectedItem = item;
                }
            }

           string selectedReadingPeriod = System.Configuration.ConfigurationManager.AppSettings["readingPeriod"].ToString();
           // Unlike the baudrate combo, this one and the mail-period combo have no default
           // selection. A stored value missing from the list leaves them empty, and a later Save
           // then ends in the catch branch.
           foreach (object item in comboBoxReadingPeriod.Items)
            {
                if (item.ToString() == selectedReadingPeriod)
                {
                    comboBoxReadingPeriod.SelectedItem = item;
                }
            }

           string selectedMailPeriod = System.Configuration.ConfigurationManager.AppSettings["mailPeriod"].ToString();
           foreach (object item in comboBoxMailPeriod.Items)
            {
                if (item.ToString() == selectedMailPeriod)
                {
                    comboBoxMailPeriod.SelectedItem = item;
                }
            }
           // Only the exact text "1" checks the box; anything else leaves it unchecked.
           if (System.Configuration.ConfigurationManager.AppSettings["sendMail"].ToString() == "1")
            {
                checkBoxSendMail.Checked=true;
            }
           else
            {
                checkBoxSendMail.Checked = false;
            }

           string selectedSerialPort = System.Configuration.ConfigurationManager.AppSettings["serialPort"].ToString();
           foreach (object item in comboBoxSerialPort.Items)
           {
               if (item.ToString() == selectedSerialPort)
               {
                   comboBoxSerialPort.SelectedItem = item;
               }
           }
           //mailadresleri alınıyor configden
           txtMailAddress1.Text = System.Configuration.ConfigurationManager.AppSettings["Mail_1"].ToString();
           txtMailAddress2.Text = System.Configuration.ConfigurationManager.AppSettings["Mail_2"].ToString();
           txtMailAddress3.Text = System.Configuration.ConfigurationManager.AppSettings["Mail_3"].ToString();
           txtMailAddress4.Text = System.Configuration.ConfigurationManager.AppSettings["Mail_4"].ToString();
           txtMailAddress5.Text = System.Configuration.ConfigurationManager.AppSettings["Mail_5"].ToString();

        }

        //KAYDET butonu Aksiyon
        private void btnSave_Click(object sender, EventArgs e)
        {
           // isSave records only whether a serial port was chosen. Every other failure is handled
           // by the catch block.
           bool isSave;
           isSave = true; 

          // is connected deilse ayarlar kaydedilsin.
        if(draneRio.frmMain._isConnected == false)
         {

          // A fresh configuration object is opened on each click. Edits reach the file only at
          // config.Save below, so an exception thrown before that point leaves the file as it was.
          Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
              // databits

              try
              {
                  // Settings["key"] yields null for a key that is not in the file, so the .Value
                  // assignment throws and control jumps to the catch block.
                  if (radioButtonDataBits7.Checked)
                  {
                      config.AppSettings.Settings["dataBits"].Value = "7";
                  }
                  else
                  {
                      config.AppSettings.Settings["dataBits"].Value = "8";
                  }

                  //Parity Bits
                  if (radioButtonParityNone.Checked)
                  {
                      config.AppSettings.Settings["parity"].Value = "None";
                  }
                  else if (radioButtonParityOdd.Checked)
                  {
                      config.AppSettings.Settings["parity"].Value = "Odd";
                  }
                  else
                  {
                      config.AppSettings.Settings["parity"].Value = "Even";
                  }

                  //Stop Bits
                  if (radioButtonStopBits1.Checked)
                  {
                      config.AppSettings.Settings["stopBits"].Value = "1";
                  }
                  else
                  {
                      config.AppSettings.Settings["stopBits"].Value = "2";
                  }

                  //Send Mail
                  if (checkBoxSendMail.Checked)
                  {
                      config.AppSettings.Settings["sendMail"].Value = "1";
                  }
                  else
                  {
                      config.AppSettings.Settings["sendMail"].Value = "0";
                  }

                  //Baudrate
                  config.AppSettings.Settings["baudrate"].Value = comboBoxBaudrate.SelectedItem.ToString();

                  //SerialPort
                  if(comboBoxSerialPort.SelectedItem !=null)
                  {
                      // The shared static field in frmMain is updated at this point, before the
                      // file is written. It keeps this value even if a later step throws.
                      config.AppSettings.Settings["serialPort"].Value = comboBoxSerialPort.SelectedItem.ToString();
                      draneRio.frmMain._serialPortforSetGetRegisters=comboBoxSerialPort.SelectedItem.ToString();
                     if(draneRio.frmMain._languageSetting=="eng")
                     {
                        lblSerialPort.Text="Serial Port :";
                     }
                     else
                      {
                        lblSerialPort.Text = "Seri Port :";
                     }
                  }
                  else
                  {
                      // When no port is selected, an asterisk is added to the label and serialPort
                      // keeps its old value. The remaining settings are still written and saved
                      // below, even though the "not recorded" message is shown.
                      if(draneRio.frmMain._languageSetting=="eng")
                      {
                           lblSerialPort.Text = "Serial Port * :";              
                      }
                      else
                      {
                          lblSerialPort.Text = "Seri Port * :";
                      }
                  
                      isSave=false;
                  }

                  
                  //readingPeriod
                  config.AppSettings.Settings["readingPeriod"].Value = comboBoxReadingPeriod.SelectedItem.ToString();

                  //Mail Period
                  config.AppSettings.Settings["mailPeriod"].Value = comboBoxMailPeriod.SelectedItem.ToString();

                 //configten adresler yazdırılıyor
                  if (isEmail(txtMailAddress1.Text))
                  {
                      // An address that fails isEmail, including an empty box, is cleared both in
                      // the text box and in the stored value. A mistyped address is therefore lost
                      // rather than kept for correction.
                      config.AppSettings.Settings["Mail_1"].Value = txtMailAddress1.Text;

                  }
                  else
                  {
                      txtMailAddress1.Text = "";
                      config.AppSettings.Settings["Mail_1"].Value = "";

                  }
                  if (isEmail(txtMailAddress2.Text))
                  {
                      config.AppSettings.Settings["Mail_2"].Value = txtMailAddress2.Text;
                  }
                  else
                  {
                      txtMailAddress2.Text = "";
                      config.AppSettings.Settings["Mail_2"].Value = "";

                  }
                  if (isEmail(txtMailAddress3.Text))
                  {
                      config.AppSettings.Settings["Mail_3"].Value = txtMailAddress3.Text;

                  }
                  else
                  {
                      txtMailAddress3.Text = "";
                      config.AppSettings.Settings["Mail_3"].Value = "";
                  }
                  if (isEmail(txtMailAddress4.Text))
                  {
                      config.AppSettings.Settings["Mail_4"].Value = txtMailAddress4.Text;
                  }

                  else
                  {
                      txtMailAddress4.Text = "";
                      config.AppSettings.Settings["Mail_4"].Value = "";
                  }
                  if (isEmail(txtMailAddress5.Text))
                  {
                      config.AppSettings.Settings["Mail_5"].Value = txtMailAddress5.Text;

                  }
                  else
                  {
                      txtMailAddress5.Text = "";
                      config.AppSettings.Settings["Mail_5"].Value = "";

                  }
                  //configten adresler yazdırılıyor bitti.


                  //Xml'e kaydedilir.
                  config.AppSettings.SectionInformation.ForceSave = true;
                  // ForceSave makes the appSettings section count as changed so that Modified mode
                  // writes it. RefreshSection drops the cached section, so later AppSettings
                  // reads, including the next Load, see the new values.
                  config.Save(ConfigurationSaveMode.Modified);
                  ConfigurationManager.RefreshSection("appSettings");

                  

                  // The message depends only on whether a port was chosen; all other values have
                  // already been saved at this point.
                  if (isSave)
                  {
                      if(draneRio.frmMain._languageSetting != "eng")
                      {
                           MessageBox.Show("Ayarlar kaydedildi.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }
                      else
                          {
                              MessageBox.Show("Configuration is recorded..", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }
                  }
                  else
                  {
                      // Same port-missing message in both languages; anything other than "eng"
                      // gets the Turkish text.
                      if(draneRio.frmMain._languageSetting != "eng")
                      {
                       MessageBox.Show("Kayıt yapılamadı , takılı COM port var ise seçip kayıt edin.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                      
                      }
                      else
                          {
                              MessageBox.Show("Configuration is not recorded , Please select connected COM port and save parameters.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }
                  }
              }
              catch (Exception)
              {
                  // This branch covers missing keys, an unselected baudrate, reading-period or
                  // mail-period combo, and a failed file write. Text boxes cleared and label
                  // changes made before the exception are not undone.
                  if(draneRio.frmMain._languageSetting != "eng")
                  {
                       MessageBox.Show("Kayıt yapılamadı , lütfen değerleri seçiniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  }
                  else
                      {
                          MessageBox.Show("Please enter values,configuration is not recorded.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  }
              }
         }
        else
         {
             // While connected, no control or setting is touched; only the message is shown.
             if(draneRio.frmMain._languageSetting != "eng")
             {
                    MessageBox.Show("Kayıt yapılamadı , lütfen önce bağlantıyı kapatınız.", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             }
             else
                 {
                     MessageBox.Show("Please close connection , configuration is not recorded .", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             }
         }
      }

        
        //Mail Format Function
        public static bool isEmail(string emailAddress)
        {
            // A null or empty address returns false before any pattern is built.
            if (string.IsNullOrEmpty(emailAddress))
            return false;
            else
            {
                System.Text.RegularExpressions.Regex emailRegex =
                    new System.Text.RegularExpressions.Regex
                    (@"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");

                // The ^ and $ anchors mean the whole string must match, so leading or trailing
                // spaces make the address invalid.
                return emailRegex.IsMatch(emailAddress);
            }
        }

    }
}
