/*
 * Keeps a local list of purchase records, keyed by product id plus order id, in a JSON array file
 * under Unity's persistent data path. Every public method first calls ReadFromDisk, which loads
 * the file into the shared in-memory list once per process. Each change then rewrites the whole
 * file through SaveToDisk. Records are handed out and stored by reference, so a caller who edits a
 * returned record changes the in-memory copy and can persist it by passing that same instance to
 * UpdateData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;


public class PurchaseRecorder
{
	/// <summary>
	/// Created eagerly; the list inside this one instance is shared by every caller.
	/// </summary>
	static private PurchaseRecorder _me = new PurchaseRecorder();
	public static PurchaseRecorder Me{ get { return _me; } }

	public class PurchaseRecordData
	{
		public string productid = string.Empty;
		public string gameid = string.Empty;
		public string userid = string.Empty;
		public string actorid = string.Empty;
		public string orderid = string.Empty;
		public string receipt = string.Empty;
		public string time = string.Empty;
		public string sign = string.Empty;
	}

	public const string PurchaseRecorderFileName = "PurchaseRecorderFile";

	/// <summary>
	/// Null until the first load and non-null for the rest of the process afterwards, which is what
	/// stops ReadFromDisk from loading again.
	/// </summary>
	private List <PurchaseRecordData> Datas;

	private void ReadFromDisk() {
		if (Datas != null) {
			return;
		}
		// The list is created before the file is read, so a missing, empty or unparsable file
		// leaves an empty list that is never reloaded, and the next save overwrites that file with
		// the in-memory records only.
		Datas = new List<PurchaseRecordData>();

		string PurchaseRecordFile = null;
		try
		{
			// A missing or unreadable file is treated like an empty one.
			PurchaseRecordFile = File.ReadAllText (Application.persistentDataPath + "/" + PurchaseRecorderFileName);
		}
		catch (Exception) {
		}

		if (string.IsNullOrEmpty (PurchaseRecordFile)) {
			return;
		}

		calrivioLogUtil.DLog ("PurchaseRecorder.ReadFromDisk : \n"+ PurchaseRecordFile);

		LitJson.JsonData data = null;

		try
		{
			data = LitJson.JsonMapper.ToObject (PurchaseRecordFile);
		}
		catch (Exception ex) {
			calrivioLogUtil.GError("PurchaseRecorder.ReadFromDisk JsonMapper.ToObject FAILED : \n" + PurchaseRecordFile + "\n" + ex.Message);
			return;
		}
		if (!data.IsArray)
		{
			calrivioLogUtil.GError("PurchaseRecorder.ReadFromDisk JsonData.IsArray false : \n" + PurchaseRecordFile);
			return;
		}
		if (data.Count == 0)
		{
			return;
		}

		foreach( LitJson.JsonData item in data )
		{
			PurchaseRecordData dataitem = new PurchaseRecordData();
			dataitem.productid = (string)item["productid"];
			dataitem.gameid = (string)item["gameid"];
			dataitem.userid = (string)item["userid"];
			dataitem.actorid = (string)item["actorid"];
			dataitem.orderid = (string)item["orderid"];
			dataitem.receipt = (string)item["receipt"];
			dataitem.time = (string)item["time"];
			// sign is optional in the file and loads as an empty string when absent; the other
			// seven keys are read directly.
			dataitem.sign = item.ContainsKey("sign") ? (string)item["sign"] : string.Empty;

			Datas.Add (dataitem);
		}
	}

	private bool SaveToDisk() {
		// Nothing has been loaded, so there is nothing newer than the file to write; this counts
		// as success.
		if (Datas == null) {
			return true;
		}
		try {
			LitJson.JsonData data = new LitJson.JsonData ();
			data.SetJsonType (LitJson.JsonType.Array);

			for (int i = 0; i < Datas.Count; ++i)
			{
				PurchaseRecordData item = Datas [i];

				LitJson.JsonData childItem = new LitJson.JsonData ();
				childItem.SetJsonType (LitJson.JsonType.Object);

				childItem ["productid"] = item.productid;
				childItem ["gameid"] = item.gameid;
				childItem ["userid"] = item.userid;
				childItem ["actorid"] = item.actorid;
				childItem ["orderid"] = item.orderid;
				childItem ["receipt"] = item.receipt;
				childItem ["time"] = item.time;
				childItem ["sign"] = item.sign;

				data.Add (childItem);
			}

			string jsonString = data.ToJson();
			// Rewrites the entire file with the current list rather than appending.
			File.WriteAllText (Application.persistentDataPath + "/" + PurchaseRecorderFileName, jsonString);

			calrivioLogUtil.DLog ("PurchaseRecorder.SaveToDisk : \n" + jsonString);

			return true;
		}
		catch (System.Exception ex) {
			calrivioLogUtil.GError ("PurchaseRecorder.SaveToDisk FAILED : " + ex.Message);
			return false;
		}
	}

	public bool RecordData(PurchaseRecordData data) {
		ReadFromDisk ();

		// Upsert on the pair productid and orderid: a new pair is appended, and an existing one is
		// replaced by the caller's object and logged as an error.
		int dataIndex = Datas.FindIndex (item => (item.productid == data.productid) && (item.orderid == data.orderid));
		if (dataIndex < 0) {
			Datas.Add (data);
		} else {
			Datas [dataIndex] = data;
			calrivioLogUtil.GError ("PurchaseRecorder.RecordData alread has data : " + data.productid + " , " + data.orderid);
		}

		return SaveToDisk ();
	}

	public PurchaseRecordData QueryData(string productid, string orderid) {
		ReadFromDisk ();

		int dataIndex = Datas.FindIndex (item => (item.productid == productid) && (item.orderid == orderid));
		if (dataIndex < 0) {
			return null;
		}

		// Returns the stored instance, not a copy; edits to it stay in memory until some method
		// saves.
		return Datas [dataIndex];
	}

	public PurchaseRecordData UpdateData(PurchaseRecordData data) {
		ReadFromDisk ();

		int dataIndex = Datas.FindIndex (item => (item.productid == data.productid) && (item.orderid == data.orderid));
		if (dataIndex < 0) {
			return null;
		}

		PurchaseRecordData recordData = Datas [dataIndex];

		// When the caller passes the stored instance itself, its edits are already in the list and
		// only the save is needed. Otherwise only non-empty receipt, time and sign are copied: a
		// stored receipt "r1" and time "t1", updated with receipt "" and time "t2", becomes
		// receipt "r1" and time "t2".
		if (!object.ReferenceEquals (data, recordData))
		{
			if (!string.IsNullOrEmpty (data.receipt)) {
				recordData.receipt = data.receipt;
			}
			if (!string.IsNullOrEmpty (data.time)) {
				recordData.time = data.time;
			}
			if (!string.IsNullOrEmpty (data.sign)) {
				recordData.sign = data.sign;
			}

			Datas [dataIndex] = recordData;
		}

		// The save result is not returned, so callers get the record even if writing failed.
		SaveToDisk ();

		return recordData;
	}

	public void RemoveData(PurchaseRecordData data) {
		ReadFromDisk ();

		int dataIndex = Datas.FindIndex (item => (item.productid == data.productid) && (item.orderid == data.orderid));
		if (dataIndex < 0) {
			return;
		}

		// Removes only the first record matching the pair.
		Datas.RemoveAt (dataIndex);

		SaveToDisk ();
	}

	public PurchaseRecordData[] QueryAllData() {
		ReadFromDisk ();

		// The array is a new copy of the list, but its elements are the stored records themselves.
		return Datas.ToArray ();
	}
}
