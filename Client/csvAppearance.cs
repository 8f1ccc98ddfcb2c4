/*
 * Looks up rows of the "Appearance" table by one integer id and copies five integer columns into a
 * csvAppearance object. The first Find loads the table through CsvParser.GetTable, passes Clear to
 * CoreUtility.SetCsvCacheClear, and resolves the column positions once. Later calls reuse that
 * parser and column map. Each id's result is kept in a static dictionary until Clear empties it,
 * and that includes a miss, which is stored as null.
 */
using System.Collections.Generic;
public sealed class csvAppearance
{
	private class AppearanceProtoData
	{
		public int nAppearID_index;
		public int nResID_index;
		public int nLeftWeapResID_index;
		public int nRightWeapResID_index;
		public int nColor_index;
		/// <summary>
		/// Resolves each column name to its position once per table load, so that Instance can read
		/// any row by index without looking names up again.
		/// </summary>
		public void Init(calrivio.CsvParser csv)
		{
			this.nAppearID_index = csv.getFieldIndex("nAppearID");
			this.nResID_index = csv.getFieldIndex("nResID");
			this.nLeftWeapResID_index = csv.getFieldIndex("nLeftWeapResID");
			this.nRightWeapResID_index = csv.getFieldIndex("nRightWeapResID");
			this.nColor_index = csv.getFieldIndex("nColor");
		}
		public void Instance(calrivio.CsvParser csv, int row, csvAppearance res)
		{
			res.nAppearID = csv.getIntEx(row, this.nAppearID_index);
			res.nResID = csv.getIntEx(row, this.nResID_index);
			res.nLeftWeapResID = csv.getIntEx(row, this.nLeftWeapResID_index);
			res.nRightWeapResID = csv.getIntEx(row, this.nRightWeapResID_index);
			res.nColor = csv.getIntEx(row, this.nColor_index);
		}
	}
	private static csvAppearance.AppearanceProtoData protoData;
	private static calrivio.CsvParser csv;
	private static Dictionary<int, csvAppearance> cachedTable = new Dictionary<int, csvAppearance>();
	public int nAppearID;
	public int nResID;
	public int nLeftWeapResID;
	public int nRightWeapResID;
	public int nColor;
	public static void Clear()
	{
		csvAppearance.cachedTable.Clear();
		csvAppearance.protoData = null;
		csvAppearance.csv = null;
	}
    public static csvAppearance Find(int id)
	{
		if (csvAppearance.csv == null)
		{
			csvAppearance.csv = calrivio.CsvParser.GetTable("Appearance");
			if (csvAppearance.csv == null)
			{
				return null;
			}
            CoreUtility.SetCsvCacheClear("Appearance", new System.Action(Clear));
			csvAppearance.protoData = new csvAppearance.AppearanceProtoData();
			csvAppearance.protoData.Init(csvAppearance.csv);
		}
		csvAppearance result = null;
		// A stored null also comes back through this branch, so a missing id is searched for and
		// logged only once until Clear runs.
		if (csvAppearance.cachedTable.TryGetValue(id, out result))
		{
			return result;
		}
		int num = csvAppearance.csv.find(new object[]
		{
			id
		});
		if (num < 0)
		{
			csvAppearance.cachedTable[id] = null;
			// Id 0 is an expected miss: it is still cached as null but is not reported as an
			// error.
			if (id != 0)
			{
				calrivioLogUtil.SError("csvAppearance.Find( {0} ) FAILED!", new object[]
				{
					id
				});
			}
			return null;
		}
		result = new csvAppearance();
		csvAppearance.cachedTable[id] = result;
		csvAppearance.protoData.Instance(csvAppearance.csv, num, result);
		return result;
	}
}
