/*
 * Maps integer resource ids from the "ConfigResource" table to csvConfigResources objects that
 * hold model paths, scales, sizes, weapon and mesh resource ids, and a few other per-model
 * settings. The public Find forwards to realFind. On first use realFind loads the table, passes
 * Clear to CoreUtility under the same table name, and builds a ConfigResourcesProtoData column
 * map. Each lookup then checks a static per-id cache before it searches the parser. On a hit, the
 * nested class copies the row's typed fields into a new object.
 */
using System.Collections.Generic;
public sealed class csvConfigResources
{
	private class ConfigResourcesProtoData
	{
		public int nResID_index;
		public int fModelScale_index;
		public int szModel_index;
		public int szHighModel_index;
		public int fModelRadius_index;
		public int fModelHeight_index;
		public int fNameHeight_index;
		public int szEventFile_index;
		public int LeftWeaponScale_index;
		public int LeftWeaponResID_index;
		public int RightWeaponScale_index;
		public int RightWeaponResID_index;
		public int BodyMeshResID_index;
		public int FaceMeshResID_index;
		public int HairMeshResID_index;
		public int ShadowLevel_index;
		public int AnimaChildParts_index;
		/// <summary>
		/// Column indices are valid only for the parser they were read from, which is why Init runs
		/// again each time the table is reloaded after Clear.
		/// </summary>
		public void Init(calrivio.CsvParser csv)
		{
			this.nResID_index = csv.getFieldIndex("nResID");
			this.fModelScale_index = csv.getFieldIndex("fModelScale");
			this.szModel_index = csv.getFieldIndex("szModel");
			this.szHighModel_index = csv.getFieldIndex("szHighModel");
			this.fModelRadius_index = csv.getFieldIndex("fModelRadius");
			this.fModelHeight_index = csv.getFieldIndex("fModelHeight");
			this.fNameHeight_index = csv.getFieldIndex("fNameHeight");
			this.szEventFile_index = csv.getFieldIndex("szEventFile");
			this.LeftWeaponScale_index = csv.getFieldIndex("LeftWeaponScale");
			this.LeftWeaponResID_index = csv.getFieldIndex("LeftWeaponResID");
			this.RightWeaponScale_index = csv.getFieldIndex("RightWeaponScale");
			this.RightWeaponResID_index = csv.getFieldIndex("RightWeaponResID");
			this.BodyMeshResID_index = csv.getFieldIndex("BodyMeshResID");
			this.FaceMeshResID_index = csv.getFieldIndex("FaceMeshResID");
			this.HairMeshResID_index = csv.getFieldIndex("HairMeshResID");
			this.ShadowLevel_index = csv.getFieldIndex("ShadowLevel");
			this.AnimaChildParts_index = csv.getFieldIndex("AnimaChildParts");
		}
		/// <summary>
		/// Each column is read with the getter that matches its field type: getFloatEx for scales,
		/// radius and heights, getString for the model and event-file paths, and getIntEx for every
		/// id and level.
		/// </summary>
		public void Instance(calrivio.CsvParser csv, int row, csvConfigResources res)
		{
			res.nResID = csv.getIntEx(row, this.nResID_index);
			res.fModelScale = csv.getFloatEx(row, this.fModelScale_index);
			res.szModel = csv.getString(row, this.szModel_index);
			res.szHighModel = csv.getString(row, this.szHighModel_index);
			res.fModelRadius = csv.getFloatEx(row, this.fModelRadius_index);
			res.fModelHeight = csv.getFloatEx(row, this.fModelHeight_index);
			res.fNameHeight = csv.getFloatEx(row, this.fNameHeight_index);
			res.szEventFile = csv.getString(row, this.szEventFile_index);
			res.LeftWeaponScale = csv.getFloatEx(row, this.LeftWeaponScale_index);
			res.LeftWeaponResID = csv.getIntEx(row, this.LeftWeaponResID_index);
			res.RightWeaponScale = csv.getFloatEx(row, this.RightWeaponScale_index);
			res.RightWeaponResID = csv.getIntEx(row, this.RightWeaponResID_index);
			res.BodyMeshResID = csv.getIntEx(row, this.BodyMeshResID_index);
			res.FaceMeshResID = csv.getIntEx(row, this.FaceMeshResID_index);
			res.HairMeshResID = csv.getIntEx(row, this.HairMeshResID_index);
			res.ShadowLevel = csv.getIntEx(row, this.ShadowLevel_index);
			res.AnimaChildParts = csv.getIntEx(row, this.AnimaChildParts_index);
		}
	}
	private static csvConfigResources.ConfigResourcesProtoData protoData;
	private static calrivio.CsvParser csv;
	/// <summary>
	/// Holds one entry per id ever requested since the last Clear, whether it was found or not, so
	/// repeated lookups never go back to the parser.
	/// </summary>
	private static Dictionary<int, csvConfigResources> cachedTable = new Dictionary<int, csvConfigResources>();
	public int nResID;
	public float fModelScale;
	public string szModel;
	public string szHighModel;
	public float fModelRadius;
	public float fModelHeight;
	public float fNameHeight;
	public string szEventFile;
	public float LeftWeaponScale;
	public int LeftWeaponResID;
	public float RightWeaponScale;
	public int RightWeaponResID;
	public int BodyMeshResID;
	public int FaceMeshResID;
	public int HairMeshResID;
	public int ShadowLevel;
	public int AnimaChildParts;
	/// <summary>
	/// Find rebuilds the column map only when csv is null, so csv and protoData must be reset
	/// together. Nulling protoData alone would leave the next lookup of an uncached id calling
	/// Instance on null.
	/// </summary>
	public static void Clear()
	{
		csvConfigResources.cachedTable.Clear();
		csvConfigResources.protoData = null;
		csvConfigResources.csv = null;
	}
	public static csvConfigResources Find(int id)
	{
		return csvConfigResources.realFind(id);
	}
	/// <summary>
	/// The table key "ConfigResource" is used both to fetch the table and to register Clear, so
	/// both refer to the same table.
	/// </summary>
	private static csvConfigResources realFind(int id)
	{
		if (csvConfigResources.csv == null)
		{
			csvConfigResources.csv = calrivio.CsvParser.GetTable("ConfigResource");
			if (csvConfigResources.csv == null)
			{
				return null;
			}
            CoreUtility.SetCsvCacheClear("ConfigResource", new System.Action(Clear));
			csvConfigResources.protoData = new csvConfigResources.ConfigResourcesProtoData();
			csvConfigResources.protoData.Init(csvConfigResources.csv);
		}
		csvConfigResources result = null;
		// Returns the same instance on every later call for this id, so all callers share one
		// object, and any change to its public fields is seen by the others.
		if (csvConfigResources.cachedTable.TryGetValue(id, out result))
		{
			return result;
		}
		int num = csvConfigResources.csv.find(new object[]
		{
			id
		});
		// A negative row index from find means no row has this id. The null is cached so the
		// search is not repeated, and id 0 is skipped by the error log.
		if (num < 0)
		{
			csvConfigResources.cachedTable[id] = null;
			if (id != 0)
			{
				calrivioLogUtil.SError("csvConfigResources.Find( {0} ) FAILED!", new object[]
				{
					id
				});
			}
			return null;
		}
		result = new csvConfigResources();
		// The new object goes into the cache before Instance fills it from row num.
		csvConfigResources.cachedTable[id] = result;
		csvConfigResources.protoData.Instance(csvConfigResources.csv, num, result);
		return result;
	}
}
