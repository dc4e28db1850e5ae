using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Attributes;
using System.Xml.Serialization;
using Welririx.Resources;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Welririx.Resources
{
#region TimeScheduleCollectionBase

[System.CodeDom.Compiler.GeneratedCodeAttribute("Northwind Software - Northwind Civic Suite Rev 8.4.0.0", "8.4.0.0")]
public class TimeScheduleCollectionBase : ComponentCollection, ITimeScheduleCollectionBase
{

#region constructors

	public TimeScheduleCollectionBase()
	{
		m_sTableName = "TIMESCHEDULE";
		KeyColumns.Add(new DBRef(m_sTableName,"TIMESCHEDKEY"));

		SetDefaultValues();
	}

	public TimeScheduleCollectionBase(SerializationInfo info, StreamingContext context) : base (info,context)
	{
		m_sTableName = "TIMESCHEDULE";
		KeyColumns.Add(new DBRef(m_sTableName,"TIMESCHEDKEY"));

		SetDefaultValues();
	}

#endregion

#region properties

	protected override string ChildMoniker
	{ 
		get { return "Welririx.Resources.TimeSchedule";
		}
	}

	TimeScheduleBase.TimeScheduleBaseData _timeScheduleBaseData = new TimeScheduleBase.TimeScheduleBaseData();
	public virtual int TimeScheduleKey
	{
		get { return _timeScheduleBaseData.TIMESCHEDKEY; }
		set 
		{
			bool bSetParentBo = false;
			bool bSetDirtyBit = false;
			if (_timeScheduleBaseData.TIMESCHEDKEY != value)
			{
				_timeScheduleBaseData.SetDirty("TIMESCHEDKEY");
				bSetDirtyBit = true;				
				IsValid = false;
				IsLoaded = false;					
				bSetParentBo = true;
			}
			if (IsEmptyValue(value))
			{
				_timeScheduleBaseData.SetNull("TIMESCHEDKEY");
				_timeScheduleBaseData.TIMESCHEDKEY = NullDefault.IntDefault;
			}
			else
			{
				_timeScheduleBaseData.SetNotNull("TIMESCHEDKEY");
				_timeScheduleBaseData.TIMESCHEDKEY = value;
			}
			
			
			if (bSetParentBo) NotifyParent();
			if (bSetDirtyBit) InternalOnPropertyChanged("TIMESCHEDKEY",_timeScheduleBaseData.TIMESCHEDKEY);
		}
	}

	public override string SystemLicense { get { return ""; } }

	[ClientVisibility(ClientVisibility.VisibilityLevel.Custom)]
	public override IComponentData UnderlyingDataStore
	{ 
		get { return _timeScheduleBaseData; }
	}

	#endregion

#region methods

	public override object GetDataValue(string name)
	{
		object oReturnValue = null;

		switch(name.ToUpper())
		{
			case "TIMESCHEDKEY":
				oReturnValue = _timeScheduleBaseData.TIMESCHEDKEY;
				break;
			default:
				oReturnValue = base.GetDataValue(name);
				break;

		}
		  return oReturnValue;
	}

	public new static Result GetSchemaTable(out SchemaTable oTable)
	{
		return TimeScheduleBase.GetSchemaTable(out oTable);
	}

	protected override Result GetTheSchemaTable(out SchemaTable oTable)
	{
		oTable = null;
		return TimeScheduleBase.GetSchemaTable(out oTable);
	}

	public override Result SetDataValue(string name, object value)
	{
		Result result = Result.Success;

		switch(name.ToUpper())
		{
			case "TIMESCHEDKEY":
				if (value is int) // you want to make sure the type is correct.
				{
					if((int)value != _timeScheduleBaseData.TIMESCHEDKEY)
					{
						_timeScheduleBaseData.SetDirty("TIMESCHEDKEY");
						IsValid = false;
						IsLoaded = false;
						_timeScheduleBaseData.TIMESCHEDKEY = (int)value;
						NotifyParent();		
						InternalOnPropertyChanged("TIMESCHEDKEY",_timeScheduleBaseData.TIMESCHEDKEY);
					}
					if (IsEmptyValue(value))
					{
						_timeScheduleBaseData.SetNull("TIMESCHEDKEY");
					}
					else
					{
						_timeScheduleBaseData.SetNotNull("TIMESCHEDKEY");
					}
				}
				else
				{
					result = new Result(28011,ResultSeverity.SevereError, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
				}
				break;
			default:
				result = base.SetDataValue(name,value);
				break;
		}
		return result;
	}

	public override void SetDefaultValues()
	{
		 _timeScheduleBaseData.ADDBY = NullDefault.StringDefault;
		 _timeScheduleBaseData.ADDDTTM = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.COMMENTS = NullDefault.StringDefault;
		 _timeScheduleBaseData.DAYFLAGS = NullDefault.IntDefault;
		 _timeScheduleBaseData.DAYOFMONTH = NullDefault.ShortDefault;
		 _timeScheduleBaseData.DAYOFWEEK = NullDefault.IntDefault;
		 _timeScheduleBaseData.EFFDATE = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.EXPDATE = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.MAXDAYSADV = 0;
		 _timeScheduleBaseData.MIGSRCKEY = NullDefault.IntDefault;
		 _timeScheduleBaseData.MINDAYSADV = 0;
		 _timeScheduleBaseData.MODBY = NullDefault.StringDefault;
		 _timeScheduleBaseData.MODDTTM = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.MONTHOFYEAR = NullDefault.ShortDefault;
		 _timeScheduleBaseData.NEXTSCHEDDATE = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.REPEATHOURS = NullDefault.IntDefault;
		 _timeScheduleBaseData.REPEATMINUTES = NullDefault.IntDefault;
		 _timeScheduleBaseData.REPEATUNTILHOURS = NullDefault.IntDefault;
		 _timeScheduleBaseData.REPEATUNTILMIN = NullDefault.IntDefault;
		 _timeScheduleBaseData.REPEATUNTILTIME = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.SCHEDTYPE = 1;
		 _timeScheduleBaseData.SKIPDAYS = NullDefault.IntDefault;
		 _timeScheduleBaseData.SKIPMONTHS = NullDefault.IntDefault;
		 _timeScheduleBaseData.SKIPWEEKS = NullDefault.IntDefault;
		 _timeScheduleBaseData.STARTDATE = NullDefault.DateTimeDefault;
		 _timeScheduleBaseData.TASKREPEAT = NullDefault.StringDefault;
		 _timeScheduleBaseData.TIMESCHEDKEY = NullDefault.IntDefault;
		 _timeScheduleBaseData.WEEKFLAGS = NullDefault.IntDefault;
		 _timeScheduleBaseData.WEEKOFMONTH = 1;
		 _timeScheduleBaseData.YEARLYDATE = NullDefault.DateTimeDefault;

		base.SetDefaultValues();
	}



#endregion

}

#endregion

#region TimeScheduleCollection

[Serializable()]
public class TimeScheduleCollection : TimeScheduleCollectionBase, ITimeScheduleCollection
{

#region constructors

		public TimeScheduleCollection()
		{

		}

		public TimeScheduleCollection(SerializationInfo info, StreamingContext context) : base (info,context)
		{

		}

#endregion

}

#endregion

}
