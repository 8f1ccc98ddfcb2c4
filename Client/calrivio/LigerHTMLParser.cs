/*
 * Node types for a parsed HTML tree. HtmlItem reports its kind through three flags, and each of
 * HtmlTag, HtmlSymbol and HtmlContent overrides exactly one of them to true, so callers can branch
 * without type tests. HtmlTag and HtmlBody hold child lists, which makes the tree recursive.
 * HtmlBody overrides no flag, so all three read false for it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    ///
    /// HtmlDocument
    ///
    class HtmlItem
    {
        public virtual bool is_tag
        {
            get { return false; }
        }
        public virtual bool is_content
        {
            get { return false; }
        }
        public virtual bool is_symbol
        {
            get { return false; }
        }
    }

    class HtmlTag : HtmlItem
    {
        public string ident;
        public Dictionary<string, string> attributes;
        public List<HtmlItem> content;
        public bool closed;

        public override bool is_tag
        {
            get { return true; }
        }

    }

    class HtmlSymbol : HtmlItem
    {
        public string symbol;
        public HtmlSymbol(string val)
        {
            symbol = val;
        }
        public override bool is_symbol
        {
            get { return true; }
        }
    }

    class HtmlContent : HtmlItem
    {
        public string content;
        public HtmlContent(string val)
        {
            content = val;
        }
        public override bool is_content
        {
            get { return true; }
        }
    }

    class HtmlBody : HtmlItem
    {
        public List<HtmlItem> content;
    }
}
