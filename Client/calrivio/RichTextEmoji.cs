/*
 * Serializable value holding one emoji's character index and length, its size, width and emoji
 * string.
 */
using System;
using UnityEngine;

namespace calrivio
{
    [Serializable]
    public struct RichTextEmoji
    {
        public int chIndex;

        public int chLength;

        public float size;

        public float width;

        public string emoji;
    }
}
