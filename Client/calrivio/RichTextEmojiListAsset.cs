/*
 * ScriptableObject holding the sprites RichText draws emoji frames from.
 */
using UnityEngine;
using System.Collections.Generic;

namespace calrivio
{
    [System.Serializable]
    public class RichTextEmojiListAsset : ScriptableObject
    {
        public List<Sprite> EmojiList;
    }
}
