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
    public class J30_UiComponentTests
    {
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
                    stick.OnDrag(Pointer(80f, 90f));
                    L.Call("read", false);
                    Assert.True((bool)L["dragging"]);
                    Assert.Equal(0.6, Convert.ToDouble(L["dx"]), 3);
                    Assert.Equal(0.8, Convert.ToDouble(L["dy"]), 3);
                    Assert.Equal(0.5, Convert.ToDouble(L["power"]), 3);
                    stick.OnPointerUp(Pointer(80f, 90f));
                    L.Call("read", false);
                    Assert.False((bool)L["dragging"]);
                    Assert.Equal(0.0, Convert.ToDouble(L["power"]));
                    Assert.Equal(200f, holder.localPosition.x, 3);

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
                anim.OnPointerDown(null);
                for (int i = 0; i < 6; i++) EngineLoop.RunFrame(1f / 60f);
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
    }
}
