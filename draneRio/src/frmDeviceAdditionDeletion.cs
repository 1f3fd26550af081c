/*
 * A docked panel that adds devices to the project database and removes them, keeping a combo box,
 * an icon list view, frmMain's shared device list and each device's own SQL table in step. Load
 * fills the group combo from the subfolders of xmlDeviceList, and picking a group fills the device
 * combo from that folder's .xml files. The add button validates the entries, inserts a
 * TblProjectDevice row, rebuilds frmMain._listProjectDevices and creates the device's table.
 * Removal deletes the row, drops the table, clears the device's alarms and reloads the lists. Both
 * buttons do nothing but show a message while frmMain._isConnected is true, and both raise the
 * static events after a successful change.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Xml.Serialization;
using Modbus.Device;
using Modbus.Data;
using Modbus.Utility;
using Modbus.IO;
using Modbus.Message;
using System.IO;
using draneRio.Classes;
using System.Linq;


namespace draneRio
{
    public partial class frmDeviceAdditionDeletion : DockContent
    {
        /// <summary>
        /// Raised with no argument after a device is added or removed, so other forms can reload
        /// their device lists. It is invoked without a null check, so a handler must be attached
        /// before either button succeeds, or the call throws NullReferenceException.
        /// </summary>
        public delegate void delegateReloadProjectDeviceList();
        public static event delegateReloadProjectDeviceList reloadProjectDeviceList;
        /// <summary>
        /// Raised with the removed device's label before that device's alarms are cleared from the
        /// database. It has the same precondition: a subscriber must be attached.
        /// </summary>
        public delegate void delegateUpdateAlarmConfiguration(string deviceLabel);
        public static event delegateUpdateAlarmConfiguration updateAlarmConfiguration;
        public frmDeviceAdditionDeletion()
        {
            InitializeComponent();     
        }
        /// <summary>
        /// Name of the group subfolder under xmlDeviceList last chosen in comboBoxDeviceGroup. It
        /// is combined with the startup path to find the .xml files for comboBoxDeviceList.
        /// </summary>
        private string deviceGroupFolderName = "";
        private void frmDeviceAdditionDeletion_Load(object sender, EventArgs e)
        {
            this.CloseButtonVisible = false;
            // The designer captions are Turkish, and only "eng" switches them to English. In that
            // mode the label box is also emptied and turned black, because the placeholder
            // Enter/Leave handling below runs only for the Turkish setting.
            if (frmMain._languageSetting == "eng")
            {
                this.toolStripBtnAddDevice.Text = "Add Device";
                this.toolStripBtnRemoveDevice.Text = "Remove Device";
                this.grpBoxAddDevice.Text = "Device Parameters";
                this.lblDeviceLabel.Text = "Device Tag :";
                this.lblDeviceAddress.Text = "Device Add :";
                this.lblDevice.Text = "Device :";
                this.grpBoxDevices.Text = "My Devices";
                this.lblDeviceGroup.Text = "Device Group :";
                this.txtDeviceLabel.Text = "";
                this.txtDeviceLabel.ForeColor = System.Drawing.Color.Black;
            }
            // Each subfolder is one device group, and its last path segment becomes the combo
            // entry. Directory.GetDirectories throws if xmlDeviceList does not exist under the
            // startup path.
            string[] groups = Directory.GetDirectories(Application.StartupPath+"\\xmlDeviceList");
            foreach (var group in groups)
            {
                this.comboBoxDeviceGroup.Items.Add(Path.GetFileNameWithoutExtension(group));
            }
            fillComboBoxProjectDevicesANDListView();
        }
        /// <summary>
        /// Called once from Load. It adds columns and rows without clearing anything first, so it
        /// expects an empty list view and an empty project-device combo. Each entry in
        /// frmMain._listProjectDevices yields one combo item and one list row.
        /// </summary>
        private void fillComboBoxProjectDevicesANDListView()
        {
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.LabelEdit = true;
            this.listView1.AllowColumnReorder = true;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            if (frmMain._languageSetting != "eng")
            {
                this.listView1.Columns.Add("Cihaz Etiketi", 150, HorizontalAlignment.Center);
                this.listView1.Columns.Add("Adres", 50, HorizontalAlignment.Center);
                this.listView1.Columns.Add("Ürün", 70, HorizontalAlignment.Center);
            }
            else
            {
                this.listView1.Columns.Add("Device Label", 150, HorizontalAlignment.Center);
                this.listView1.Columns.Add("Address", 50, HorizontalAlignment.Center);
                this.listView1.Columns.Add("Product", 70, HorizontalAlignment.Center);
            }
            // Every .jpg in the Devices folder becomes an icon keyed by its file name without
            // extension. A row finds its icon when its product name matches that key.
            string[] iconList = Directory.GetFiles(Application.StartupPath + "\\Devices", "*.jpg");
            System.Windows.Forms.ImageList imageList1 = new System.Windows.Forms.ImageList();
            imageList1.ImageSize = new System.Drawing.Size(96, 96);
            foreach (string name in iconList)
            {
                // The loaded image is copied into a new Bitmap and then disposed by the using
                // block. This means the image list does not keep the .jpg file open.
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(name))
                    imageList1.Images.Add(Path.GetFileNameWithoutExtension(name), new System.Drawing.Bitmap(img));
            }
            this.listView1.SmallImageList = imageList1;
            foreach (var item in frmMain._listProjectDevices)
            {
                comboBoxProjectDevices.Items.Add(item.deviceLabel);
                // IndexOf returns -1 when no icon key equals the product name. That row is then
                // shown without an image.
                var index = this.listView1.SmallImageList.Images.Keys.IndexOf(item.productName); 
                this.listView1.Items.Add(createListViewItem(item,index));
            }
        }
        /// <summary>
        /// Builds a row in the same column order set up above: label as the main text, then
        /// address, then product name. The image index refers into the SmallImageList.
        /// </summary>
        public System.Windows.Forms.ListViewItem createListViewItem(projectDevice item, int imageIndex)
        {
            var prj = new System.Windows.Forms.ListViewItem(item.deviceLabel, imageIndex);
            prj.SubItems.Add(item.devicesAdress.ToString());
            prj.SubItems.Add(item.productName);
            return prj;
        }
        /// <summary>
        /// All three checks run even when an earlier one fails, so every invalid field gets a red
        /// caption with an asterisk in one click. Each check sets a flag, and the row is inserted
        /// only when all three flags are true.
        /// </summary>
        private void toolStripBtnAddDevice_Click(object sender, EventArgs e)
        {
            if (!frmMain._isConnected)
            {
                bool controlProductComboBox = false;//true= productes select false=products not select
                bool controlAddressTextBox = false;//true= not empty false=has empty
                bool controlDeviceLabelTextBox = false;//true= not in db false=already in db
                string selectedProduct = "";
                // Only the device combo's text is tested here. The group is read later from
                // comboBoxDeviceGroup.SelectedItem when the row is built.
                if (comboBoxDeviceList.Text != "")
                {
                    controlProductComboBox = true;
                    selectedProduct = comboBoxDeviceList.Text;
                    this.lblDevice.ForeColor = System.Drawing.Color.Black;
                    this.lblDeviceGroup.ForeColor = System.Drawing.Color.Black;
                    if (frmMain._languageSetting == "eng")
                    {
                        this.lblDevice.Text = "Device :";
                        this.lblDeviceGroup.Text = "Device Group :";
                    }
                    else
                    {
                        this.lblDevice.Text = "Cihaz :";
                        this.lblDeviceGroup.Text = "Cihaz Grubu :";
                    }
                }
                else
                {
                    if (frmMain._languageSetting == "eng")
                    {
                        System.Windows.Forms.MessageBox.Show("Please select device group and then device.", "Select device and group.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Lütfen cihaz grubu ve sonra cihaz seçiniz.", "Cihaz grubu ve cihaz seçiniz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.lblDevice.ForeColor = System.Drawing.Color.Red;
                    this.lblDeviceGroup.ForeColor = System.Drawing.Color.Red;
                    if (frmMain._languageSetting == "eng")
                    {
                        this.lblDevice.Text = "Device * :";
                        this.lblDeviceGroup.Text = "Device Group * :";
                    }
                    else
                    {
                        this.lblDevice.Text = "Cihaz * :";
                        this.lblDeviceGroup.Text = "Cihaz Grubu  * :";
                    }
                }

                // The address is a one-byte Modbus unit id.
                if (byte.TryParse(txtDeviceAddress.Text, out byte _address))
                {
                    // Reached only for text in the range 0 to 255. For example, "17" passes, while
                    // "" or "300" fails TryParse and marks the address caption red instead.
                    controlAddressTextBox = true;
                    this.lblDeviceAddress.ForeColor = System.Drawing.Color.Black;
                    if (frmMain._languageSetting == "eng")
                    {
                        this.lblDeviceAddress.Text = "Device Adr :";

                    }
                    else
                    {
                        this.lblDeviceAddress.Text = "Cihaz Adresi :";
                    }
                }
                else
                {
                    this.lblDeviceAddress.ForeColor = System.Drawing.Color.Red;
                    if (frmMain._languageSetting == "eng")
                    {
                        this.lblDeviceAddress.Text = "Device Adr * :";
                    }
                    else
                    {
                        this.lblDeviceAddress.Text = "Cihaz Adresi * :";
                    }
                }
                // The Turkish placeholder counts as empty. A label already stored in
                // TblProjectDevice is rejected with a message, which keeps labels unique and lets
                // removal look a row up by label alone.
                if (txtDeviceLabel.Text != "" && txtDeviceLabel.Text != "Sadece Harf, Rakam Kullanınız!")
                {
                    int count = frmMain.db.TblProjectDevice.Where(p => p.DeviceLabel == txtDeviceLabel.Text).Count();
                    if (count < 1)
                    {
                        controlDeviceLabelTextBox = true;
                        this.lblDeviceLabel.ForeColor = System.Drawing.Color.Black;
                        if (frmMain._languageSetting == "eng")
                        {
                            this.lblDeviceLabel.Text = "Device Tag :";

                        }
                        else
                        {
                            this.lblDeviceLabel.Text = "Cihaz Etiketi :";
                        }
                    }
                    else
                    {
                        if (frmMain._languageSetting == "eng")
                        {
                            System.Windows.Forms.MessageBox.Show("Device exist with same tag in database , please enter different tag.", "Please enter different tag.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Aynı etikette cihaz bulunmaktadır , lütfen farklı bir etiket giriniz.", "Aynı etikette cihaz bulunmaktadır , lütfen farklı bir etiket giriniz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.lblDeviceLabel.ForeColor = System.Drawing.Color.Red;
                        if (frmMain._languageSetting == "eng")
                        {
                            this.lblDeviceLabel.Text = "Device Tag * :";
                        }
                        else
                        {
                            this.lblDeviceLabel.Text = "Cihaz Etiketi * :";
                        }
                    }
                }
                else
                {
                    this.lblDeviceLabel.ForeColor = System.Drawing.Color.Red;
                    if (frmMain._languageSetting == "eng")
                    {
                        this.lblDeviceLabel.Text = "Device Tag * :";

                    }
                    else
                    {
                        this.lblDeviceLabel.Text = "Cihaz Etiketi * :";
                    }
                }
                if (controlProductComboBox == true && controlAddressTextBox == true && controlDeviceLabelTextBox == true)
                {
                    // The new row takes its product name and group from the two combo selections.
                    // It starts with an empty explanation, IsDeviceSelected set to true and
                    // DesimalPointValue set to 1.
                    TblProjectDevice newProjectDevice = new TblProjectDevice
                    {
                        DeviceLabel = txtDeviceLabel.Text,
                        DeviceAddress = Convert.ToInt16(txtDeviceAddress.Text),
                        ProductName = comboBoxDeviceList.SelectedItem.ToString(),
                        ProductExplanation = "",
                        IsDeviceSelected = true,
                        ProductGroup = comboBoxDeviceGroup.SelectedItem.ToString(),
                        DesimalPointValue=1
                    };
                    // This only queues the insert. SubmitChanges below writes it, and every later
                    // step depends on that write succeeding, so any exception jumps straight to
                    // the message box.
                    frmMain.db.TblProjectDevice.InsertOnSubmit(newProjectDevice);
                    try
                    {
                        frmMain.db.SubmitChanges();
                        comboBoxProjectDevices.Items.Add(txtDeviceLabel.Text);
                        // frmMain's list is rebuilt from the database first. The new list-view row
                        // is then built from that rebuilt entry, so it carries the same fields as
                        // rows created on Load.
                        frmMain.fillProjectDevicesList();
                        var prj = frmMain._listProjectDevices.Where(d => d.deviceLabel == txtDeviceLabel.Text);
                        var index = this.listView1.SmallImageList.Images.Keys.IndexOf(prj.First().productName);
                        this.listView1.Items.Add(createListViewItem(prj.First(),index));
               
                        comboBoxProjectDevices.Refresh();
                        this.listView1.Refresh();
                        reloadProjectDeviceList();
                        // Creates the table named after the new label. This runs only after the
                        // row is committed and after subscribers have been told to reload.
                        SqlScripts.createTable(newProjectDevice.DeviceLabel);  
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
            else
            {
                if (frmMain._languageSetting == "eng")
                {
                    System.Windows.Forms.MessageBox.Show("Please close connection before process.", "Close connection.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen önce bağlantıyı kapatınız.", "Bağlantıyı kapatınız.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Removes the device selected in comboBoxProjectDevices from the database, its table, its
        /// alarms and every list, in that order.
        /// </summary>
        private void toolStripBtnRemoveDevice_Click(object sender, EventArgs e)
        {
            if (!frmMain._isConnected)
            {
                if (comboBoxProjectDevices.SelectedItem != null)
                {
                       // Because labels are kept unique when devices are added, First picks the
                       // single row for the selected label.
                       var product = from d in frmMain.db.TblProjectDevice
                                      where d.DeviceLabel == comboBoxProjectDevices.SelectedItem.ToString()
                                      select d;
                       frmMain.db.TblProjectDevice.DeleteOnSubmit(product.First());
                       try
                       {
                           frmMain.db.SubmitChanges();
                           // The device's data table is dropped only once the row deletion is
                           // submitted, so a failed submit keeps both. The label is the row's.
                           SqlScripts.deleteTable(comboBoxProjectDevices.SelectedItem.ToString());
                           // Every list row whose first column equals the removed label is taken
                           // out of the list view.
                           foreach (var item in this.listView1.Items)
                           {
                               if ((item as System.Windows.Forms.ListViewItem).Text == comboBoxProjectDevices.SelectedItem.ToString())
                               {
                                   this.listView1.Items.Remove(item as System.Windows.Forms.ListViewItem);
                               }
                           }
                           // SelectedItem is read again at each step, so removing it from the
                           // combo must come after every use of the label. Alarm subscribers are
                           // notified before the alarm rows are cleared.
                           updateAlarmConfiguration(comboBoxProjectDevices.SelectedItem.ToString());
                           SqlScripts.clearsAlarmByDevice(comboBoxProjectDevices.SelectedItem.ToString());
                           comboBoxProjectDevices.Items.Remove(comboBoxProjectDevices.SelectedItem);
                           frmMain.fillProjectDevicesList();
                           comboBoxProjectDevices.Refresh();
                           this.listView1.Refresh();
                           // frmMain's alarm list is reloaded only after clearAlarmsByDevice has
                           // run, so it no longer holds the removed device's alarms.
                           frmMain.fillProjectAlarmList();
                           reloadProjectDeviceList();
                       }
                       catch (Exception ex)
                       {
                           System.Windows.Forms.MessageBox.Show(ex.Message);
                       }
                }
                else
                {
                    if (frmMain._languageSetting == "eng")
                    {
                        System.Windows.Forms.MessageBox.Show("Plase choose one device.", "Plase choose one device.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Lütfen cihaz seçiniz.", "Lütfen bir cihaz seçiniz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                if (frmMain._languageSetting == "eng")
                {
                    System.Windows.Forms.MessageBox.Show("Please close connection before process.", "Close connection.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen önce bağlantıyı kapatınız.", "Bağlantıyı kapatınız.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Swallows every key that is neither a digit nor a control character, so typed input stays
        /// numeric while Backspace still works. The byte check at add time still decides whether
        /// the value is valid.
        /// </summary>
        private void txtDeviceAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Changing the group clears the device combo and refills it from that group's folder. For
        /// example, a folder holding "A.xml" and "notes.txt" lists only "A"; the extension test is
        /// case-sensitive, so a file ending in ".XML" is skipped.
        /// </summary>
        private void comboBoxDeviceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            deviceGroupFolderName = this.comboBoxDeviceGroup.SelectedItem.ToString();
            this.comboBoxDeviceList.Items.Clear();
            this.comboBoxDeviceList.Text = "";
            if (this.comboBoxDeviceGroup.SelectedItem.ToString() != "")
            {
                string[] files = Directory.GetFiles(Application.StartupPath + "\\xmlDeviceList\\" + deviceGroupFolderName);
                foreach (var file in files)
                {
                    if (Path.GetExtension(file) == ".xml")
                        comboBoxDeviceList.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        /// <summary>
        /// Copies the selected project device's stored values into the entry controls. The group
        /// text is set before the product text because a matching group text can select that group,
        /// which fires the handler above and clears the device combo's text.
        /// </summary>
        private void comboBoxProjectDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProjectDevices.SelectedItem != null && comboBoxProjectDevices.SelectedItem.ToString() != "")
            {
                var selectedDeviceName = comboBoxProjectDevices.SelectedItem.ToString();
                var selectedDevice = from r in frmMain._listProjectDevices
                                        where r.deviceLabel == selectedDeviceName
                                        select r;
                if (selectedDevice.Count() > 0)
                {
                    txtDeviceLabel.Text = selectedDevice.First().deviceLabel;
                    txtDeviceAddress.Text = selectedDevice.First().devicesAdress.ToString();
                    comboBoxDeviceGroup.Text = selectedDevice.First().productGroup;
                    comboBoxDeviceList.Text = selectedDevice.First().productName;
                }
            }
        }

        /// <summary>
        /// Only in the Turkish setting: entering the box clears the designer's placeholder text and
        /// switches to black so the user types on a blank field.
        /// </summary>
        private void txtDeviceLabel_Enter(object sender, EventArgs e)
        {
            if (frmMain._languageSetting != "eng")
            {
                if (txtDeviceLabel.Text == "Sadece Harf, Rakam Kullanınız!")
                {
                    this.txtDeviceLabel.Text = "";
                    this.txtDeviceLabel.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Only in the Turkish setting: leaving the box empty puts the placeholder back in Silver.
        /// The add check treats that text as empty.
        /// </summary>
        private void txtDeviceLabel_Leave(object sender, EventArgs e)
        {
            if (frmMain._languageSetting != "eng")
            {
                if (txtDeviceLabel.Text == "")
                {
                    this.txtDeviceLabel.Text = "Sadece Harf, Rakam Kullanınız!";
                    this.txtDeviceLabel.ForeColor = System.Drawing.Color.Silver;
                }
            }
        }

        /// <summary>
        /// Shown on every hover, whatever the language setting. toolTip2's AutoPopDelay of 500000
        /// ms keeps the tip up long enough to read the character rule.
        /// </summary>
        private void txtDeviceLabel_MouseHover(object sender, EventArgs e)
        {
            this.toolTip2.Show("Harf,Rakam Harici Karakter Kullanmayınız!(Boşluk Bırakmayınız!)", this.txtDeviceLabel);
        }

    }
}
