using System;
using System.Collections.Generic;

namespace AlgoLib
{
    /// <summary>
    /// Character trie mapping words to values, with a longest-match scan over text for the word
    /// filter.
    /// </summary>
    public class Trie<T>
    {
        class Node
        {
            public Dictionary<char, Node> children;
            public bool isKey;
            public T value;
        }

        Node m_Root = new Node();

        Node FindNode(string key)
        {
            Node node = m_Root;
            for (int i = 0; i < key.Length && node != null; i++)
            {
                Node next = null;
                if (node.children != null)
                    node.children.TryGetValue(key[i], out next);
                node = next;
            }
            return node;
        }

        /// <summary>
        /// Adds the word, or sets the value of a word already present.
        /// </summary>
        public void Add(string key, T value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            Node node = m_Root;
            for (int i = 0; i < key.Length; i++)
            {
                if (node.children == null)
                    node.children = new Dictionary<char, Node>();
                Node next;
                if (!node.children.TryGetValue(key[i], out next))
                {
                    next = new Node();
                    node.children.Add(key[i], next);
                }
                node = next;
            }
            node.isKey = true;
            node.value = value;
        }

        /// <summary>
        /// The value of the word, or default when the word is not in the trie.
        /// </summary>
        public T this[string key]
        {
            get
            {
                Node node = string.IsNullOrEmpty(key) ? null : FindNode(key);
                return node != null && node.isKey ? node.value : default(T);
            }
        }

        public bool ContainsKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            Node node = FindNode(key);
            return node != null && node.isKey;
        }

        public bool Remove(string key)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            Node node = FindNode(key);
            if (node == null || !node.isKey)
                return false;
            node.isKey = false;
            node.value = default(T);
            return true;
        }

        /// <summary>
        /// Follows chars[start..start+length) down the trie. numMatched counts the words passed on
        /// the way; when there is one, match is the length of the longest and prefix is true,
        /// otherwise match is the number of characters that still formed the start of some word.
        /// Returns false when the first character starts no word.
        /// </summary>
        public bool TryFilter(char[] chars, int start, int length, out int numMatched, out bool prefix, out int match)
        {
            numMatched = 0;
            prefix = false;
            match = 0;
            if (chars == null || start < 0 || length <= 0)
                return false;

            int end = Math.Min(chars.Length, start + length);
            Node node = m_Root;
            int walked = 0;
            for (int i = start; i < end; i++)
            {
                Node next = null;
                if (node.children == null || !node.children.TryGetValue(chars[i], out next))
                    break;
                node = next;
                ++walked;
                if (node.isKey)
                {
                    ++numMatched;
                    match = walked;
                    prefix = true;
                }
            }
            if (numMatched == 0)
                match = walked;
            return walked > 0;
        }
    }
}
