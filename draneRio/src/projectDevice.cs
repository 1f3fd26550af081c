/*
 * Holds the configuration and last known register values of one device as plain mutable
 * properties, together with an empty register table whose five typed columns are fixed in the
 * constructor. Callers fill and read everything from outside, since the class has no methods
 * beyond the constructor. No setter validates, converts or raises a notification. The table and
 * the named register properties are never kept in step: writing one leaves the other unchanged.
 * The class itself never reads from or writes to a device.
 */
namespace draneRio
{
    /// <summary>
    /// Every field starts at the language default, so strings are null, numbers are zero and the
    /// flag is false until a caller assigns them. An unset address or value therefore cannot be
    /// told apart from a real zero.
    /// </summary>
    public class projectDevice
    {
        /// <summary>
        /// A public field rather than a property, so a caller can replace or null it. It is
        /// non-null after construction only while no one reassigns it. It starts with no rows, and
        /// code that looks up columns by name must use the exact names added in the constructor.
        /// </summary>
        public System.Data.DataTable tblDeviceRegister;
        private int _deviceID;

        public int deviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        /// <summary>
        /// A byte, so only 0 to 255 can be stored. Assigning a wider integer needs an explicit
        /// cast, which silently keeps only the low eight bits in an unchecked context; for example,
        /// (byte)300 gives 44.
        /// </summary>
        private byte _devicesAdress;

        public byte devicesAdress
        {
            get { return _devicesAdress; }
            set { _devicesAdress = value; }
        }

        /// <summary>
        /// The label and the three product strings are free text with no length or format check,
        /// and each is null until set.
        /// </summary>
        private string _deviceLabel;

        public string deviceLabel
        {
            get { return _deviceLabel; }
            set { _deviceLabel = value; }
        }

        private string _productExplanation;

        public string productExplanation
        {
            get { return _productExplanation; }
            set { _productExplanation = value; }
        }

        private string _productName;

        public string productName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        private string _productGroup;

        public string productGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        /// <summary>
        /// A plain integer stored independently of the dPnt register group below. Nothing here
        /// derives one from the other, so the caller has to keep them consistent.
        /// </summary>
        private int _desimalPointValue;

        public int desimalPointValue
        {
            get { return _desimalPointValue; }
            set { _desimalPointValue = value; }
        }

        /// <summary>
        /// Each register group is four parallel properties: name, type as free text, address as
        /// int, and value. The same pattern repeats for PV_1, SV, SV_1, the output groups and the
        /// dPnt groups, so a new group must follow it by hand.
        /// </summary>
        private string _PVRegisterName;

        public string PVRegisterName
        {
            get { return _PVRegisterName; }
            set { _PVRegisterName = value; }
        }

        private string _PVRegisterType;

        public string PVRegisterType
        {
            get { return _PVRegisterType; }
            set { _PVRegisterType = value; }
        }

        private int _PVRegisterAddress;

        public int PVRegisterAddress
        {
            get { return _PVRegisterAddress; }
            set { _PVRegisterAddress = value; }
        }

        /// <summary>
        /// The PV, PV_1, SV and SV_1 values are short, holding -32768 to 32767. The output and dPnt
        /// values are int. Storing a raw unsigned 16-bit word such as 40000 needs a cast, and in an
        /// unchecked context that cast yields -25536, so readers must reinterpret it if they expect
        /// unsigned data.
        /// </summary>
        private short _PVRegisterValue;

        public short PVRegisterValue
        {
            get { return _PVRegisterValue; }
            set { _PVRegisterValue = value; }
        }

        /// <summary>
        /// Mirrors the PV group with identical types. Nothing links the two groups or requires
        /// their addresses to differ.
        /// </summary>
        private string _PV_1RegisterName;

        public string PV_1RegisterName
        {
            get { return _PV_1RegisterName; }
            set { _PV_1RegisterName = value; }
        }

        private string _PV_1RegisterType;

        public string PV_1RegisterType
        {
            get { return _PV_1RegisterType; }
            set { _PV_1RegisterType = value; }
        }

        private int _PV_1RegisterAddress;

        public int PV_1RegisterAddress
        {
            get { return _PV_1RegisterAddress; }
            set { _PV_1RegisterAddress = value; }
        }

        private short _PV_1RegisterValue;

        public short PV_1RegisterValue
        {
            get { return _PV_1RegisterValue; }
            set { _PV_1RegisterValue = value; }
        }

        /// <summary>
        /// Same layout and types as the PV group, with a short value, and likewise not tied to any
        /// row of the register table.
        /// </summary>
        private string _SVRegisterName;

        public string SVRegisterName
        {
            get { return _SVRegisterName; }
            set { _SVRegisterName = value; }
        }

        private string _SVRegisterType;

        public string SVRegisterType
        {
            get { return _SVRegisterType; }
            set { _SVRegisterType = value; }
        }

        private int _SVRegisterAddress;

        public int SVRegisterAddress
        {
            get { return _SVRegisterAddress; }
            set { _SVRegisterAddress = value; }
        }

