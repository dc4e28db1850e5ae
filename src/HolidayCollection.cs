/*
 * Loads sets of HOLIDAY records as Holiday children, using the same table name, key column and
 * cached schema table as Holiday. It names Holiday's moniker as the child type and keeps a
 * HolidayData as its data store. LoadByDateRange passes an inclusive date condition to
 * LoadByCondition, with the two dates given in the order of @p0 and @p1.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Attributes;
using Welririx.Resources;
using System.Runtime.Serialization;

namespace Welririx.Resources
{
#region HolidayCollection

[Serializable()]
public class HolidayCollection : ComponentCollection, IHolidayCollection
{

#region constructors

	public HolidayCollection()
	{
		m_sTableName = "HOLIDAY";
		KeyColumns.Add(new DBRef(m_sTableName,"HOLIDAYKEY"));

		SetDefaultValues();
	}

	public HolidayCollection(SerializationInfo info, StreamingContext context) : base (info,context)
	{
		m_sTableName = "HOLIDAY";
		KeyColumns.Add(new DBRef(m_sTableName,"HOLIDAYKEY"));

		SetDefaultValues();
	}

#endregion

#region properties

	/// <summary>
	/// Matches the Moniker in Holiday's schema table.
	/// </summary>
	protected override string ChildMoniker
	{ 
		get { return "Welririx.Resources.Holiday";
		}
	}

	Holiday.HolidayData _holidayData = new Holiday.HolidayData();

	public override string SystemLicense { get { return ""; } }

	[ClientVisibility(ClientVisibility.VisibilityLevel.Custom)]
	public override IComponentData UnderlyingDataStore
	{ 
		get { return _holidayData; }
	}

	#endregion

#region methods

	/// <summary>
	/// Unlike Holiday, no parent columns are appended; the shared table is returned as built.
	/// </summary>
	protected override Result GetTheSchemaTable(out SchemaTable oTable)
	{
		oTable = null;
		return Holiday.GetSchemaTable(out oTable);
	}

	/// <summary>
	/// Loads the holidays whose HOLIDAYDATE lies between the two dates, both included.
	/// </summary>
	public Result LoadByDateRange(DateTime from, DateTime to)
	{
		// Both bounds are inclusive; when from is later than to, no record meets the condition.
		return LoadByCondition("HOLIDAYDATE >= @p0 AND HOLIDAYDATE <= @p1", from, to);
	}

#endregion

}

#endregion

}
