/*
 * Maps rows of the tblProjectDevice table to objects for LINQ to SQL, with one property per
 * column. Each setter does nothing when the new value equals the stored one. Otherwise it raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name. A
 * DataContext or a data binding can listen to these two events to learn of edits. The class keeps
 * no state beyond its column fields.
 */
#pragma warning disable 1591

namespace draneRio
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table name here must match the database, because LINQ to SQL builds its SQL from these
	/// attributes and not from the class name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="tblProjectDevice")]
	public class TblProjectDevice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name serves every PropertyChanging call,
		/// so listeners are told only that the object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DeviceID;
		
		private string _DeviceLabel;
		
		private int _DeviceAddress;
		
		private string _ProductName;
		
		private string _ProductGroup;
		
		private string _ProductExplanation;
		
		private bool _IsDeviceSelected;
		
		private int _DesimalPointValue;
		
		public TblProjectDevice()
		{
		}
		
		/// <summary>
		/// deviceID is an identity column, so the database assigns it. AutoSync.OnInsert copies the
		/// generated value back into _DeviceID after the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="deviceID", Storage="_DeviceID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				// This guard means assigning the current value raises neither event, so an object
				// is not reported as changed by a no-op assignment.
				if ((this._DeviceID != value))
				{
					this.SendPropertyChanging();
					this._DeviceID = value;
					this.SendPropertyChanged("DeviceID");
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
				// String != compares by content, so assigning an equal string held in a different
				// instance still counts as no change.
				if ((this._DeviceLabel != value))
				{
					this.SendPropertyChanging();
					this._DeviceLabel = value;
					this.SendPropertyChanged("DeviceLabel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="deviceAddress", Storage="_DeviceAddress", DbType="Int NOT NULL")]
		public int DeviceAddress
		{
			get
			{
				return this._DeviceAddress;
			}
			set
			{
				if ((this._DeviceAddress != value))
				{
					this.SendPropertyChanging();
					this._DeviceAddress = value;
					this.SendPropertyChanged("DeviceAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="productName", Storage="_ProductName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ProductName
		{
			get
			{
				return this._ProductName;
			}
			set
			{
				if ((this._ProductName != value))
				{
					this.SendPropertyChanging();
					this._ProductName = value;
					this.SendPropertyChanged("ProductName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="productGroup", Storage="_ProductGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ProductGroup
		{
			get
			{
				return this._ProductGroup;
			}
			set
			{
				if ((this._ProductGroup != value))
				{
					this.SendPropertyChanging();
					this._ProductGroup = value;
					this.SendPropertyChanged("ProductGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="productExplanation", Storage="_ProductExplanation", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ProductExplanation
		{
			get
			{
				return this._ProductExplanation;
			}
			set
			{
				if ((this._ProductExplanation != value))
				{
					this.SendPropertyChanging();
					this._ProductExplanation = value;
					this.SendPropertyChanged("ProductExplanation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="isDeviceSelected", Storage="_IsDeviceSelected", DbType="Bit NOT NULL")]
		public bool IsDeviceSelected
		{
			get
			{
				return this._IsDeviceSelected;
			}
			set
			{
				if ((this._IsDeviceSelected != value))
				{
					this.SendPropertyChanging();
					this._IsDeviceSelected = value;
					this.SendPropertyChanged("IsDeviceSelected");
				}
			}
		}
		
		/// <summary>
		/// Maps the column named desimalPointValue; the property and the column name must stay
		/// spelled the same as the database for the mapping to resolve.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="desimalPointValue", Storage="_DesimalPointValue", DbType="Int NOT NULL")]
		public int DesimalPointValue
		{
			get
			{
				return this._DesimalPointValue;
			}
			set
			{
				if ((this._DesimalPointValue != value))
				{
					this.SendPropertyChanging();
					this._DesimalPointValue = value;
					this.SendPropertyChanged("DesimalPointValue");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before the field is overwritten, so a listener can still read the old value. With
		/// no subscribers the event is null and nothing happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds new arguments carrying the property's name,
		/// so a listener knows exactly which value changed.
		/// </summary>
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