        /// <summary>
        /// Same short range as the PV value, so values above 32767 from wider sources wrap when
        /// cast.
        /// </summary>
        private short _SVRegisterValue;

        public short SVRegisterValue
        {
            get { return _SVRegisterValue; }
            set { _SVRegisterValue = value; }
        }

        private string _SV_1RegisterName;

        public string SV_1RegisterName
        {
            get { return _SV_1RegisterName; }
            set { _SV_1RegisterName = value; }
        }

        private string _SV_1RegisterType;

        public string SV_1RegisterType
        {
            get { return _SV_1RegisterType; }
            set { _SV_1RegisterType = value; }
        }

        private int _SV_1RegisterAddress;

        public int SV_1RegisterAddress
        {
            get { return _SV_1RegisterAddress; }
            set { _SV_1RegisterAddress = value; }
        }

        private short _SV_1RegisterValue;

        public short SV_1RegisterValue
        {
            get { return _SV_1RegisterValue; }
            set { _SV_1RegisterValue = value; }
        }

        /// <summary>
        /// The three output registers use an int value, unlike the short PV and SV values, so a
        /// full 16-bit unsigned reading fits here without wrapping.
        /// </summary>
        private string _OutPutRegister1Name;

        public string OutPutRegister1Name
        {
            get { return _OutPutRegister1Name; }
            set { _OutPutRegister1Name = value; }
        }

        private string _OutPutRegister1Type;

        public string OutPutRegister1Type
        {
            get { return _OutPutRegister1Type; }
            set { _OutPutRegister1Type = value; }
        }

        private int _OutPutRegister1Address;

        public int OutPutRegister1Address
        {
            get { return _OutPutRegister1Address; }
            set { _OutPutRegister1Address = value; }
        }

        private int _OutPutRegister1Value;

        public int OutPutRegister1Value
        {
            get { return _OutPutRegister1Value; }
            set { _OutPutRegister1Value = value; }
        }

        private string _OutPutRegister2Name;

        public string OutPutRegister2Name
        {
            get { return _OutPutRegister2Name; }
            set { _OutPutRegister2Name = value; }
        }

        private string _OutPutRegister2Type;

        public string OutPutRegister2Type
        {
            get { return _OutPutRegister2Type; }
            set { _OutPutRegister2Type = value; }
        }

        private int _OutPutRegister2Address;

        public int OutPutRegister2Address
        {
            get { return _OutPutRegister2Address; }
            set { _OutPutRegister2Address = value; }
        }

        private int _OutPutRegister2Value;

        public int OutPutRegister2Value
        {
            get { return _OutPutRegister2Value; }
            set { _OutPutRegister2Value = value; }
        }

        private string _OutPutRegister3Name;

        public string OutPutRegister3Name
        {
            get { return _OutPutRegister3Name; }
            set { _OutPutRegister3Name = value; }
        }

        private string _OutPutRegister3Type;

        public string OutPutRegister3Type
        {
            get { return _OutPutRegister3Type; }
            set { _OutPutRegister3Type = value; }
        }

        private int _OutPutRegister3Address;

        public int OutPutRegister3Address
        {
            get { return _OutPutRegister3Address; }
            set { _OutPutRegister3Address = value; }
        }

        private int _OutPutRegister3Value;

        public int OutPutRegister3Value
        {
            get { return _OutPutRegister3Value; }
            set { _OutPutRegister3Value = value; }
        }

        /// <summary>
        /// A second set of three output registers with the same int-valued layout as the first set.
        /// No shared array or index ties the two sets together.
        /// </summary>
        private string _OutPut_1Register1Name;

        public string OutPut_1Register1Name
        {
            get { return _OutPut_1Register1Name; }
            set { _OutPut_1Register1Name = value; }
        }

        private string _OutPut_1Register1Type;

        public string OutPut_1Register1Type
        {
            get { return _OutPut_1Register1Type; }
            set { _OutPut_1Register1Type = value; }
        }

        private int _OutPut_1Register1Address;

        public int OutPut_1Register1Address
        {
            get { return _OutPut_1Register1Address; }
            set { _OutPut_1Register1Address = value; }
        }

        private int _OutPut_1Register1Value;

        public int OutPut_1Register1Value
        {
            get { return _OutPut_1Register1Value; }
            set { _OutPut_1Register1Value = value; }
        }

        private string _OutPut_1Register2Name;

        public string OutPut_1Register2Name
        {
            get { return _OutPut_1Register2Name; }
            set { _OutPut_1Register2Name = value; }
        }

        private string _OutPut_1Register2Type;

        public string OutPut_1Register2Type
        {
            get { return _OutPut_1Register2Type; }
            set { _OutPut_1Register2Type = value; }
        }

        private int _OutPut_1Register2Address;

        public int OutPut_1Register2Address
        {
            get { return _OutPut_1Register2Address; }
            set { _OutPut_1Register2Address = value; }
        }

        private int _OutPut_1Register2Value;

