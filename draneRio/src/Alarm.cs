/*
 * Maps alarm limit settings and received alarm events between in-memory objects and the shared
 * frmMain.db data context, and turns a received alarm into an e-mail. Configuration rows are keyed
 * by the pair of device label and parameter name, so callers must fill _deviceLabel and
 * _parameterName before using any of the single-row config methods. Writes are queued on the
 * context and committed by SubmitChanges, so changes already pending on that shared context are
 * committed with them. The single-row methods catch every exception and report failure through
 * their return value, while the list readers let exceptions reach the caller.
 */
using draneRio.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace draneRio
{
    /// <summary>
    /// One alarm configuration: the low and up limits and definition for a device parameter, plus
    /// the parameter index and runtime fields that the static methods below only partly persist.
    /// </summary>
    public class Alarm
    {
        private int _AlarmConfigID;
        private string _DeviceLabel;
        private string _ParameterName;
        private float _LowLimit;
        private float _UpLimit;
        private string _Definition;
        private float _MeasurementValue;
        private string RegType;
        private bool _AssignAlarm;
        private byte _Parameter_Index;

        /// <summary>
        /// Properties pass straight through to the fields with no validation, so nothing here stops
        /// a low limit being set above the up limit.
        /// </summary>
        public int _alarmConfigID { get { return _AlarmConfigID; } set { _AlarmConfigID = value; } }
        public string _deviceLabel { get { return _DeviceLabel; } set { _DeviceLabel = value; } }
        public string _parameterName { get { return _ParameterName; } set { _ParameterName = value; } }
        public float _lowLimit { get { return _LowLimit; } set { _LowLimit = value; } }
        public float _upLimit { get { return _UpLimit; } set { _UpLimit = value; } }
        public string _definition { get { return _Definition; } set { _Definition = value; } }
        public float _measurementValue { get { return _MeasurementValue; } set { _MeasurementValue = value; } }
        public string regType { get { return RegType; } set { RegType = value; } }
        public bool _assignAlarm { get { return _AssignAlarm; } set { _AssignAlarm = value; } }
        public byte _parameter_index { get { return _Parameter_Index; } set { _Parameter_Index = value; } }

        /// <summary>
        /// Copies limits and definition from the first row matching the label/parameter pair into
        /// _alarm and returns that same instance, with isGetAlarm telling whether a row was found.
        /// </summary>
        public static Alarm getAlarmConfigFromDatabase(Alarm _alarm, out bool isGetAlarm)
        {
            try
            {
                var varAlarmConfig = from a in frmMain.db.TblAlarmConfigList
                                     where a.DeviceLabel == _alarm._deviceLabel && a.ParameterName == _alarm._parameterName
                                     select a;
                // Count and each First() below run the query separately against the context.
                if (varAlarmConfig.Count() != 0)
                {
                    _alarm._lowLimit = (float)varAlarmConfig.First().LowLimit;
                    _alarm._upLimit = (float)varAlarmConfig.First().UpLimit;
                    _alarm._definition = varAlarmConfig.First().AlarmDefinition;
                    frmMain.db.SubmitChanges();
                    isGetAlarm = true;
                    return _alarm;
                }
                else
                {
                    // No match returns the object unchanged with isGetAlarm false, so callers must
                    // test the flag rather than the return value.
                    isGetAlarm = false;
                    return _alarm;
                }
            }
            catch (Exception)
            {
                // An exception returns null, unlike the no-match case, so a caller using the
                // return value must check it for null.
                isGetAlarm = false;
                return null;
            }
        }

        /// <summary>
        /// Inserts a config row only when no row exists for the pair, so an existing configuration
        /// is never overwritten here; returns false both for an existing pair and for any
        /// exception.
        /// </summary>
        public static bool saveAlarmConfigToDatabase(Alarm _alarm)
        {
            try
            {
                var varAlarmConfig = from a in frmMain.db.TblAlarmConfigList
                                     where a.DeviceLabel == _alarm._deviceLabel && a.ParameterName == _alarm._parameterName
                                     select a;
                if (varAlarmConfig.Count() == 0)
                {
                    // Parameter_Index is written only on this insert path; the adjust method does
                    // not update it.
                    TblAlarmConfigList _tblAlarmConfigList = new TblAlarmConfigList {
                        DeviceLabel = _alarm._deviceLabel,
                        ParameterName = _alarm._parameterName,
                        LowLimit = _alarm._lowLimit,
                        UpLimit = _alarm._upLimit,
                        AlarmDefinition = _alarm._definition,
                        Parameter_Index = _alarm._parameter_index
                    };
                    frmMain.db.TblAlarmConfigList.InsertOnSubmit(_tblAlarmConfigList);
                    frmMain.db.SubmitChanges();
                    return true;
                }
                else 
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites limits and definition on the first row matching the pair; when none matches,
        /// First throws and the catch returns false, so a missing row looks the same as a database
        /// error to the caller.
        /// </summary>
        public static bool adjustAlarmConfigFromDatabase(Alarm _alarm)
        {
            try
            {
                var varAlarmConfig = from a in frmMain.db.TblAlarmConfigList
                                     where a.DeviceLabel == _alarm._deviceLabel && a.ParameterName == _alarm._parameterName
                                     select a;
                varAlarmConfig.First().DeviceLabel = _alarm._deviceLabel;
                varAlarmConfig.First().ParameterName = _alarm._parameterName;
                // Each First() re-runs the query, and the data context's identity tracking hands
                // back the same entity object each time, so all these assignments land on one row
                // before SubmitChanges.
                varAlarmConfig.First().LowLimit = _alarm._lowLimit;
                varAlarmConfig.First().UpLimit = _alarm._upLimit;
                varAlarmConfig.First().AlarmDefinition = _alarm._definition;

                frmMain.db.SubmitChanges();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes only the first row matching the pair, even if several share it; a missing row
        /// makes First throw, which ends in false.
        /// </summary>
        public static bool deleteAlarmConfigFromDatabase(Alarm _alarm)
        {
            try
            {
                var varAlarmConfig = from a in frmMain.db.TblAlarmConfigList
                                     where a.DeviceLabel == _alarm._deviceLabel && a.ParameterName == _alarm._parameterName
                                     select a;
                frmMain.db.TblAlarmConfigList.DeleteOnSubmit(varAlarmConfig.First());
                frmMain.db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new Alarm for every config row with ID, label, parameter, limits and
        /// definition; the query has no ordering, and parameter index and runtime fields keep their
        /// defaults.
        /// </summary>
        public static List<Alarm> getAlarmConfigListFromDatabase()
        {
            var query =
                        from a in frmMain.db.TblAlarmConfigList
                        select a;

            List<Alarm> _AlarmListTbl = new List<Alarm>();       // _AlarmListTbl declaration and initialization.
            Alarm _alarm = null;          // _alarm declaration

            foreach (var item1 in query)
            {
                // A fresh instance per row keeps each list entry independent of the others.
                _alarm = new Alarm();
                _alarm._alarmConfigID = item1.AlarmConfigID;
                _alarm._deviceLabel = item1.DeviceLabel;
                _alarm._parameterName = item1.ParameterName;
                _alarm._lowLimit = (float)item1.LowLimit;
                _alarm._upLimit = (float)item1.UpLimit;
                _alarm._definition = item1.AlarmDefinition;
                _AlarmListTbl.Add(_alarm);
            }
            return _AlarmListTbl;
        }

        /// <summary>
        /// Mails the alarm to the addresses saved in the connection parameters. Returns false
        /// when the mail could not be sent, also when no address is saved.
        /// </summary>
        public static bool sendAlarmInEmail(setAlarm _setAlarm)
        {
            // The five addresses are static fields on SendMail, so they are reloaded from the
            // settings on every call and shared by every SendMail instance.
            SendMail._mailAddress1 = frmMain.appSetting("Mail_1");
            SendMail._mailAddress2 = frmMain.appSetting("Mail_2");
            SendMail._mailAddress3 = frmMain.appSetting("Mail_3");
            SendMail._mailAddress4 = frmMain.appSetting("Mail_4");
            SendMail._mailAddress5 = frmMain.appSetting("Mail_5");
            SendMail _sendMail = new SendMail();
            // For device label "P1" and parameter "Temp" the subject becomes "Alarm: P1 Temp".
            _sendMail._mailSubject = "Alarm: " + _setAlarm.deviceLabel + " " + _setAlarm.parameterName;
            // Only the exact value "eng" selects the English body; any other setting, including
            // null, gives the Turkish body.
            if (frmMain._languageSetting == "eng")
            {
                // Value and time are concatenated with their default string conversion, so the
                // number and date formats follow the current culture.
                _sendMail._mailBody = "Device: " + _setAlarm.deviceLabel + "\nParameter: " + _setAlarm.parameterName +
                    "\nValue: " + _setAlarm.parameterValue + "\nTime: " + _setAlarm.alarmDateTime;
            }
            else
            {
                _sendMail._mailBody = "Cihaz: " + _setAlarm.deviceLabel + "\nParametre: " + _setAlarm.parameterName +
                    "\nDeğer: " + _setAlarm.parameterValue + "\nZaman: " + _setAlarm.alarmDateTime;
            }
            // The result is whatever sendMail reports; this method catches nothing, so an
            // exception escaping sendMail reaches the caller.
            return _sendMail.sendMail();
        }

        /// <summary>
        /// Appends one received-alarm row with label, parameter, value and timestamp, leaving
        /// ReceivedAlarmID unset here, and returns false on any exception.
        /// </summary>
        public static bool saveAlarmToDatabase(setAlarm _setAlarm)
        {
            try
            {
                TblReceivedAlarmList _tblReceivedAlarmList = new TblReceivedAlarmList {
                    DeviceLabel = _setAlarm.deviceLabel,
                    ParameterName = _setAlarm.parameterName,
                    ParameterValue = _setAlarm.parameterValue,
                    DateTime = _setAlarm.alarmDateTime
                };
                frmMain.db.TblReceivedAlarmList.InsertOnSubmit(_tblReceivedAlarmList);
                frmMain.db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns every received alarm, sorted by DateTime ascending.
        /// </summary>
        public static List<setAlarm> readReceivedAlarmList()
        {
            var query = from a in frmMain.db.TblReceivedAlarmList
                        orderby a.DateTime
                        select a;

            List<setAlarm> _AlarmListTbl = new List<setAlarm>();       // _AlarmListTbl declaration and initialization.
            setAlarm _setAlarm = new setAlarm();          // _setAlarm declaration

            foreach (var item1 in query)
            {
                _setAlarm.receivedAlarmID = item1.ReceivedAlarmID;
                _setAlarm.deviceLabel = item1.DeviceLabel;
                _setAlarm.parameterName = item1.ParameterName;
                _setAlarm.parameterValue = (float)item1.ParameterValue;
                _setAlarm.alarmDateTime = item1.DateTime;
                _AlarmListTbl.Add(_setAlarm);
            }
            return _AlarmListTbl;
        }

        /// <summary>
        /// Same mapping as readReceivedAlarmList but ordered by device label ascending; rows
        /// sharing a label come back in no defined order.
        /// </summary>
        public static List<setAlarm> readAlarmByOrderDeviceLabel()
        {
            var query = from a in frmMain.db.TblReceivedAlarmList
                        orderby a.DeviceLabel
                        select a;
            List<setAlarm> _AlarmListTbl = new List<setAlarm>();       // _AlarmListTbl declaration and initialization.
            setAlarm _setAlarm = new setAlarm();          // _setAlarm declaration
            foreach (var item in query)
            {
                _setAlarm.receivedAlarmID = item.ReceivedAlarmID;
                _setAlarm.deviceLabel = item.DeviceLabel;
                _setAlarm.parameterName = item.ParameterName;
                _setAlarm.parameterValue = (float)item.ParameterValue;
                _setAlarm.alarmDateTime = item.DateTime;
                _AlarmListTbl.Add(_setAlarm);
            }
            return _AlarmListTbl;
        }

        /// <summary>
        /// Same query and mapping as readReceivedAlarmList, ascending by DateTime.
        /// </summary>
        public static List<setAlarm> readAlarmOrderByTime()
        {
            var query = from a in frmMain.db.TblReceivedAlarmList
                        orderby a.DateTime
                        select a;
            List<setAlarm> _AlarmListTbl = new List<setAlarm>();       // _AlarmListTbl declaration and initialization.
            setAlarm _setAlarm = new setAlarm();          // _setAlarm declaration

            foreach (var item in query)
            {
                _setAlarm.receivedAlarmID = item.ReceivedAlarmID;
                _setAlarm.deviceLabel = item.DeviceLabel;
                _setAlarm.parameterName = item.ParameterName;
                _setAlarm.parameterValue = (float)item.ParameterValue;
                _setAlarm.alarmDateTime = item.DateTime;
                _AlarmListTbl.Add(_setAlarm);
            }
            return _AlarmListTbl;
        }

        public static int readAlarmCountOrderByParameter()
        {
            return 0;
        }

        public static int readDeviceTotalAlarmCount()
        {
            return 0;
        }
    }
}
