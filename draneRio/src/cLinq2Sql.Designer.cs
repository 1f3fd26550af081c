#pragma warning disable 1591

namespace draneRio
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="C:\\Users\\DevUser\\Documents\\Visual Studio 2010\\Projects\\draneRio\\draneRio\\bin\\Debug\\db\\obroLioStudioDB.sdf")]
	public partial class obroLioStudioDBContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
    public obroLioStudioDBContext(string connection) : 
    		base(connection, mappingSource)
    {
    	OnCreated();
    }
    
    public obroLioStudioDBContext(System.Data.IDbConnection connection) : 
    		base(connection, mappingSource)
    {
    	OnCreated();
    }
    
    public obroLioStudioDBContext(string connection, MappingSource mappingSource) : 
    		base(connection, mappingSource)
    {
    	OnCreated();
    }
    
    public obroLioStudioDBContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
    		base(connection, mappingSource)
    {
    	OnCreated();
    }
    
		public System.Data.Linq.Table<TblAlarmConfigList> TblAlarmConfigList
		{
			get
			{
				return this.GetTable<TblAlarmConfigList>();
			}
		}
		
		public System.Data.Linq.Table<TblProjectDevice> TblProjectDevice
		{
			get
			{
				return this.GetTable<TblProjectDevice>();
			}
		}
		
		public System.Data.Linq.Table<TblReceivedAlarmList> TblReceivedAlarmList
		{
			get
			{
				return this.GetTable<TblReceivedAlarmList>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="tblAlarmConfigList")]
	public partial class TblAlarmConfigList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AlarmConfigID;
		
		private string _DeviceLabel;
		
		private string _ParameterName;
		
		private double _LowLimit;
		
		private double _UpLimit;
		
		private string _AlarmDefinition;
		
		private int _Parameter_Index;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnAlarmConfigIDChanging(int value);
    partial void OnAlarmConfigIDChanged();
    partial void OnDeviceLabelChanging(string value);
    partial void OnDeviceLabelChanged();
    partial void OnParameterNameChanging(string value);
    partial void OnParameterNameChanged();
    partial void OnLowLimitChanging(double value);
    partial void OnLowLimitChanged();
    partial void OnUpLimitChanging(double value);
    partial void OnUpLimitChanged();
    partial void OnAlarmDefinitionChanging(string value);
    partial void OnAlarmDefinitionChanged();
    partial void OnParameter_IndexChanging(int value);
    partial void OnParameter_IndexChanged();
    #endregion
		
    public TblAlarmConfigList()
    {
    	OnCreated();
    }
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="alarmConfigID", Storage="_AlarmConfigID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AlarmConfigID
		{
			get
			{
				return this._AlarmConfigID;
			}
			set
			{
				if ((this._AlarmConfigID != value))
				{
					this.OnAlarmConfigIDChanging(value);
					this.SendPropertyChanging();
					this._AlarmConfigID = value;
					this.SendPropertyChanged("AlarmConfigID");
					this.OnAlarmConfigIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="deviceLabel", Storage="_DeviceLabel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DeviceLabel
		{
			get
			{
				return this._DeviceLabel;
			}
			set
			{
				if ((this._DeviceLabel != value))
				{
					this.OnDeviceLabelChanging(value);
					this.SendPropertyChanging();
					this._DeviceLabel = value;
					this.SendPropertyChanged("DeviceLabel");
					this.OnDeviceLabelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="parameterName", Storage="_ParameterName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ParameterName
		{
			get
			{
				return this._ParameterName;
			}
			set
			{
				if ((this._ParameterName != value))
				{
					this.OnParameterNameChanging(value);
					this.SendPropertyChanging();
					this._ParameterName = value;
					this.SendPropertyChanged("ParameterName");
					this.OnParameterNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="lowLimit", Storage="_LowLimit", DbType="Float NOT NULL")]
		public double LowLimit
		{
			get
			{
				return this._LowLimit;
			}
			set
			{
				if ((this._LowLimit != value))
				{
					this.OnLowLimitChanging(value);
					this.SendPropertyChanging();
					this._LowLimit = value;
					this.SendPropertyChanged("LowLimit");
					this.OnLowLimitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="upLimit", Storage="_UpLimit", DbType="Float NOT NULL")]
		public double UpLimit
		{
			get
			{
				return this._UpLimit;
			}
			set
			{
				if ((this._UpLimit != value))
				{
					this.OnUpLimitChanging(value);
					this.SendPropertyChanging();
					this._UpLimit = value;
					this.SendPropertyChanged("UpLimit");
					this.OnUpLimitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="alarmDefinition", Storage="_AlarmDefinition", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string AlarmDefinition
		{
			get
			{
				return this._AlarmDefinition;
			}
			set
			{
				if ((this._AlarmDefinition != value))
				{
					this.OnAlarmDefinitionChanging(value);
					this.SendPropertyChanging();
					this._AlarmDefinition = value;
					this.SendPropertyChanged("AlarmDefinition");
					this.OnAlarmDefinitionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="parameter_Index", Storage="_Parameter_Index", DbType="Int NOT NULL")]
		public int Parameter_Index
		{
			get
			{
				return this._Parameter_Index;
			}
			set
			{
				if ((this._Parameter_Index != value))
				{
					this.OnParameter_IndexChanging(value);
					this.SendPropertyChanging();
					this._Parameter_Index = value;
					this.SendPropertyChanged("Parameter_Index");
					this.OnParameter_IndexChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
