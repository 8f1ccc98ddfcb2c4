// Stand-in for UniWebView (global namespace): a web view on a machine without one; Load reports the page start and then a load error.
using System;
using UnityEngine;

public class UniWebViewMessage
{
    public string RawMessage;
}

public class UniWebViewNativeResultPayload
{
    public string Identifier, ResultCode, Data;
}

public class UniWebView : MonoBehaviour
{
    public delegate void PageStartedDelegate(UniWebView webView, string url);
    public delegate void PageFinishedDelegate(UniWebView webView, int statusCode, string url);
    public delegate void PageErrorReceivedDelegate(UniWebView webView, int errorCode, string errorMessage);
    public delegate void MessageReceivedDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate bool ShouldCloseDelegate(UniWebView webView);
    public delegate void KeyCodeReceivedDelegate(UniWebView webView, int keyCode);
    public delegate void OrientationChangedDelegate(UniWebView webView, ScreenOrientation orientation);
    public delegate void OnWebContentProcessTerminatedDelegate(UniWebView webView);

    public event PageStartedDelegate OnPageStarted;
    public event PageFinishedDelegate OnPageFinished;
    public event PageErrorReceivedDelegate OnPageErrorReceived;
    public event MessageReceivedDelegate OnMessageReceived;
    public event ShouldCloseDelegate OnShouldClose;
    public event KeyCodeReceivedDelegate OnKeyCodeReceived;
    public event OrientationChangedDelegate OnOrientationChanged;
    public event OnWebContentProcessTerminatedDelegate OnWebContentProcessTerminated;

    public string Url { get; private set; }

    /// <summary>
    /// Both events fire at once, in this order, inside Load, so a handler added after the call sees
    /// neither, and OnPageFinished never fires; UniWebView itself reports these later from its
    /// native web view.
    /// </summary>
    public void Load(string url)
    {
        Url = url;
        if (OnPageStarted != null) OnPageStarted(this, url);
        if (OnPageErrorReceived != null) OnPageErrorReceived(this, -1, "no web view on this platform");
    }

    public bool Show(bool fade = false, int edge = 0, float duration = 0.4f, Action completionHandler = null)
    {
        if (completionHandler != null) completionHandler();
        return false;
    }

    public bool Hide(bool fade = false, int edge = 0, float duration = 0.4f, Action completionHandler = null)
    {
        if (completionHandler != null) completionHandler();
        return false;
    }
}