        public int OutPut_1Register2Value
        {
            get { return _OutPut_1Register2Value; }
            set { _OutPut_1Register2Value = value; }
        }

        private string _OutPut_1Register3Name;

        public string OutPut_1Register3Name
        {
            get { return _OutPut_1Register3Name; }
            set { _OutPut_1Register3Name = value; }
        }

        private string _OutPut_1Register3Type;

        public string OutPut_1Register3Type
        {
            get { return _OutPut_1Register3Type; }
            set { _OutPut_1Register3Type = value; }
        }

        private int _OutPut_1Register3Address;

        public int OutPut_1Register3Address
        {
            get { return _OutPut_1Register3Address; }
            set { _OutPut_1Register3Address = value; }
        }

        private int _OutPut_1Register3Value;

        public int OutPut_1Register3Value
        {
            get { return _OutPut_1Register3Value; }
            set { _OutPut_1Register3Value = value; }
        }

        /// <summary>
        /// Unlike every other group, this one carries an extra second value, shown below. The
        /// dPnt_1 group has no such counterpart.
        /// </summary>
        private string _dPntRegisterName;

        public string dPntRegisterName
        {
            get { return _dPntRegisterName; }
            set { _dPntRegisterName = value; }
        }

        private string _dPntRegisterType;

        public string dPntRegisterType
        {
            get { return _dPntRegisterType; }
            set { _dPntRegisterType = value; }
        }

        private int _dPntRegisterAddress;

        public int dPntRegisterAddress
        {
            get { return _dPntRegisterAddress; }
            set { _dPntRegisterAddress = value; }
        }

        private int _dPntRegisterValue;

        public int dPntRegisterValue
        {
            get { return _dPntRegisterValue; }
            set { _dPntRegisterValue = value; }
        }

        /// <summary>
        /// The only second value in the class, held alongside dPntRegisterValue. Nothing here
        /// combines the two or fixes which one comes first.
        /// </summary>
        private int _dPntSecondRegisterValue;

        public int dPntSecondRegisterValue
        {
            get { return _dPntSecondRegisterValue; }
            set { _dPntSecondRegisterValue = value; }
        }

        /// <summary>
        /// Parallels the dPnt group but has only one value property, so code that handles both
        /// groups cannot treat them the same way.
        /// </summary>
        private string _dPnt_1RegisterName;

        public string dPnt_1RegisterName
        {
            get { return _dPnt_1RegisterName; }
            set { _dPnt_1RegisterName = value; }
        }

        private string _dPnt_1RegisterType;

        public string dPnt_1RegisterType
        {
            get { return _dPnt_1RegisterType; }
            set { _dPnt_1RegisterType = value; }
        }

        private int _dPnt_1RegisterAddress;

        public int dPnt_1RegisterAddress
        {
            get { return _dPnt_1RegisterAddress; }
            set { _dPnt_1RegisterAddress = value; }
        }

        private int _dPnt_1RegisterValue;

        public int dPnt_1RegisterValue
        {
            get { return _dPnt_1RegisterValue; }
            set { _dPnt_1RegisterValue = value; }
        }

        /// <summary>
        /// An unsigned 16-bit count from 0 to 65535 with no relation checked against any address
        /// above. Zero is also its unset state.
        /// </summary>
        private ushort _lengthInput;

        public ushort lengthInput
        {
            get { return _lengthInput; }
            set { _lengthInput = value; }
        }

        /// <summary>
        /// Same range and default as lengthInput, and stored separately from it.
        /// </summary>
        private ushort _lengthDiscreteInput;

        public ushort lengthDiscreteInput
        {
            get { return _lengthDiscreteInput; }
            set { _lengthDiscreteInput = value; }
        }

        /// <summary>
        /// Builds only the table schema. Each call creates a fresh, empty table, so two devices
        /// never share row storage unless a caller assigns the same table to both.
        /// </summary>
        public projectDevice()
        {

            // Columns are added in this order, so a row's ItemArray runs from RegisterType at
            // index 0 to RegisterDefinition at index 4. Code that builds rows positionally breaks
            // if the order changes.
            tblDeviceRegister = new System.Data.DataTable();
            // Adding a column whose name already exists in the table throws, so a second schema
            // setup on the same table instance must not repeat these calls.
            tblDeviceRegister.Columns.Add("RegisterType", typeof(string));
            tblDeviceRegister.Columns.Add("RegisterName", typeof(string));
            tblDeviceRegister.Columns.Add("RegisterAddress", typeof(int));
            // The value column is int, so it accepts the short values from the PV and SV
            // properties as well as the int output values without loss.
            tblDeviceRegister.Columns.Add("RegisterValue", typeof(int));
            tblDeviceRegister.Columns.Add("RegisterDefinition", typeof(string));
        }

        /// <summary>
        /// False after construction, and nothing in this class ever sets it. Its meaning depends
        /// entirely on the code that assigns it.
        /// </summary>
        private bool _isDeviceReady;

        public bool isDeviceReady
        {
            get { return _isDeviceReady; }
            set { _isDeviceReady = value; }
        }
    
    }
}
