/*
 * Checks several UI components driven by EngineLoop frames. It covers a joystick read from Lua
 * after pointer input, an EnhancedListView filled from Lua, a button that tweens its scale while
 * pressed, TextSpacing widening a rebuilt Text, a TreeViewControl laying out and expanding items,
 * and the events of UIWindowBehaviour. Pointer events are built with a null event system and
 * passed straight to the handlers. Tests that run frames reset the static loop before and after.
 */
using System;
using System.Collections.Generic;
using calrivio;
using EnhancedUI.EnhancedScroller;
using EnhancedUI.EnhancedScroller.Extension;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Client.Tests
{
    public class UiComponentTests
    {
        /// <summary>
        /// Creates a GameObject with a RectTransform. With a parent it is attached keeping its
        /// local values (worldPositionStays false); a null parent leaves it at the root.
        /// </summary>
        static RectTransform Rect(string name, Transform parent)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            if (null != parent) go.transform.SetParent(parent, false);
            return go.GetComponent<RectTransform>();
        }

        static PointerEventData Pointer(float x, float y)
        {
            return new PointerEventData(null) { position = new Vector2(x, y) };
        }

        [Fact]
        public void LuaReadsTheDraggedJoyStickAndFillsAListView()
        {
            EngineLoop.Reset();
            RectTransform canvas = Rect("Canvas", null);
            RectTransform holder = Rect("Holder", canvas);
            RectTransform thumb = Rect("Thumb", holder);
            GameObject stickGo = Rect("Stick", canvas).gameObject;
            // The stick stays inactive during setup, so it is enabled only once its ID, parts and
            // ranges are in place.
            stickGo.SetActive(false);
            UIJoyStick stick = stickGo.AddComponent<UIJoyStick>();
            stick.JoyStickID = 41;
            stick.Holder = holder;
            stick.Thumb = thumb;
            stick.MaxRadius = 100f;
            stick.DragHolderRange = new Rect(0f, 0f, 150f, 150f);
            holder.localPosition = new Vector3(200f, 100f, 0f);
            stickGo.SetActive(true);

            GameObject listGo = new GameObject("List");
            listGo.AddComponent<EnhancedScroller>();
            EnhancedListView list = listGo.AddComponent<EnhancedListView>();
            list.m_CellViewPrefab = new GameObject("Cell").AddComponent<EnhancedListViewCell>();
            list.m_CellViewSize = 20f;
            list.onGetCellView = new GameObjectEvent();
            list.onCellViewVisiable = new GameObjectEvent();
            List<string> fetched = new List<string>();
            int shown = 0;
            // Collects the names of the cells the list requests and the number of cells shown, to
            // check what fill does.
            list.onGetCellView.AddListener(go => fetched.Add(go.name));
            list.onCellViewVisiable.AddListener(go => shown++);
            using (LuaState L = BoundLua.New())
            {
                try
                {
                    EngineLoop.RunFrame(0.02f);
                    L.DoString(@"
                        require 'calrivio.UIJoyStick'
                        function read()
                            local d = calrivio.UIJoyStick.GetDirection(41)
                            dragging, dx, dy, power = calrivio.UIJoyStick.IsDraging(41), d.x, d.y, calrivio.UIJoyStick.GetIntensity(41)
                        end
                        function fill(list, n) list:SetCellCount(n, true) end");
                    stick.OnPointerDown(Pointer(50f, 50f));
                    // The drag from (50, 50) to (80, 90) is 30 by 40, a length of 50. That gives
                    // direction (0.6, 0.8), and the intensity is 50 over MaxRadius 100, or 0.5.
                    stick.OnDrag(Pointer(80f, 90f));
                    L.Call("read", false);
                    Assert.True((bool)L["dragging"]);
                    Assert.Equal(0.6, Convert.ToDouble(L["dx"]), 3);
                    Assert.Equal(0.8, Convert.ToDouble(L["dy"]), 3);
                    Assert.Equal(0.5, Convert.ToDouble(L["power"]), 3);
                    // On release the stick stops dragging, reports zero intensity, and leaves the
                    // holder at its starting x of 200.
                    stick.OnPointerUp(Pointer(80f, 90f));
                    L.Call("read", false);
                    Assert.False((bool)L["dragging"]);
                    Assert.Equal(0.0, Convert.ToDouble(L["power"]));
                    Assert.Equal(200f, holder.localPosition.x, 3);

                    // Filling with 3 requests three cells named by index and shows all three. A
                    // negative count leaves the list with zero cells.
                    L.Call("fill", list, 3, false);
                    Assert.Equal(new[] { "Cell 0", "Cell 1", "Cell 2" }, fetched);
                    Assert.Equal(3, shown);
                    L.Call("fill", list, -2, false);
                    Assert.Equal(0, list.CellCount);
                }
                finally
                {
                    EngineLoop.Reset();
                }
            }
            // Once the loop is reset, the stick registered under ID 41 can no longer be found.
            Assert.Null(UIJoyStick.GetJoyStick(41));
        }

        [Fact]
        public void PressedButtonTweensItsScaleAndBackOverFrames()
        {
            EngineLoop.Reset();
            GameObject go = new GameObject("Button");
            ButtonClickAnimation anim = go.AddComponent<ButtonClickAnimation>();
            try
            {
                EngineLoop.RunFrame(1f / 60f);
                // A null event is enough for the press handlers.
                anim.OnPointerDown(null);
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(1f / 60f);
                // After six frames, a tenth of a second, the scale is still between the pressed
                // 0.8 and the normal 1. Thirty more frames settle it at 0.8, and after release it
                // tweens back to 1.
                Assert.InRange(go.transform.localScale.x, 0.8001f, 0.9999f);
                for (int i = 0; i < 30; i++) EngineLoop.RunFrame(1f / 60f);
                Assert.Equal(0.8f, go.transform.localScale.x, 3);
                anim.OnPointerUp(null);
                for (int i = 0; i < 30; i++) EngineLoop.RunFrame(1f / 60f);
                Assert.Equal(1f, go.transform.localScale.x, 3);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void TextSpacingSpreadsTheGlyphsOfTheRebuiltText()
        {
            EngineLoop.Reset();
            try
            {
                Text text = Rect("Spaced", null).gameObject.AddComponent<Text>();
                text.font = new Font();
                text.fontSize = 10;
                text.text = "abc";
                // At font size 10 each glyph advances 10, and TextSpace 3 adds 3 more.
                text.gameObject.AddComponent<TextSpacing>().TextSpace = 3;
                EngineLoop.RunFrame(0.1f);
                Vector3[] v = text.canvasRenderer.mesh.vertices;
                // Each glyph is a four-vertex quad, so vertices 0, 4 and 8 start a, b and c, at 0,
                // 13 and 26.
                Assert.Equal(new[] { 0f, 13f, 26f }, new[] { v[0].x, v[4].x, v[8].x });
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void TreeViewAddsAndExpandsItems()
        {
            GameObject template = new GameObject("Item", typeof(RectTransform));
            template.AddComponent<Button>();
            RectTransform check = Rect("Check", template.transform);
            check.gameObject.AddComponent<Toggle>();
            // The template is inactive and serves only as the model for inserted items.
            template.SetActive(false);

            GameObject treeGo = new GameObject("Tree", typeof(RectTransform));
            TreeViewControl tree = treeGo.AddComponent<TreeViewControl>();
            tree.Template = template;
            tree.TreeItems = Rect("Items", treeGo.transform);
            tree.ItemHeight = 30;
            tree.HorizontalItemSpace = 20;

            TreeViewItem a = tree.InsertTreeViewItem(null);
            a.ItemName = "A";
            TreeViewItem b = tree.InsertTreeViewItem(null);
            b.ItemName = "B";
            // a1 is inserted under a, while a and b are roots.
            TreeViewItem a1 = tree.InsertTreeViewItem(a);
            a1.ItemName = "A1";

            Assert.False(a.IsLeafNode);
            Assert.True(a1.IsLeafNode);
            Assert.Same(a, a1.GetParent());
            Assert.Equal(1, a1.GetHierarchy());
            Assert.Same(a1, a.GetChildrenByItemName("A1"));
            // While a is collapsed its child is hidden, and b sits one ItemHeight (30) below a.
            Assert.False(a1.gameObject.activeSelf);
            Assert.Equal(-30f, b.transform.localPosition.y, 3);

            List<GameObject> expanded = new List<GameObject>();
            tree.onExpandingItemEvent.AddListener(go => expanded.Add(go));
            // Clicking a's button expands it. a1 becomes visible one row below a, indented by
            // HorizontalItemSpace 20 for its depth of 1, and b moves down to -60. The expanding
            // event reports a.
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

            // After the items are destroyed, no checked names remain.
            tree.DestroyTreeViewItems();
            Assert.Empty(tree.ItemsIsCheck());
            Object.DestroyImmediate(treeGo);
            Object.DestroyImmediate(template);
        }

        [Fact]
        public void WindowBehaviourFiresItsEvents()
        {
            GameObject go = new GameObject("Window");
            // The object starts inactive, so adding the component fires no enable before the
            // listeners are attached.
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
            // Each event fires once, in the order of activation, deactivation, ManualRecycle and
            // destruction.
            Assert.Equal(new[] { "enable", "disable", "recycle", "destroy" }, events);
        }
    }
}
