/*
 * Checks the RichText UI component. A quad tag with an emoji name gets its own animated sprite
 * quad, drawn by a child RichTextEmojiGraphic. Clicks map back to character indices, and a held
 * press reports a long press. Frames run through EngineLoop with simulated realtime, so the sprite
 * animation and the press timing depend only on the frame times passed.
 */
using System.Collections.Generic;
using System.Reflection;
using calrivio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Client.Tests
{
    public class RichTextTests
    {
        /// <summary>
        /// Writes a non-public instance field by reflection. A wrong field name makes GetField
        /// return null, and the call then throws NullReferenceException.
        /// </summary>
        static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        [Fact]
        public void EmojiTagGetsAnimatedSpriteQuadAndClicksAndLongPressReportCharacters()
        {
            bool simulated = EngineLoop.SimulatedRealtime;
            EngineLoop.SimulatedRealtime = true;
            var go = new GameObject("TestText", typeof(RectTransform));
            try
            {
                var atlas = new Texture2D(40, 10);
                var emojis = ScriptableObject.CreateInstance<RichTextEmojiListAsset>();
                emojis.EmojiList = new List<Sprite>();
                // Sprites are 10-pixel slices of a 40-pixel atlas added out of order, so the smile
                // frames are found by name: smile0 at u 0 and smile1 at u 0.25.
                foreach (var (name, x) in new[] { ("smile1", 10), ("sad", 20), ("smile0", 0) })
                {
                    Sprite s = Sprite.Create(atlas, new Rect(x, 0, 10, 10), Vector2.zero);
                    s.name = name;
                    emojis.EmojiList.Add(s);
                }
                var graphic = new GameObject("TestEmoji", typeof(RectTransform)).AddComponent<RichTextEmojiGraphic>();
                graphic.transform.SetParent(go.transform);
                var text = go.AddComponent<RichText>();
                text.font = new Font();
                text.fontSize = 10;
                text.EmojiListAsset = emojis;
                Set(text, "m_EmojiGraphic", graphic);
                text.text = "ab<quad size=10 width=1 emoji=#smile/>c";
                var clicks = new List<string>();
                text.onClick.AddListener((t, first, last) => clicks.Add(first + "-" + last));
                int longPresses = 0;
                text.onLongPress.AddListener(() => longPresses++);

                // the canvas update at the end of the frame builds the glyph quads and the emoji quad over the tag
                EngineLoop.RunFrame(0.25f);
                // Every character of the raw string, tag included, gets a four-vertex quad.
                Assert.Equal(text.text.Length * 4, text.canvasRenderer.mesh.vertexCount);
                Mesh mesh = graphic.canvasRenderer.mesh;
                // The emoji quad starts at x 20, after the two 10-pixel glyphs a and b.
                Assert.Equal(new Vector3(20, 0, 0), mesh.vertices[0]);
                Assert.Equal(new Vector2(0f, 1f), mesh.uv[0]);
                EngineLoop.RunFrame(0.25f);
                // One 0.25 s frame later the animation has moved from smile0 to smile1.
                Assert.Equal(new Vector2(0.25f, 1f), graphic.canvasRenderer.mesh.uv[0]);

                var ev = new PointerEventData(null) { position = new Vector2(15, -5) };
                text.OnPointerClick(ev);
                ev.position = new Vector2(-50, 50);
                text.OnPointerClick(ev);
                // x 15 falls in the second glyph, so first and last are both 1. A point outside
                // the text reports -1 for both.
                Assert.Equal(new[] { "1-1", "-1--1" }, clicks);

                text.OnPointerDown(ev);
                for (int i = 0; i < 12; i++)
                    EngineLoop.RunFrame(0.1f);
                text.OnPointerDown(ev);
                text.OnPointerUp(ev);
                EngineLoop.RunFrame(2f);
                // Across the 1.2 s hold and a second press released at once, exactly one long
                // press is reported.
                Assert.Equal(1, longPresses);
            }
            finally
            {
                Object.DestroyImmediate(go);
                EngineLoop.SimulatedRealtime = simulated;
            }
        }
    }
}
