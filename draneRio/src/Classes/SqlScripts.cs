/*
 * Manages per-device reading tables in a SQL Server Compact database. It creates and drops a table
 * named "tbl" plus a device label, appends one row of scaled readings per ready device, reads
 * chosen columns back into a DataTable, and clears a device's received alarms. Table lookup,
 * creation, dropping and alarm clearing go through the shared LINQ to SQL context frmMain.db,
 * while writing and reading open their own SqlCeConnection from a supplied connection string.
 * createTable must run for a device before writeTable or readTable use its table, and createTable
 * and writeTable both derive their column list from the same PV, SV, PV_1 and SV_1 register names,
 * so those names must not change in between. Every method catches its own exceptions and reports
 * failure as false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Linq.Mapping;

namespace draneRio.Classes
{
    /// <summary>
    /// Static helpers only; the class keeps no state of its own and relies on frmMain.db and
    /// frmMain._listProjectDevices being set up before any call.
    /// </summary>
    public class SqlScripts
    {
        #region getTable

        /// <summary>
        /// This method will get the type the Table contains and return it as ITable
        /// Then, we will store the ITable type into DataContext
        /// DataContext will be our database variable (obroLioStudioDB.sdf)
        ///
        /// Notice: To implement this class, you should add a reference to System.Data.Linq
        /// </summary>
        /// <param name="dataTableName">We should write the name of the Table we would like to get as ITable</param>
        /// <returns></returns>
        public static System.Data.Linq.ITable getTable(string dataTableName)
        {
            try
            {
                //------------------------------------------
                //http://stackoverflow.com/questions/11690050/how-to-get-a-linqtosql-itable-from-a-string-value
                MetaModel metaModel = frmMain.db.Mapping;
                // Matching uses ordinary string equality, so the case must agree with the mapped
                // table name; First throws when nothing matches, and the catch below turns that
                // into null.
                var table = (from t in metaModel.GetTables() where t.TableName == dataTableName select t).First();

                //get the type the Table contains
                Type tableType = table.RowType.Type;

                //will call the method GetTable(Type) not the generic version GetTable<T>
                return frmMain.db.GetTable(tableType);
            }
            catch (Exception)
            {
                // Callers must test for null, which covers an unknown table name as well as a
                // context that is missing or cannot be queried.
                return null; 
                //Errors are suppressed because the first empty project (obroLioBlank)
                //If an empty project contains no Tables inside, this method will have a System Error
                //This method will be used in multiple classes, which is a required project behavior.
                //Therefore, we should avoid any errors happening in the system stop the process

                //If file not found error occurs, that means the fault is in the project, not in the framework.
                //Therefore we prefer to ignore the error and return null to avoid the freeze of the application
            }
        }

        #endregion

        #region createTable
        /// <summary>
        /// Builds and runs a CREATE TABLE for one device from its register names, returning true on
        /// success and false on any failure.
        /// </summary>
        public static bool createTable(string _projectDeviceLabel)
        {
            try
            {
                // v is a deferred query over the in-memory device list; each v.First() below
                // re-runs it and takes the first device with this label, throwing, and so
                // returning false, when no device has it.
                var v = from d in frmMain._listProjectDevices where d.deviceLabel == _projectDeviceLabel select d;

                // For label D1 with PV name PV, SV name SV and the other two names null, the
                // finished text is CREATE TABLE tblD1(readingID int IDENTITY(1,1) PRIMARY KEY NOT
                // NULL,[PV] float ,[SV] float ,[datetime] datetime); with readingID numbered from
                // 1 by the database.
                string registerList = "CREATE TABLE tbl"+_projectDeviceLabel+"(readingID int IDENTITY(1,1) PRIMARY KEY NOT NULL,";

                    // The PV column is added unconditionally, while the three columns below appear
                    // only when their register name is set.
                    registerList += "[" + v.First().PVRegisterName + "] float ,";

                    // This null test and the two that follow must match the tests in writeTable,
                    // or its INSERT would name a column this table does not have.
                    if (v.First().SVRegisterName != null)
                    {
                        registerList += "[" + v.First().SVRegisterName + "] float ,";
                    }

                    if (v.First().PV_1RegisterName != null)
                    {
                        registerList += "[" + v.First().PV_1RegisterName + "] float ,";
                    }

                    if (v.First().SV_1RegisterName != null)
                    {
                        registerList += "[" + v.First().SV_1RegisterName + "] float ,";
                    }

                // Every table ends with the datetime column that writeTable fills with the local
                // time of each reading.
                registerList += "[datetime] datetime);";

                // ExecuteCommand sends the statement at once; SubmitChanges then flushes any
                // entity changes still pending on the shared context.
                frmMain.db.ExecuteCommand(registerList);
                frmMain.db.SubmitChanges();

                return true;
            }
            catch (Exception)
            {
                // A missing device, a table that already exists under this name or any database
                // error all end here as false.
                return false;
            }
        }
        #endregion

        #region deleteTable
        /// <summary>
        /// Drops the reading table of one device, so all readings stored for it are removed along
        /// with the table.
        /// </summary>
        public static bool deleteTable(string _projectDeviceLabel)
        {
            try
            {
                // The name is built as in createTable, "tbl" plus the label, so label D1 drops
                // tblD1; dropping a table that does not exist fails and returns false.
                string dropCommand = "DROP TABLE tbl" + _projectDeviceLabel + ";";

                frmMain.db.ExecuteCommand(dropCommand);
                frmMain.db.SubmitChanges();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region writeTable
        /// <summary>
        /// Appends one timestamped row per ready device to that device's table using a dedicated
        /// connection. Returns true only when every ready device was written; the first failure
        /// stops the loop and returns false, while rows inserted for earlier devices stay in their
        /// tables.
        /// </summary>
        public static bool writeTable(string connectionString, List<projectDevice> _projectDeviceList)
        {
            // Declared before the try so the finally block can close it whether the loop succeeds
            // or fails.
            SqlCeConnection con = null;
            try
            {
                con = new SqlCeConnection(connectionString);
                con.Open();

                //Each Device will have a Values Table and all data will be written into it.
                // Because every Device see in the Device List is a Device that is already written into the Table
                foreach (projectDevice dev in _projectDeviceList)
                {
                    // Devices that are not ready are skipped without a row and still allow a true
                    // result.
                    if (dev.isDeviceReady)
                    {
                        // A fresh command per device; its text is fully replaced by the INSERT
                        // built below.
                        SqlCeCommand cmd = con.CreateCommand();

                            // All four start at zero, so a product group or decimal-point value
                            // that no branch below handles writes 0 for that register.
                            float pv = 0.0f;//Actual float value of PV - will be used to write to the Table
                            float sv = 0.0f;//Actual float value of SV - will be used to write to the Table
                            float pv_1 = 0.0f;//Actual float value of PV_1 - will be used to write to the Table
                            float sv_1 = 0.0f;//Actual float value of SV_1 - will be used to write to the Table

                        //Check the product group of the specific model
                        #region DecimalPointOperations_Convert_RegisterBufferValue_ToActualDeviceValues

                        //You can find the related group list in the Device List ComboBox
                        //If the user defined decimal point that is different the DigitalDisplay effective values, it should convert the values
                        if (dev.productGroup == "EDP")
                        {
                            // dPntRegisterValue gives the number of decimal places: raw 1234 with
                            // value 2 becomes 12.34; values outside 0 to 3 leave pv and sv at
                            // zero.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                case 2: pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f; break;
                                case 3: pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f; break;
                            }
                        }

                        // This if starts a new else-if chain separate from the EDP test above; an
                        // EDP device passes through it without matching any group and keeps its
                        // values.
                        if (dev.productGroup == "EDT")
                        {
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue) / 10; sv = (dev.SVRegisterValue) / 10; break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                            }
                        }
                        else if (dev.productGroup == "EUC" || dev.productGroup == "ETC")
                        {
                            // Value 1 means one decimal; values 7 and 8 take the decimal count
                            // from dPntSecondRegisterValue, so a second value of 2 turns 4567 into
                            // 45.67, and a second value outside 0 to 3 leaves zero; any other
                            // first value stores the raw reading.
                            switch (dev.dPntRegisterValue)
                            {
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                case 7:
                                    {
                                        if (dev.dPntSecondRegisterValue == 0)
                                        {
                                            pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue);
                                        }
                                        else if (dev.dPntSecondRegisterValue == 1)
                                        {
                                            pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f;
                                        }
                                        else if (dev.dPntSecondRegisterValue == 2)
                                        {
                                            pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f;
                                        }
                                        else if (dev.dPntSecondRegisterValue == 3)
                                        {
                                            pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f;
                                        } break;
                                    }
                                case 8:
                                    {
                                        if (dev.dPntSecondRegisterValue == 0)
                                        {
                                            pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue);
                                        }
                                        else if (dev.dPntSecondRegisterValue == 1)
                                        {
                                            pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f;
                                        }
                                        else if (dev.dPntSecondRegisterValue == 2)
                                        {
                                            pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f;
                                        }
                                        else if (dev.dPntSecondRegisterValue == 3)
                                        {
                                            pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f;
                                        } break;
                                    }
                                // Covers 0 and every value not listed above, which are stored
                                // unscaled.
                                default: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                            }
                        }
                        else if (dev.productGroup == "EPC")
                        {
                            // EPC9513 uses the 0 to 3 decimal table; every other EPC model divides
                            // by 10 only for value 1 and otherwise stores the raw reading.
                            if (dev.productName == "EPC9513")
                            {
                                switch (dev.dPntRegisterValue)
                                {
                                    case 0: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                    case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                    case 2: pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f; break;
                                    case 3: pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f; break;
                                }
                            }
                            else
                            {
                                switch (dev.dPntRegisterValue)
                                {
                                    case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                    default: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                }
                            }
                        }
                        else if (dev.productGroup == "ET")
                        {
                            // ET4410 is always stored raw; for other ET models even values 0 to 8
                            // mean one decimal, odd values up to 9 and all values 10 to 17 mean
                            // raw, and anything else, such as 18, leaves zero.
                            if (dev.productName == "ET4410")
                            {
                                pv = (dev.PVRegisterValue); 
                                sv = (dev.SVRegisterValue);
                            }
                            else if (dev.dPntRegisterValue == 0 || dev.dPntRegisterValue == 2 ||
                                     dev.dPntRegisterValue == 4 || dev.dPntRegisterValue == 6 ||
                                     dev.dPntRegisterValue == 8)
                            {
                                pv = (dev.PVRegisterValue) / 10f;
                                sv = (dev.SVRegisterValue) / 10f;
                            }
                            else if (dev.dPntRegisterValue == 1 || dev.dPntRegisterValue == 3 ||
                                   dev.dPntRegisterValue == 5 || dev.dPntRegisterValue == 7 ||
                                   dev.dPntRegisterValue == 9 || dev.dPntRegisterValue == 10 ||
                                   dev.dPntRegisterValue == 11 || dev.dPntRegisterValue == 12 ||
                                     dev.dPntRegisterValue == 13 || dev.dPntRegisterValue == 14 ||
                                     dev.dPntRegisterValue == 15 ||
                                   dev.dPntRegisterValue == 16 || dev.dPntRegisterValue == 17)
                            {
                                pv = (dev.PVRegisterValue);
                                sv = (dev.SVRegisterValue);
                            }
                        }
                        else if (dev.productGroup == "EPV" || dev.productGroup == "EPV_R")
                        {
                            // For these models the quotient is computed in decimal, for example
                            // 1234 / 10 = 123.4 exactly, rounded to the chosen places and only
                            // then converted to float.
                            if (dev.productName == "EPV942_2R" || dev.productName == "EPV242_R" ||
                                dev.productName == "EPV542_R" || dev.productName == "EPV742_R" ||
                                dev.productName == "EPV942_R" || dev.productName == "EPV242" ||
                                dev.productName == "EPV542" || dev.productName == "EPV742" ||
                                dev.productName == "EPV942")//MII-826-REV1-EPV942_2R_26.pdf
                            {
                                switch (dev.dPntRegisterValue)
                                {
                                    case 0: { pv = dev.PVRegisterValue; sv = dev.SVRegisterValue; break; }
                                    case 1: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 10, 1); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 10, 1); break; }
                                    case 2: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 2); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 2); break; }
                                    case 3: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 1000, 3); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 1000, 3); break; }
                                }
                            }
                            else if (dev.productName == "EPV241" || dev.productName == "EPV541" ||
                                     dev.productName == "EPV741" || dev.productName == "EPV241_R" ||
                                     dev.productName == "EPV541_R" || dev.productName == "EPV741_R")
                            {
                                // A decimal-point value of 0 divides by 100, so 2550 becomes 25.5.
                                if (dev.dPntRegisterValue == 0)
                                {
                                    pv = (dev.PVRegisterValue) / 100f;
                                    sv = (dev.SVRegisterValue) / 100f;
                                }
                                else
                                {
                                    pv = dev.dPntRegisterValue;
                                    sv = dev.dPntRegisterValue;
                                }
                            }
                            else
                            {
                                // EPV models not named above are always read with two decimals.
                                pv = (dev.PVRegisterValue) / 100f;
                                sv = (dev.SVRegisterValue) / 100f;
                            }
                        }
                        else if (dev.productGroup == "ECCC" || dev.productGroup == "ECVC")
                        {
                            // Both groups always carry two decimals regardless of the
                            // decimal-point register, so 1999 is written as 19.99.
                            pv = (dev.PVRegisterValue) / 100f;
                            sv = (dev.SVRegisterValue) / 100f;
                        }
                        else if (dev.productGroup == "ET54XX")
                        {
                            // Only values 0 and 1 are handled; any other decimal-point value
                            // leaves pv and sv at zero.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0:
                                    {
                                        pv = (dev.PVRegisterValue) / 10; sv = (dev.SVRegisterValue) / 10; break;
                                    }
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                            }
                        }
                        else if (dev.productGroup == "ERPA")
                        {
                            // ERPA readings need no scaling and are written as read.
                            pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue);
                        }
                        else if (dev.productGroup == "EI")
                        {
                            // Same 0 to 3 decimal table as EDP; other values leave zero.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                case 2: pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f; break;
                                case 3: pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f; break;
                            }
                        }
                        else if (dev.productGroup == "EPA" || dev.productGroup == "EPA_R")
                        {
                            // Both EPA name lists below use the same decimal table as the EPV
                            // 42-series above.
                            if (dev.productName == "EPA942_2R" || dev.productName == "EPA242_R" || dev.productName == "EPA542_R" || dev.productName == "EPA742_R" || dev.productName == "EPA942_R")
                            {
                                switch (dev.dPntRegisterValue)
                                {
                                    case 0: { pv = dev.PVRegisterValue; sv = dev.SVRegisterValue; break; }
                                    case 1: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 10, 1); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 10, 1); break; }
                                    case 2: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 2); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 2); break; }
                                    case 3: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 1000, 3); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 1000, 3); break; }
                                }
                            }
                            else if (dev.productName == "EPA242" || dev.productName == "EPA542" || dev.productName == "EPA742" || dev.productName == "EPA942")
                            {
                                switch (dev.dPntRegisterValue)
                                {
                                    case 0: { pv = dev.PVRegisterValue; sv = dev.SVRegisterValue; break; }
                                    case 1: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 10, 1); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 10, 1); break; }
                                    case 2: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 2); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 2); break; }
                                    case 3: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 1000, 3); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 1000, 3); break; }
                                }
                            }
                            else
                            {
                                // Always divides by 100, then rounds to 2, 1 or 0 places;
                                // Math.Round on decimal rounds halves to even, so 12345 with value
                                // 1 gives 123.45 and then 123.4. Values other than 0 to 2 leave
                                // zero.
                                switch (dev.dPntRegisterValue)
                                {

                                    case 0: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 2); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 2); break; }
                                    case 1: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 1); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 1); break; }
                                    case 2: { pv = (float)Math.Round((decimal)(dev.PVRegisterValue) / 100, 0); sv = (float)Math.Round((decimal)(dev.SVRegisterValue) / 100, 0); break; }
                                }
                            }
                        }
                        else if (dev.productGroup == "EHTC")
                        {
                            // Handles values 0 and 1 in the same way as the EDT group; other
                            // values leave zero.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue) / 10; sv = (dev.SVRegisterValue) / 10; break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                            }
                        }
                        else if (dev.productGroup == "EHTS")
                        {
                            // EHTS always carries one decimal, whatever the decimal-point register
                            // says.
                            pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f;
                        }
                        else if (dev.productGroup == "ETS")
                        {
                            // Only pv is scaled for ETS; sv keeps its initial zero, and that zero
                            // is still written if the device has an SV register name.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: { pv = dev.PVRegisterValue; break; }
                                case 1: pv = (dev.PVRegisterValue) / 10f; break;
                                case 2: pv = (dev.PVRegisterValue) / 100f; break;
                                case 3: pv = (dev.PVRegisterValue) / 1000f; break;
                            }
                        }
                        else if (dev.productGroup == "EUP")
                        {
                            // Same even/odd rule as ET for 0 to 11; values 12 to 17 take the
                            // decimal count from dPntSecondRegisterValue, and values outside these
                            // ranges leave zero.
                            if (dev.dPntRegisterValue == 0 || dev.dPntRegisterValue == 2 ||
                                dev.dPntRegisterValue == 4 || dev.dPntRegisterValue == 6 ||
                                dev.dPntRegisterValue == 8)
                            {
                                pv = (dev.PVRegisterValue) / 10f;
                                sv = (dev.SVRegisterValue) / 10f;
                            }
                            else if (dev.dPntRegisterValue == 1 || dev.dPntRegisterValue == 3 ||
                                   dev.dPntRegisterValue == 5 || dev.dPntRegisterValue == 7 ||
                                   dev.dPntRegisterValue == 9 || dev.dPntRegisterValue == 10 ||
                                   dev.dPntRegisterValue == 11)
                            {
                                pv = (dev.PVRegisterValue);
                                sv = (dev.SVRegisterValue);
                            }
                            else if (dev.dPntRegisterValue == 12 || dev.dPntRegisterValue == 13 ||
                                    dev.dPntRegisterValue == 14 || dev.dPntRegisterValue == 15 ||
                                    dev.dPntRegisterValue == 16 || dev.dPntRegisterValue == 17)
                            {
                                if (dev.dPntSecondRegisterValue == 0)
                                {
                                    pv = (dev.PVRegisterValue);
                                    sv = (dev.SVRegisterValue);
                                }
                                else if (dev.dPntSecondRegisterValue == 1)
                                {
                                    pv = (dev.PVRegisterValue) / 10f;
                                    sv = (dev.SVRegisterValue) / 10f;
                                }
                                else if (dev.dPntSecondRegisterValue == 2)
                                {
                                    pv = (dev.PVRegisterValue) / 100f;
                                    sv = (dev.SVRegisterValue) / 100f;
                                }
                                else if (dev.dPntSecondRegisterValue == 3)
                                {
                                    pv = (dev.PVRegisterValue) / 1000f;
                                    sv = (dev.SVRegisterValue) / 1000f;
                                }
                            }
                        }
                        else if (dev.productGroup == "EUC9526")
                        {
                            // Scales the first pair with dPntRegisterValue, then the second pair
                            // PV_1/SV_1 with its own dPnt_1RegisterValue, so the two pairs can
                            // carry different numbers of decimals.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                case 2: pv = (dev.PVRegisterValue) / 100f; sv = (dev.SVRegisterValue) / 100f; break;
                                case 3: pv = (dev.PVRegisterValue) / 1000f; sv = (dev.SVRegisterValue) / 1000f; break;
                            }

                            // This is the only group that fills pv_1 and sv_1; for every other
                            // group they stay zero when their columns exist.
                            switch (dev.dPnt_1RegisterValue)
                            {
                                case 0: pv_1 = (dev.PV_1RegisterValue); sv_1 = (dev.SV_1RegisterValue); break;
                                case 1: pv_1 = (dev.PV_1RegisterValue) / 10f; sv_1 = (dev.SV_1RegisterValue) / 10f; break;
                                case 2: pv_1 = (dev.PV_1RegisterValue) / 100f; sv_1 = (dev.SV_1RegisterValue) / 100f; break;
                                case 3: pv_1 = (dev.PV_1RegisterValue) / 1000f; sv_1 = (dev.SV_1RegisterValue) / 1000f; break;
                            }
                        }

                        // Another independent chain; since a device has one product group and each
                        // chain tests different strings, at most one of the chains changes the
                        // values.
                        if (dev.productGroup == "END")
                        {
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue) / 10; sv = (dev.SVRegisterValue) / 10; break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                            }
                        }
                        else if (dev.productGroup == "EC")
                        {
                            // Value 1 means one decimal; 0 and every other value store the raw
                            // reading.
                            switch (dev.dPntRegisterValue)
                            {
                                case 0: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                                case 1: pv = (dev.PVRegisterValue) / 10f; sv = (dev.SVRegisterValue) / 10f; break;
                                default: pv = (dev.PVRegisterValue); sv = (dev.SVRegisterValue); break;
                            }
                        }
                        #endregion

                        // A dot separator keeps the SQL text independent of the current culture,
                        // so 12.5 is written as 12.5 and not 12,5.
                        System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                        numberFormatInfo.NumberDecimalSeparator = ".";

                        // Column list and value list are built side by side: each register adds
                        // its bracketed name here and its quoted value to values, in the order PV,
                        // SV, PV_1, SV_1.
                        cmd.CommandText = "INSERT INTO tbl" + dev.deviceLabel + "(";
                        string values = " Values(";

                        cmd.CommandText += "[" + dev.PVRegisterName + "],";
                        // Numbers are sent as quoted text, which the database converts to the
                        // float column.
                        values += "'" + pv.ToString(numberFormatInfo) + "',";

                        // Same null tests as in createTable, keeping this column list equal to the
                        // table's columns.
                        if (dev.SVRegisterName != null)
                        {
                            cmd.CommandText += "[" + dev.SVRegisterName + "],";
                            values += "'" + sv.ToString(numberFormatInfo) + "',";
                        }

                        if (dev.PV_1RegisterName != null)
                        {
                            cmd.CommandText += "[" + dev.PV_1RegisterName + "],";
                            values += "'" + pv_1.ToString(numberFormatInfo) + "',";
                        }

                        if (dev.SV_1RegisterName != null)
                        {
                            cmd.CommandText += "[" + dev.SV_1RegisterName + "],";
                            values += "'" + sv_1.ToString(numberFormatInfo) + "',";
                        }

                        //Date of record - Due to the reason that DateTime.Now will be written to the Table we will write manually
                        cmd.CommandText += "[datetime])";
                        // The local time is formatted as year-month-day hours:minutes:seconds and
                        // converted with style 120, the canonical yyyy-mm-dd hh:mi:ss form; the
                        // closing parentheses end both the convert call and the value list.
                        values += "convert(datetime,'" + string.Format("{0:yyyy-M-d HH:mm:ss}", DateTime.Now) + "',120))";

                        // For device D1 with only PV and SV named, the finished text reads INSERT
                        // INTO tblD1([PV],[SV],[datetime])
                        // Values('12.5','30',convert(datetime,'...',120)).
                        cmd.CommandText += values;

                        // Each device's row is written as its own statement, and no transaction is
                        // opened here around the loop.
                        cmd.ExecuteNonQuery();
                    }
                }
                // Closes the connection on success; the finally block closes it on the failure
                // path as well.
                con.Close();

                return true;
            }
            catch
            {
                // The bare catch takes every exception type, so callers see only false and not the
                // cause.
                return false;
            }
            finally
            {
                if (con != null)
                    con.Close();
            }
        }
        #endregion

        #region readTable
        /// <summary>
        /// 
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="_projectDeviceName"></param>
        /// <param name="registerList">Should be written in [] and "," in between elements. For example, [first_column],[second_column]</param>
        /// <param name="betweenTimes">Should be written as WHERE datetime BETWEEN convert(datetime,'2013-12-01',120) AND convert(datetime,'2014-12-04 12:00:00',120) if between clause would be a show stopper for the graph</param>
        /// <returns></returns>
        public static DataTable readTable(string connectionString, string _projectDeviceName, string registerList, string betweenTimes)
        {
            // Declared before the try so the finally block can close it after the query, including
            // when it fails.
            SqlCeConnection con = null;

            try
            {
                con = new SqlCeConnection(connectionString);
                con.Open();

                // The parts are joined verbatim: registerList becomes the select list, the table
                // is tbl plus the device name, and betweenTimes, which may be empty, adds any
                // WHERE clause; [PV],[datetime] for D1 with an empty filter gives SELECT
                // [PV],[datetime] FROM tblD1 followed by a space.
                string sqlQuery1 = "SELECT " + registerList + " FROM tbl" + _projectDeviceName +" "+ betweenTimes;

                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlQuery1, con);

                DataTable dtbl = new DataTable();
                // Fill copies every result row into the DataTable, so the table stays usable after
                // the connection is closed in finally.
                da.Fill(dtbl);

                return dtbl;
            }
            catch
            {
                // null means failure; a query that matches no rows instead returns an empty
                // DataTable.
                return null;
            }
            finally
            {
                if (con != null)
                    con.Close();
            }
        }
        #endregion

        #region clearsAlarmByDevice
        /// <summary>
        /// Removes every received alarm stored for one device label, using the shared context.
        /// </summary>
        public static bool clearsAlarmByDevice(string _deviceLabel)
        {
            try
            {
                // {0} is an ExecuteCommand placeholder, so the label is sent as a command
                // parameter rather than pasted into the text and needs no quotes.
                string deleteCommand = "DELETE FROM tblReceivedAlarmList WHERE deviceLabel={0};";

                                            
                // Deletes every matching row, however many there are.
                frmMain.db.ExecuteCommand(deleteCommand, _deviceLabel);
                frmMain.db.SubmitChanges();

                // Also true when no row matched the label, so true does not mean any alarm was
                // removed.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
