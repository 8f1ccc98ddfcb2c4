/*
 * Maps integer skill-view ids from the "SkillView" table to csvSkillView objects that hold
 * animation name, timing, event layers and effect lists. The first Find loads the table, passes
 * Clear to CoreUtility, and resolves the column positions into a SkillViewProtoData. Each id's
 * result, found or null, is then memoized in a static dictionary until Clear resets the parser,
 * the column map and the cache together. While a row is copied, the EventLayer list is also
 * reduced to one integer mask.
 */
using System.Collections.Generic;
public sealed class csvSkillView
{
	private class SkillViewProtoData
	{
		public int SkillViewID_index;
		public int AnimName_index;
		public int RevertToStand_index;
		public int SimAnimTime_index;
		public int EventLayer_index;
		public int ExtraEffectList_index;
		public int SpecificAnimEventPath_index;
		public void Init(calrivio.CsvParser csv)
		{
			this.SkillViewID_index = csv.getFieldIndex("SkillViewID");
			this.AnimName_index = csv.getFieldIndex("AnimName");
			this.RevertToStand_index = csv.getFieldIndex("RevertToStand");
			this.SimAnimTime_index = csv.getFieldIndex("SimAnimTime");
			this.EventLayer_index = csv.getFieldIndex("EventLayer");
			this.ExtraEffectList_index = csv.getFieldIndex("ExtraEffectList");
			this.SpecificAnimEventPath_index = csv.getFieldIndex("SpecificAnimEventPath");
		}
		public void Instance(calrivio.CsvParser csv, int row, csvSkillView view)
		{
			view.SkillViewID = csv.getIntEx(row, this.SkillViewID_index);
			view.AnimName = csv.getString(row, this.AnimName_index);
			view.RevertToStand = csv.getBoolean(row, this.RevertToStand_index);
			view.SimAnimTime = csv.getFloatEx(row, this.SimAnimTime_index);
			view.EventLayer = csv.getIntList(row, this.EventLayer_index);
			view.ExtraEffectList = csv.getStringList(row, this.ExtraEffectList_index);
			view.SpecificAnimEventPath = csv.getString(row, this.SpecificAnimEventPath_index);
			// The mask is built with MathTools.make_bits from the layer list and narrowed to int.
			// When the column yields no list, EventLayerMask keeps its default of 0.
			if (view.EventLayer != null)
			{
				view.EventLayerMask = (int)MathTools.make_bits(view.EventLayer);
			}
		}
	}
	private static csvSkillView.SkillViewProtoData protoData;
	private static calrivio.CsvParser csv;
	private static Dictionary<int, csvSkillView> cachedTable = new Dictionary<int, csvSkillView>();
	public int SkillViewID;
	public string AnimName;
	public bool RevertToStand;
	public float SimAnimTime;
	public int[] EventLayer;
	public string[] ExtraEffectList;
	public string SpecificAnimEventPath;
	public int EventLayerMask;
	public static void Clear()
	{
		csvSkillView.cachedTable.Clear();
		csvSkillView.protoData = null;
		csvSkillView.csv = null;
	}
	public static csvSkillView Find(int id)
	{
		if (csvSkillView.csv == null)
		{
			csvSkillView.csv = calrivio.CsvParser.GetTable("SkillView");
			if (csvSkillView.csv == null)
			{
				return null;
			}
            CoreUtility.SetCsvCacheClear("SkillView", new System.Action(Clear));
			csvSkillView.protoData = new csvSkillView.SkillViewProtoData();
			csvSkillView.protoData.Init(csvSkillView.csv);
		}
		csvSkillView result = null;
		// A cached null is returned here too, so an id that was missing once is not searched for
		// again before Clear.
		if (csvSkillView.cachedTable.TryGetValue(id, out result))
		{
			return result;
		}
		int num = csvSkillView.csv.find(new object[]
		{
			id
		});
		if (num < 0)
		{
			csvSkillView.cachedTable[id] = null;
			// Id 0 counts as "no view" and is not logged as a failure.
			if (id != 0)
			{
				calrivioLogUtil.SError("csvSkillView.Find( {0} ) FAILED!", new object[]
				{
					id
				});
			}
			return null;
		}
		result = new csvSkillView();
		csvSkillView.cachedTable[id] = result;
		csvSkillView.protoData.Instance(csvSkillView.csv, num, result);
		return result;
	}
}
