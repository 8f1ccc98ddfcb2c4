using System;
using System.Collections.Generic;
using calrivio;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Client.Tests
{
    /// <summary>
    /// The project's own UI components (issue 8), driven through the engine stand-in.
    /// </summary>
    [Collection("EngineLoop")]
    public class OwnUiTests
    {
        private static RectTransform NewRect(string name, Transform parent)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            if (null != parent)
            {
                go.transform.SetParent(parent, false);
            }
            return go.GetComponent<RectTransform>();
        }

        private static PointerEventData Pointer(float x, float y)
        {
            PointerEventData data = new PointerEventData(null);
            data.position = new Vector2(x, y);
            return data;
        }

        [Fact]
        public void JoyStickDraggedByPointerReportsDirectionAndIntensity()
        {
            RectTransform canvas = NewRect("Canvas", null);
            RectTransform holder = NewRect("Holder", canvas);
            RectTransform thumb = NewRect("Thumb", holder);
            RectTransform stickRect = NewRect("Stick", canvas);
            stickRect.gameObject.SetActive(false);
            UIJoyStick stick = stickRect.gameObject.AddComponent<UIJoyStick>();
            stick.JoyStickID = 41;
            stick.Holder = holder;
            stick.Thumb = thumb;
            stick.MaxRadius = 100f;
            // a press inside the range brings the stick under the finger
            stick.DragHolderRange = new Rect(0f, 0f, 150f, 150f);
            holder.localPosition = new Vector3(200f, 100f, 0f);
            stickRect.gameObject.SetActive(true);
            List<string> events = new List<string>();
            stick.onPointDown.AddListener(id => events.Add("down" + id));
            stick.onDragBegin.AddListener(id => events.Add("begin" + id));
            stick.onDragEnd.AddListener(id => events.Add("end" + id));
            stick.onPointUp.AddListener(id => events.Add("up" + id));

            Assert.Same(stick, UIJoyStick.GetJoyStick(41));
            stick.OnPointerDown(Pointer(50f, 50f));
            Assert.Equal(50f, holder.localPosition.x, 3);
            stick.OnDrag(Pointer(80f, 90f));
            Assert.True(UIJoyStick.IsDraging(41));
            Assert.Equal(0.6f, UIJoyStick.GetDirection(41).x, 3);
            Assert.Equal(0.8f, UIJoyStick.GetDirection(41).y, 3);
            Assert.Equal(0.5f, UIJoyStick.GetIntensity(41), 3);

            stick.OnDrag(Pointer(-250f, 50f));
            Assert.Equal(-1f, UIJoyStick.GetDirection(41).x, 3);
            Assert.Equal(1f, UIJoyStick.GetIntensity(41), 3);
            Assert.Equal(-100f, thumb.localPosition.x, 3);

            stick.SetStatus(false);
            Assert.False(UIJoyStick.IsPointUpPlaySkill(41));
            stick.OnPointerUp(Pointer(-250f, 50f));
            Assert.False(UIJoyStick.IsDraging(41));
            Assert.Equal(200f, holder.localPosition.x, 3);
            Assert.Equal(0f, thumb.localPosition.x, 3);
            Assert.Equal(0f, UIJoyStick.GetIntensity(41));
            Assert.Equal(Vector2.zero, UIJoyStick.GetDirection(41));
            Assert.Equal(new[] { "down41", "begin41", "end41", "up41" }, events);
            Object.DestroyImmediate(canvas.gameObject);
            Assert.Null(UIJoyStick.GetJoyStick(41));
        }

        [Fact]
        public void TreeViewAddsAndExpandsItems()
        {
            GameObject template = new GameObject("Item", typeof(RectTransform));
            template.AddComponent<Button>();
            RectTransform check = NewRect("Check", template.transform);
            check.gameObject.AddComponent<Toggle>();
            template.SetActive(false);

            GameObject treeGo = new GameObject("Tree", typeof(RectTransform));
            TreeViewControl tree = treeGo.AddComponent<TreeViewControl>();
            tree.Template = template;
            tree.TreeItems = NewRect("Items", treeGo.transform);
            tree.ItemHeight = 30;
            tree.HorizontalItemSpace = 20;

            TreeViewItem a = tree.InsertTreeViewItem(null);
            a.ItemName = "A";
            TreeViewItem b = tree.InsertTreeViewItem(null);
            b.ItemName = "B";
            TreeViewItem a1 = tree.InsertTreeViewItem(a);
            a1.ItemName = "A1";

            Assert.False(a.IsLeafNode);
            Assert.True(a1.IsLeafNode);
            Assert.Same(a, a1.GetParent());
            Assert.Equal(1, a1.GetHierarchy());
            Assert.Same(a1, a.GetChildrenByItemName("A1"));
            Assert.False(a1.gameObject.activeSelf);
            Assert.Equal(-30f, b.transform.localPosition.y, 3);

            List<GameObject> expanded = new List<GameObject>();
            tree.onExpandingItemEvent.AddListener(go => expanded.Add(go));
            a.GetComponent<Button>().onClick.Invoke();
            Assert.True(a.IsExpanding);
            Assert.True(a1.gameObject.activeSelf);
            Assert.Equal(20f, a1.transform.localPosition.x, 3);
            Assert.Equal(-30f, a1.transform.localPosition.y, 3);
            Assert.Equal(-60f, b.transform.localPosition.y, 3);
            Assert.Equal(new[] { a.gameObject }, expanded);

            a1.GetComponentInChildren<Toggle>().isOn = true;
            Assert.True(tree.ItemIsCheck("A1"));
            Assert.Equal(new[] { "A1" }, tree.ItemsIsCheck());

            tree.DestroyTreeViewItems();
            Assert.Empty(tree.ItemsIsCheck());
            Object.DestroyImmediate(treeGo);
            Object.DestroyImmediate(template);
        }

        [Fact]
        public void WindowBehaviourFiresItsEvents()
        {
            GameObject go = new GameObject("Window");
            go.SetActive(false);
            UIWindowBehaviour window = go.AddComponent<UIWindowBehaviour>();
            List<string> events = new List<string>();
            window.onEnable.AddListener(() => events.Add("enable"));
            window.onDisable.AddListener(() => events.Add("disable"));
            window.onRecycle.AddListener(() => events.Add("recycle"));
            window.onDestroy.AddListener(() => events.Add("destroy"));

            go.SetActive(true);
            go.SetActive(false);
            window.ManualRecycle();
            Sprite sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
            window.AddCachedAsset("ui/icon.png", sprite);
            Assert.Same(sprite, window.GetCachedAsset("ui/icon.png"));
            Object.DestroyImmediate(go);
            Assert.Equal(new[] { "enable", "disable", "recycle", "destroy" }, events);
        }

        [Fact]
        public void TextSpacingSpreadsCharactersPerLine()
        {
            GameObject go = new GameObject("Label", typeof(RectTransform));
            Text text = go.AddComponent<Text>();
            text.text = "ab\ncd";
            text.alignment = TextAnchor.UpperCenter;
            TextSpacing spacing = go.AddComponent<TextSpacing>();
            spacing.TextSpace = 4f;
            VertexHelper vh = new VertexHelper();
            float[,] quads = { { 0f, 0f }, { 10f, 0f }, { 0f, -20f }, { 10f, -20f } };
            for (int q = 0; q < 4; ++q)
            {
                for (int k = 0; k < 4; ++k)
                {
                    vh.AddVert(new Vector3(quads[q, 0] + (k == 1 || k == 2 ? 8f : 0f), quads[q, 1]), Color.white, Vector2.zero);
                }
            }
            spacing.ModifyMesh(vh);
            UIVertex v = new UIVertex();
            float[] expected = { -2f, 12f, -2f, 12f };
            for (int q = 0; q < 4; ++q)
            {
                vh.PopulateUIVertex(ref v, q * 4);
                Assert.Equal(expected[q], v.position.x, 3);
            }
            spacing.NeedBold = true;
            spacing.TextSpace = 0f;
            spacing.ModifyMesh(vh);
            Assert.Equal(32, vh.currentVertCount);
            Object.DestroyImmediate(go);
        }

        [Fact]
        public void EasyTouchTriggerForwardsGesturesPickedOnIt()
        {
            RectTransform button = NewRect("Button", null);
            RectTransform icon = NewRect("Icon", button);
            RectTransform other = NewRect("Other", null);
            UGUIEasyTouchTrigger trigger = button.gameObject.AddComponent<UGUIEasyTouchTrigger>();
            List<string> events = new List<string>();
            trigger.onSimpleTap.AddListener(g => events.Add("tap"));
            trigger.onSwipe.AddListener(g => events.Add("swipe"));
            trigger.onMouseLeftTap.AddListener(g => events.Add("mouse"));

            HedgehogTeam.EasyTouch.Gesture onIcon = new HedgehogTeam.EasyTouch.Gesture();
            onIcon.pickedUIElement = icon.gameObject;
            onIcon.position = new Vector2(5f, 5f);
            HedgehogTeam.EasyTouch.Gesture elsewhere = new HedgehogTeam.EasyTouch.Gesture();
            elsewhere.pickedUIElement = other.gameObject;
            HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap, onIcon);
            HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_Swipe, elsewhere);
            Input.SetKey(KeyCode.Mouse0, true);
            HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchStart, onIcon);
            Input.Clear();
            HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_TouchUp, onIcon);
            Object.DestroyImmediate(button.gameObject);
            HedgehogTeam.EasyTouch.EasyTouch.RaiseEvent(HedgehogTeam.EasyTouch.EasyTouch.EvtType.On_SimpleTap, onIcon);
            Object.DestroyImmediate(other.gameObject);
            Assert.Equal(new[] { "tap", "mouse" }, events);
        }

        [Fact]
        public void FullScreenFitterCoversTheParent()
        {
            RectTransform canvas = NewRect("UILauncherCanvas", null);
            canvas.sizeDelta = new Vector2(2400f, 1080f);
            RectTransform background = NewRect("Background", canvas);
            background.sizeDelta = new Vector2(1280f, 720f);
            UIFullScreenWidgetFitter fitter = background.gameObject.AddComponent<UIFullScreenWidgetFitter>();
            fitter.DoFit = true;
            Assert.Equal(2400f, background.rect.width, 2);
            Assert.Equal(1350f, background.rect.height, 2);
            Object.DestroyImmediate(canvas.gameObject);
        }

        [Fact]
        public void KeyInputControlReportsRegisteredKeys()
        {
            GameObject go = new GameObject("Keys");
            KeyInputControl keys = go.AddComponent<KeyInputControl>();
            List<string> events = new List<string>();
            keys.OnKeyDown.AddListener(k => events.Add("down" + k));
            keys.OnKeyUp.AddListener(k => events.Add("up" + k));
            keys.onPauseOrLostFocus.AddListener(k => events.Add("lost" + k));
            keys.RegionKeyCode((int)KeyCode.W);
            keys.RegionKeyCode((int)KeyCode.A);

            EngineLoop.Post(() => Input.SetKey(KeyCode.W, true));
            EngineLoop.RunFrame(0.02f);
            EngineLoop.Post(() => Input.SetKey(KeyCode.W, false));
            EngineLoop.RunFrame(0.02f);
            EngineLoop.Post(() => { Input.SetKey(KeyCode.A, true); Input.SetKey(KeyCode.S, true); });
            EngineLoop.RunFrame(0.02f);
            EngineLoop.SendApplicationFocus(false);
            Input.Clear();
            Object.DestroyImmediate(go);
            int w = (int)KeyCode.W, a = (int)KeyCode.A;
            Assert.Equal(new[] { "down" + w, "up" + w, "down" + a, "lost" + a }, events);
        }

        /// <summary>
        /// Lua side of the test: SDKMgr receives the store listener's results.
        /// </summary>
        private class TestLuaConst : ILuaConst
        {
            private LuaState m_State;
            public TestLuaConst(LuaState state) { m_State = state; }
            public string GetOSDir() { return string.Empty; }
            public string GetResDir() { return string.Empty; }
            public bool isOpenDebugger() { return false; }
            public LuaState GetLuaState() { return m_State; }
            public LuaFunction GetGlobalMethod(string funcName) { return m_State.GetFunction(funcName); }
            public void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel) { }
            public calrivioLuaInvoker INVOKE(string funcName)
            {
                LuaFunction func = m_State.GetFunction(funcName);
                if (null == func)
                {
                    return new calrivioLuaInvoker();
                }
                m_State.Push(func);
                int reference = LuaDLL.toluaL_ref(m_State.nativePointer);
                func.Dispose();
                return new calrivioLuaInvoker(reference, m_State);
            }
        }

        [Fact]
        public void PurchaseStartedFromLuaComesBackUnpaid()
        {
            LuaState lua = new LuaState();
            lua.Start();
            lua.BeginModule(null);
            Unity3DAppleStoreListenerWrap.Register(lua);
            lua.EndModule();
            ILuaConst oldConst = LuaHelper.luaConst;
            LuaHelper.luaConst = new TestLuaConst(lua);
            try
            {
                lua.DoString(@"
                    results = {}
                    SDKMgr = {
                        OnSdkPaySuccess = function(json) table.insert(results, 'success ' .. json) end,
                        OnSdkPayFail = function(json) table.insert(results, 'fail ' .. json) end,
                        OnSdkPayUnknown = function(json) table.insert(results, 'unknown ' .. json) end,
                    }
                    local store = Unity3DAppleStoreListener.Me
                    store:InitlializeStore({ 'gem60', 'gem300' })
                    store:InitProduct('gem60', 'g1', 'u1', 'a1', 'order-1', 'sign')
                    store:InitProduct('gem999', 'g1', 'u1', 'a1', 'order-2', 'sign')
                    first = results[1]
                    second = results[2]
                    count = #results");
                Assert.Equal(2L, Convert.ToInt64(lua["count"]));
                Assert.StartsWith("fail ", (string)lua["first"]);
                Assert.Contains("order-1", (string)lua["first"]);
                Assert.Contains("unpaid", (string)lua["first"]);
                Assert.StartsWith("fail ", (string)lua["second"]);
                Assert.Null(PurchaseRecorder.Me.QueryData("gem60", "order-1"));

                // only the test's own call makes the store answer paid; with no notify url the
                // payment can't be confirmed and the order stays recorded
                AppleAppStore.SetPaidForTest("gem300", "receipt-xyz");
                lua.DoString(@"
                    Unity3DAppleStoreListener.Me:InitProduct('gem300', 'g1', 'u1', 'a1', 'order-3', 'sign')
                    third = results[3]");
                Assert.StartsWith("unknown ", (string)lua["third"]);
                PurchaseRecorder.PurchaseRecordData kept = PurchaseRecorder.Me.QueryData("gem300", "order-3");
                Assert.NotNull(kept);
                Assert.Equal("receipt-xyz", kept.receipt);
                PurchaseRecorder.Me.RemoveData(kept);
            }
            finally
            {
                LuaHelper.luaConst = oldConst;
                lua.Dispose();
            }
        }
    }
}
