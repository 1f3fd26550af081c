/*
 * Lets the user pick a project device and one of its registers, see any stored alarm limits and
 * definition for that pair, and add, adjust or delete that alarm record through Alarm's static
 * database methods; the three edit buttons act only while frmMain._isConnected is false. Choosing
 * a device fills the parameter list and caches the device label. Choosing a parameter caches its
 * name and register type, then loads the stored record. createAlarmObject builds an Alarm from
 * those cached strings for every button, and each successful edit raises the static
 * updateAlarmList event. On load the form also subscribes to two static events of
 * frmDeviceAdditionDeletion, which rebuild the device list and purge alarm records of a removed
 * device.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.Linq;

namespace draneRio
{
    public partial class frmAlarmConfig : DockContent
    {
        //Public variables
        public string comboBoxProjectDevicesTex = "";
        /// <summary>
        /// Like comboBoxProjectDevicesTex above, this caches the current selection as text.
        /// createAlarmObject reads only these two strings, not the combo boxes, and an empty string
        /// means nothing is chosen.
        /// </summary>
        public string comboBoxParametersText = "";
        /// <summary>
        /// Set by getAlarmConfig from the register's RegisterType column. When it is "Discrete",
        /// btnAlarmDelete_Click leaves the text fields untouched.
        /// </summary>
        public string regType = "";
        public delegate void delegateUpdateAlarmList();
        /// <summary>
        /// Raised after a successful add, adjust or delete. It is invoked with no null check, so at
        /// least one handler must be subscribed before any of those succeed.
        /// </summary>
        public static event delegateUpdateAlarmList updateAlarmList;

        public frmAlarmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. Device labels are added in the order of
        /// frmMain._listProjectDevices. The designer's Turkish texts stay unless the language
        /// setting is "eng".
        /// </summary>
        private void frmAlarm_Load(object sender, EventArgs e)
        {
            this.CloseButtonVisible = false;
            comboBoxProjectDevices.Items.Clear();
            // These are static events: the handlers that reference this form instance are
            // removed again when it closes.
            frmDeviceAdditionDeletion.reloadProjectDeviceList += frmDeviceAdditionDeletion_reloadProjectDeviceList;
            frmDeviceAdditionDeletion.updateAlarmConfiguration += frmDeviceAdditionDeletion_updateAlarmConfiguration;
            // An anonymous method is used here because it can reach the two named handlers and
            // detach them from the static events when this instance closes.
            this.FormClosed += delegate
            {
                frmDeviceAdditionDeletion.reloadProjectDeviceList -= frmDeviceAdditionDeletion_reloadProjectDeviceList;
                frmDeviceAdditionDeletion.updateAlarmConfiguration -= frmDeviceAdditionDeletion_updateAlarmConfiguration;
            };
            foreach (projectDevice _device in frmMain._listProjectDevices)
            {
                comboBoxProjectDevices.Items.Add(_device.deviceLabel);
            }
            // Only the exact value "eng" switches to English. Every other value keeps the Turkish
            // texts, and each message in this class follows the same test.
            if (frmMain._languageSetting == "eng")
            {
                this.btnAlarmAdd.Text = "Add Alarm";
                this.btnAlarmAdjust.Text = "Adjust Alarm";
                this.btnAlarmDelete.Text = "Delete Alarm";
                this.btnAlarmList.Text = "Alarm List";
                this.lblDeviceName.Text = "Device :";
                this.lblParameters.Text = "Parameter :";
                this.lblUpLimit.Text = "Up Limit :";
                this.lblLowerLimit.Text = "Low Limit :";
                this.lblAlarmDefinition.Text = "Alarm Definition :";
                this.Text = "Set Alarm";
            }
        }

        /// <summary>
        /// Builds an Alarm from the cached selection and fills it from the text fields. It saves
        /// the alarm as a new record and raises updateAlarmList on success. If createAlarmObject
        /// fails, it has already shown its own message, so nothing more happens here.
        /// </summary>
        private void btnAlarmAdd_Click(object sender, EventArgs e)
        {
            if (!frmMain._isConnected)
            {
                bool _result = false;
                //Create Alarm object
                Alarm _tmpAlarm = createAlarmObject(out _result);
                if (_result)
                {
                    float _tmpLowVal;
                    float _tmpUpVal;

                    // Parsing uses the invariant culture whatever the machine locale, with ',' read
                    // as the decimal mark as well as '.'. For example, "12,5" and "12.5" give 12.5.
                    bool _tmpLowValIsCreated = float.TryParse(this.txtLowLimit.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _tmpLowVal);
                    bool _tmpUpValIsCreated = float.TryParse(this.txtUpLimit.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _tmpUpVal);
                    
                    // Unlike btnAlarmAdjust_Click, adding also requires a non-empty definition. A
                    // failed parse of either limit and an empty definition lead to the same "fill
                    // in all fields" message.
                    if (_tmpLowValIsCreated && _tmpUpValIsCreated && this.txtAlarmDefinition.Text != "")
                    {

                        _tmpAlarm._lowLimit = _tmpLowVal;
                        _tmpAlarm._upLimit = _tmpUpVal;
                        // A zero ID is passed for every new record.
                        _tmpAlarm._alarmConfigID = 0;
                        _tmpAlarm._definition = this.txtAlarmDefinition.Text;
                        // The index is the position in comboBoxParameters, which
                        // comboBoxProjectDevices_SelectedIndexChanged fills in order. The PV
                        // register is 0, and the PV_1 register, when present, is 1.
                        _tmpAlarm._parameter_index = Convert.ToByte(this.comboBoxParameters.SelectedIndex);
 
                        // A false result is reported to the user as an alarm record already
                        // existing for this device and parameter.
                        if (Alarm.saveAlarmConfigToDatabase(_tmpAlarm))
                        {
                            if (frmMain._languageSetting != "eng")
                                MessageBox.Show(_tmpAlarm._deviceLabel + "cihazı " + _tmpAlarm._parameterName + " parametresi için alarm oluşturuldu.", "Alarm oluşturuldu.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show("Alarm is configured for " + _tmpAlarm._parameterName + "parameter of " + _tmpAlarm._deviceLabel + " device.", "Alarm is configured.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            updateAlarmList();
                        }
                        else
                        {
                            if (frmMain._languageSetting != "eng")
                                MessageBox.Show("Bu parametre için alarm kaydı mevcut. Kayıt güncellenebilir ya da silinip yeniden kaydedilebilir.", "Alarm kaydı yapılamadı.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show("Alarm record is exist for this parameter.Alarm record can be updated or can be re-added after deletion.", "Alarm is not recorded", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }                        
                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                            MessageBox.Show("Lütfen tüm alanları doldurunuz.", "Lütfen tüm alanları doldurunuz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Please fill in all fields.", "Please fill in all fields.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }                  
            }
            else
            {
                if (frmMain._languageSetting != "eng")
                    MessageBox.Show("Kayıt yapılamadı , lütfen önce bağlantıyı kapatınız.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Please close connection , configuration is not recorded .", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletion is keyed on the device label and parameter name taken from createAlarmObject.
        /// Limits and ID are zeroed before the call. On success the event is raised. Nothing is
        /// sent while connected.
        /// </summary>
        private void btnAlarmDelete_Click(object sender, EventArgs e)
        {
            if (!frmMain._isConnected)
            {
                bool _isCreated = false;
                Alarm _tmpAlarm = createAlarmObject(out _isCreated);

                if (_isCreated)
                {
                    _tmpAlarm._lowLimit = 0;
                    _tmpAlarm._upLimit = 0;
                    _tmpAlarm._alarmConfigID = 0;
                    if (Alarm.deleteAlarmConfigFromDatabase(_tmpAlarm))
                    {
                        if (frmMain._languageSetting != "eng")
                            MessageBox.Show("Alarm kaydı silindi.", "Alarm silindi.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show("Alarm configuration is deleted.", "Alarm configuration is deleted.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Discrete registers keep their fields, which getAlarmConfig set disabled
                        // with "0" limits. For other types, the limits and the definition are
                        // cleared after the delete.
                        if (regType != "Discrete")
                        {
                            this.txtLowLimit.Text = "";
                            this.txtUpLimit.Text = "";
                            this.txtAlarmDefinition.Text = "";
                        }                        
                        updateAlarmList();
                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                            MessageBox.Show("Alarm kaydı silinemedi,tekrar deneyiniz.", "Alarm kaydı silinemedi.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Alarm is not deleted try again.", "Alarm is not deleted.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                if (frmMain._languageSetting != "eng")
                    MessageBox.Show("Kayıt silinemedi , lütfen önce bağlantıyı kapatınız.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Please close connection , configuration is not deleted.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Follows the same steps as btnAlarmAdd_Click, but an empty definition is accepted and
        /// _parameter_index is not set. The record is updated through adjustAlarmConfigFromDatabase
        /// rather than saved as new.
        /// </summary>
        private void btnAlarmAdjust_Click(object sender, EventArgs e)
        {
            if (!frmMain._isConnected)
            {
                bool _result = false;
                //Create Alarm object
                Alarm _tmpAlarm = createAlarmObject(out _result);
               
                if (_result)
                {
                    float _tmpLowVal;
                    float _tmpUpVal;
                    // The same culture-independent parse as in btnAlarmAdd_Click is used, so
                    // "3,75" and "3.75" both give 3.75.
                    bool _tmpLowValIsCreated = float.TryParse(this.txtLowLimit.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _tmpLowVal);
                    bool _tmpUpValIsCreated = float.TryParse(this.txtUpLimit.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _tmpUpVal);
                    if (_tmpLowValIsCreated && _tmpUpValIsCreated)
                    {
                        _tmpAlarm._lowLimit = _tmpLowVal;
                        _tmpAlarm._upLimit = _tmpUpVal;
                        _tmpAlarm._alarmConfigID = 0;
                        _tmpAlarm._definition = this.txtAlarmDefinition.Text;
                        if (Alarm.adjustAlarmConfigFromDatabase(_tmpAlarm))
                        {
                            if (frmMain._languageSetting != "eng")
                                MessageBox.Show(_tmpAlarm._deviceLabel + "cihazı " + _tmpAlarm._parameterName + " parametresi için alarm düzenlendi.", "Alarm düzenlendi.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show("Alarm is adjusted for " + _tmpAlarm._parameterName + "parameter of " + _tmpAlarm._deviceLabel + " device.", "Alarm is adjusted.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            updateAlarmList();
                        }
                        else
                        {
                            if (frmMain._languageSetting != "eng")
                                MessageBox.Show("Alarm kaydı güncellenemedi.", "Alarm kaydı güncellenemedi.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show("Alarm is not adjusted try again.", "Alarm is not adjusted", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                            MessageBox.Show("Lütfen geçerli değerler giriniz.", "Lütfen geçerli değerler giriniz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Please enter valid values.", "Please enter valid values.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                  
                }
            }
            else
            {
                if (frmMain._languageSetting != "eng")
                    MessageBox.Show("Kayıt güncellenemedi , lütfen önce bağlantıyı kapatınız.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Please close connection , configuration is not updated .", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Handles comboBoxParameters.SelectedIndexChanged. It finds the selected device's register
        /// table and takes the chosen register's type and definition. It shows the definition,
        /// caches the parameter name and regType, and then loads any stored alarm into the text
        /// fields. First() throws if no device or register matches the selected text.
        /// </summary>
        private void getAlarmConfig(object sender, EventArgs e)
        {
            this.comboBoxProjectDevicesTex = this.comboBoxProjectDevices.SelectedItem.ToString();
            //remark: According to selected device and parameter datatype is controlled
            var _resultListRegType = from d in frmMain._listProjectDevices
                                     where d.deviceLabel == this.comboBoxProjectDevicesTex
                                     select d.tblDeviceRegister;

          
            // Each call to First() on this deferred query runs it again over the register table.
            // All of those calls see the same selection, so they all return the same row.
            var _result = from r in _resultListRegType.First().AsEnumerable()
                          where r.Field<string>("RegisterName") == this.comboBoxParameters.SelectedItem.ToString()
                          select new
                          {
                              regType = r.Field<string>("RegisterType"),
                              regDefinition = r.Field<string>("RegisterDefinition")
                          };
            // The definition holds two parts joined by '_'. The first part is shown in Turkish
            // mode and the second in English mode, so a definition "A_B" shows "A." or "B.".
            if (frmMain._languageSetting != "eng")
                MessageBox.Show(_result.First().regDefinition.Split('_').ElementAt(0) + ".", "Seçilen registerın gösterdiği veri.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(_result.First().regDefinition.Split('_').ElementAt(1) + ".", "Data which is indicated by selected register.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // This has to be set before any delete. btnAlarmDelete_Click uses it to decide whether
            // to clear the fields.
            regType = _result.First().regType;
            bool _isCreated = false;
            bool _isFounded = false;

            // Cached before createAlarmObject is called just below, because that method reads this
            // field rather than the combo box.
            this.comboBoxParametersText = this.comboBoxParameters.SelectedItem.ToString();
            
                if (this.comboBoxProjectDevicesTex != "")
                {
                    Alarm _tmpAlarm = createAlarmObject(out _isCreated);
                    if (_isCreated)
                    {
                        // Non-Discrete registers get editable limit fields. Stored limits, or
                        // empty fields when none exist, let the user type values for Add or
                        // Adjust.
                        if (_result.First().regType != "Discrete")
                        {
                            this.txtLowLimit.Enabled = true;
                            this.txtUpLimit.Enabled = true;
                            _tmpAlarm._lowLimit = 0;
                            _tmpAlarm._upLimit = 0;
                            _tmpAlarm._alarmConfigID = 0;
                            _tmpAlarm._definition = "";
                            // The returned object replaces the local one. _isFounded tells whether
                            // a record existed for this device and parameter.
                            _tmpAlarm = Alarm.getAlarmConfigFromDatabase(_tmpAlarm, out _isFounded);

                            if (_isFounded)
                            {
                                // The value is formatted with '.' whatever the machine locale, so
                                // 12.5 is shown as "12.5". That text parses back unchanged in the
                                // button handlers.
                                NumberFormatInfo _tmpNumberFormatInfo = new NumberFormatInfo();
                                _tmpNumberFormatInfo.NumberDecimalSeparator = ".";
                                this.txtLowLimit.Text = _tmpAlarm._lowLimit.ToString(_tmpNumberFormatInfo);
                                this.txtUpLimit.Text = _tmpAlarm._upLimit.ToString(_tmpNumberFormatInfo);
                                this.txtAlarmDefinition.Text = _tmpAlarm._definition;
                            }
                            else
                            {
                                this.txtLowLimit.Text = "";
                                this.txtUpLimit.Text = "";
                                this.txtAlarmDefinition.Text = "";
                            }

                            // This check runs after the fields have been filled or cleared. A null
                            // result only adds a read-error message.
                            if (_tmpAlarm == null)
                            {
                                if (frmMain._languageSetting != "eng")
                                    MessageBox.Show("Alarm konfigurasyonu okunamadı.", "Alarm konfigurasyonu okunamadı.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("Alarm configuration could not be read.", "Alarm configuration could not be read.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Discrete registers always get disabled limit fields. The user can
                            // still edit the definition.
                            _tmpAlarm._lowLimit = 0;
                            _tmpAlarm._upLimit = 0;
                            _tmpAlarm._alarmConfigID = 0;
                            _tmpAlarm._definition = "";
                            _tmpAlarm = Alarm.getAlarmConfigFromDatabase(_tmpAlarm, out _isFounded);

                            if (_isFounded)
                            {
                                // Unlike the non-Discrete branch, these use the current culture's
                                // ToString. The result is only displayed, because the fields
                                // cannot be edited.
                                this.txtLowLimit.Text = _tmpAlarm._lowLimit.ToString();
                                this.txtUpLimit.Text = _tmpAlarm._upLimit.ToString();
                                this.txtAlarmDefinition.Text = _tmpAlarm._definition;
                                this.txtLowLimit.Enabled = false;
                                this.txtUpLimit.Enabled = false;
                            }
                            else
                            {
                                // When no record exists, "0" is shown in both disabled fields.
                                // Both parse successfully, so Add and Adjust can still proceed for
                                // a Discrete register.
                                this.txtLowLimit.Text = "0";
                                this.txtUpLimit.Text = "0";
                                this.txtAlarmDefinition.Text = "";
                                this.txtLowLimit.Enabled = false;
                                this.txtUpLimit.Enabled = false;
                            }

                            if (_tmpAlarm==null)
                            {
                                if (frmMain._languageSetting != "eng")
                                    MessageBox.Show("Alarm konfigurasyonu okunamadı.", "Alarm konfigurasyonu okunamadı.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                    MessageBox.Show("Alarm configuration could not be read.", "Alarm configuration could not be read.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    if (frmMain._languageSetting != "eng")
                        MessageBox.Show("Cihaz seçiniz", "Cihaz seçiniz", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Please select device", "Please select device", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            
        }

        /// <summary>
        /// Builds an Alarm from the two cached selection strings. Both must be non-empty. Otherwise
        /// it shows a message, sets _isCreated to false and returns null. Callers test the flag
        /// before touching the result.
        /// </summary>
        private Alarm createAlarmObject(out bool _isCreated)
        {
            Alarm _tmpAlarm = new Alarm();

            if (this.comboBoxProjectDevicesTex != "" && this.comboBoxParametersText != "")
            {
                _tmpAlarm._deviceLabel = this.comboBoxProjectDevicesTex;
                _tmpAlarm._parameterName = this.comboBoxParametersText;
                _isCreated = true;
                return _tmpAlarm;
            }
            else
            {
                if (frmMain._languageSetting != "eng")
                    MessageBox.Show("Lütfen cihaz ve parametre bilgilerini seçiniz.", "Lütfen cihaz ve parametre bilgilerini seçiniz.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Please select device and parameter informations", "Please select device and parameter informations.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _isCreated = false;
                return null;
            }
        }

        /// <summary>
        /// The device label is cached from the selection. Because the cached parameter name is
        /// reset, createAlarmObject fails until a parameter is chosen again, which also makes
        /// getAlarmConfig run.
        /// </summary>
        private void comboBoxProjectDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxProjectDevicesTex = this.comboBoxProjectDevices.SelectedItem.ToString();
            // Parameters belong to the selected device, so the old list, and the parameter cached
            // from it, are cleared before the new device's registers are added.
            this.comboBoxParameters.Items.Clear();
            this.comboBoxParametersText = "";
            var _results = from d in frmMain._listProjectDevices
                           where d.deviceLabel == (string)(sender as ComboBox).SelectedItem
                           select d;
            // The PV register is always added first. The PV_1 register is added only when it is
            // not null, so the list holds one or two entries.
            this.comboBoxParameters.Items.Add(_results.First().PVRegisterName);
            if (_results.First().PV_1RegisterName != null)
                this.comboBoxParameters.Items.Add(_results.First().PV_1RegisterName);
        }

        private void txtLowLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtUpLimit_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Runs when frmDeviceAdditionDeletion raises reloadProjectDeviceList. Both lists and both
        /// cached strings are cleared, so any edit button shows the selection message until the
        /// user picks a device and parameter again. The text fields keep their contents.
        /// </summary>
        private void frmDeviceAdditionDeletion_reloadProjectDeviceList()
        {
            this.comboBoxProjectDevices.Items.Clear();
            this.comboBoxParameters.Items.Clear();
            this.comboBoxProjectDevicesTex = "";
            this.comboBoxParametersText = "";
            // The device labels are refilled from the current frmMain._listProjectDevices, in the
            // same order as on load.
            foreach (projectDevice _device in frmMain._listProjectDevices)
            {
                comboBoxProjectDevices.Items.Add(_device.deviceLabel);
            }
        }

        /// <summary>
        /// Removes every stored alarm configuration whose device label matches, then submits once.
        /// A failing query or submit is reported with the message Delete shows.
        /// </summary>
        private void frmDeviceAdditionDeletion_updateAlarmConfiguration(string deviceLabel)
        {
            try
            {
                var _configResults = from a in frmMain.db.TblAlarmConfigList
                                     where a.DeviceLabel == deviceLabel
                                     select a;

                foreach (TblAlarmConfigList _listAlarmConfig in _configResults)
                {
                    // DeleteOnSubmit only marks each row. The single SubmitChanges below commits
                    // them all together. When no row matches, it submits nothing to change.
                    frmMain.db.TblAlarmConfigList.DeleteOnSubmit(_listAlarmConfig);
                }
                frmMain.db.SubmitChanges();
            }
            catch (Exception)
            {
                if (frmMain._languageSetting != "eng")
                    MessageBox.Show("Alarm kaydı silinemedi,tekrar deneyiniz.", "Alarm kaydı silinemedi.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Alarm is not deleted try again.", "Alarm is not deleted.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each click opens a new non-modal frmConfiguratedAlarms window, so several can be open at
        /// once.
        /// </summary>
        private void btnAlarmList_Click(object sender, EventArgs e)
        {
            frmConfiguratedAlarms _configuratedAlarms = new frmConfiguratedAlarms();
            _configuratedAlarms.Show();
        }
    }
}
