#pragma warning disable 1591
namespace draneRio
{
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps one row of tblReceivedAlarmList: an alarm that a device raised, with its value and time.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="tblReceivedAlarmList")]
	public partial class TblReceivedAlarmList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so no object is allocated per change; a listener cannot tell from it which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ReceivedAlarmID;
		private string _DeviceLabel;
		private string _ParameterName;
		private double _ParameterValue;
		private System.DateTime _DateTime;

		/// <summary>
		/// AutoSync.OnInsert copies the IDENTITY value the database generated back into
		/// _ReceivedAlarmID after an insert, so a new row needs no id of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="receivedAlarmID", Storage="_ReceivedAlarmID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert)]
		public int ReceivedAlarmID
		{
			get
			{
				return this._ReceivedAlarmID;
			}
			set
			{
				// Assigning an equal value returns without raising either event, so the row is not
				// reported as changed.
				if ((this._ReceivedAlarmID != value))
				{
					this.SendPropertyChanging();
					this._ReceivedAlarmID = value;
					this.SendPropertyChanged("ReceivedAlarmID");
				}
			}
		}

		/// <summary>
		/// The column holds at most 50 characters and ParameterName at most 100; CanBeNull=false
		/// matches the NOT NULL columns.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DeviceLabel = value;
					this.SendPropertyChanged("DeviceLabel");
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
					this.SendPropertyChanging();
					this._ParameterName = value;
					this.SendPropertyChanged("ParameterName");
				}
			}
		}

		/// <summary>
		/// SQL Float maps to double; the setter compares with !=, so only an exactly equal value
		/// skips the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="parameterValue", Storage="_ParameterValue", DbType="Float NOT NULL")]
		public double ParameterValue
		{
			get
			{
				return this._ParameterValue;
			}
			set
			{
				if ((this._ParameterValue != value))
				{
					this.SendPropertyChanging();
					this._ParameterValue = value;
					this.SendPropertyChanged("ParameterValue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dateTime", Storage="_DateTime", DbType="DateTime NOT NULL")]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// Raised only when a listener is attached; SendPropertyChanged below uses the same
			// test and builds new args carrying the property name.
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
