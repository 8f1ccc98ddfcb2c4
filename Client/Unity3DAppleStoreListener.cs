/*
 * Runs one App Store purchase per order and reports the outcome to Lua. InitlializeStore must run
 * first, because InitProduct rejects any product id missing from the stored list. The notify url
 * and check key must also be set, or every paid purchase ends as unknown. An order goes into
 * PurchaseRecorder before the purchase and gains its receipt afterwards. It is removed only when
 * the purchase is unpaid or the server reply confirms it. Every outcome goes through Report, which
 * sends productid, orderid and a message as JSON to the named Lua function.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using calrivio;

/// <summary>
/// 苹果商店支付
/// InitlializeStore names the products on sale; InitProduct buys one for an order. The order is
/// kept in PurchaseRecorder until it is settled. A paid purchase's receipt is posted to
/// purchaseNotifyUrl and counts as delivered only when the reply contains notifyCheckKey; the
/// result goes to Lua as SDKMgr.OnSdkPaySuccess / OnSdkPayFail / OnSdkPayUnknown (JSON).
/// </summary>
public class Unity3DAppleStoreListener
{
    /// <summary>
    /// Created on the first read of Me, so every caller shares one product list, notify url and
    /// check key.
    /// </summary>
    private static Unity3DAppleStoreListener ms_Me;

    private List<string> m_ProductIds = new List<string>();
    private string m_PurchaseNotifyUrl = string.Empty;
    private string m_NotifyCheckKey = string.Empty;

    public static Unity3DAppleStoreListener Me
    {
        get
        {
            if (null == ms_Me)
            {
                ms_Me = new Unity3DAppleStoreListener();
            }
            return ms_Me;
        }
    }

    public string purchaseNotifyUrl
    {
        // Null is stored as empty, so Notify handles a null url and an unset url the same way.
        set { m_PurchaseNotifyUrl = value ?? string.Empty; }
    }

    public string notifyCheckKey
    {
        set { m_NotifyCheckKey = value ?? string.Empty; }
    }

    public void InitlializeStore(string[] productIds)
    {
        // Replaces the list instead of adding to it. A null argument leaves the list empty, so
        // every later InitProduct reports 'product not on sale'.
        m_ProductIds.Clear();
        if (null != productIds)
        {
            m_ProductIds.AddRange(productIds);
        }
        calrivioLogUtil.GLog("Unity3DAppleStoreListener.InitlializeStore : " + m_ProductIds.Count);
    }

    public void InitProduct(string productId, string gameId, string userId, string actorId, string orderId, string sign)
    {
        PurchaseRecorder.PurchaseRecordData data = new PurchaseRecorder.PurchaseRecordData();
        data.productid = productId;
        data.gameid = gameId;
        data.userid = userId;
        data.actorid = actorId;
        data.orderid = orderId;
        data.sign = sign;
        data.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        if (!m_ProductIds.Contains(productId))
        {
            Report("SDKMgr.OnSdkPayFail", data, "product not on sale");
            return;
        }
        PurchaseRecorder.Me.RecordData(data);
        string receipt = AppleAppStore.Purchase(productId);
        if (string.IsNullOrEmpty(receipt))
        {
            // A null or empty receipt counts as unpaid, and the record is dropped so nothing is
            // left waiting to be settled.
            PurchaseRecorder.Me.RemoveData(data);
            Report("SDKMgr.OnSdkPayFail", data, "unpaid");
            return;
        }
        data.receipt = receipt;
        PurchaseRecorder.Me.UpdateData(data);
        Notify(data);
    }

    private void Notify(PurchaseRecorder.PurchaseRecordData data)
    {
        if (string.IsNullOrEmpty(m_PurchaseNotifyUrl) || string.IsNullOrEmpty(m_NotifyCheckKey))
        {
            Report("SDKMgr.OnSdkPayUnknown", data, "no notify url");
            return;
        }
        WWWForm form = new WWWForm();
        form.AddField("productid", data.productid);
        form.AddField("gameid", data.gameid);
        form.AddField("userid", data.userid);
        form.AddField("actorid", data.actorid);
        form.AddField("orderid", data.orderid);
        form.AddField("receipt", data.receipt);
        form.AddField("time", data.time);
        form.AddField("sign", data.sign);
        // Copied to a local so the reply is checked against the key that was in force when the
        // request went out, even if notifyCheckKey is set again before the reply arrives.
        string checkKey = m_NotifyCheckKey;
        CLuaConnection.SendHttpMessage(m_PurchaseNotifyUrl, form, (string text, string error) =>
        {
            if (null == error && null != text && text.Contains(checkKey))
            {
                PurchaseRecorder.Me.RemoveData(data);
                Report("SDKMgr.OnSdkPaySuccess", data, string.Empty);
            }
            else
            {
                Report("SDKMgr.OnSdkPayUnknown", data, error ?? "notify not confirmed");
            }
        });
    }

    private static void Report(string luaFunc, PurchaseRecorder.PurchaseRecordData data, string message)
    {
        JsonData json = new JsonData();
        json["productid"] = data.productid;
        json["orderid"] = data.orderid;
        json["message"] = message;
        calrivioLogUtil.GLog("Unity3DAppleStoreListener " + luaFunc + " : " + json.ToJson());
        try
        {
            LuaHelper.INVOKE(luaFunc).Call<string>(json.ToJson());
        }
        catch (Exception ex)
        {
            calrivioLogUtil.GException(ex, "C# Unity3DAppleStoreListener." + luaFunc + " EXCEPTION!");
        }
    }
}
