/*
 * Holds its own child list, parent link and depth, and the depth is pushed down to all descendants
 * whenever the parent changes. TreeViewControl reads IsExpanding and the children to lay the tree
 * out, and calls RefreshItemState on each visible node to update its label, icon and click hookup.
 * The Button handler is attached once, from Awake or, if no Button was found then, from a later
 * refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// 树形控件的节点
    /// A node made from TreeViewControl.Template. Its first Text shows ItemName, a child Image named
    /// "Icon" shows the expand/collapse/leaf state, a Button in it toggles the node and a Toggle in
    /// it is the node's check box.
    /// </summary>
    public class TreeViewItem : MonoBehaviour
    {
        public string ItemName = string.Empty;
        public bool IsLeafNode = true;
        public TreeViewControl Controler;
        public bool IsExpanding = false;

        private int m_Hierarchy = 0;
        private TreeViewItem m_Parent;
        private List<TreeViewItem> m_Children = new List<TreeViewItem>();
        /// <summary>
        /// Guards against adding OnClickItem twice, since both Awake and every RefreshItemState try
        /// to add it.
        /// </summary>
        private bool m_ListenerAdded = false;

        void Awake()
        {
            AddClickListener();
        }

        private void AddClickListener()
        {
            if (m_ListenerAdded)
            {
                return;
            }
            // When no Button exists yet, the flag stays false so a later RefreshItemState retries.
            Button button = GetComponentInChildren<Button>();
            if (null != button)
            {
                m_ListenerAdded = true;
                button.onClick.AddListener(OnClickItem);
            }
        }

        /// <summary>
        /// A click opens or closes a branch node and lays the tree out again; every click is
        /// reported through the control's onClickItemEvent.
        /// </summary>
        private void OnClickItem()
        {
            if (!IsLeafNode)
            {
                // The tree is re-laid out before onExpandingItemEvent fires, so listeners see the
                // new layout. For a branch node, that event comes before onClickItemEvent.
                IsExpanding = !IsExpanding;
                if (null != Controler)
                {
                    Controler.RefreshTreeView();
                    Controler.onExpandingItemEvent.Invoke(gameObject);
                }
            }
            if (null != Controler)
            {
                Controler.onClickItemEvent.Invoke(gameObject);
            }
        }

        public void RefreshItemState()
        {
            AddClickListener();
            // Only the first Text found in the node, itself included, shows ItemName.
            Text text = GetComponentInChildren<Text>();
            if (null != text)
            {
                text.text = ItemName;
            }
            // Transform.Find with a plain name looks only at direct children, so the icon must sit
            // directly under the node.
            Transform iconNode = transform.Find("Icon");
            Image icon = null != iconNode ? iconNode.GetComponent<Image>() : null;
            if (null != icon && null != Controler)
            {
                if (IsLeafNode)
                {
                    icon.sprite = Controler.ItemLeafNodeIcon;
                }
                else
                {
                    icon.sprite = IsExpanding ? Controler.ItemExpandIcon : Controler.ItemCollapseIcon;
                }
            }
        }

        /// <summary>
        /// Depth in the tree; 0 for a root node.
        /// </summary>
        public int GetHierarchy()
        {
            return m_Hierarchy;
        }

        /// <summary>
        /// Recursive. For example, moving a subtree under a depth-1 node sets its root to depth 2
        /// and that root's children to 3.
        /// </summary>
        public void SetHierarchy(int hierarchy)
        {
            m_Hierarchy = hierarchy;
            for (int i = 0; i < m_Children.Count; ++i)
            {
                m_Children[i].SetHierarchy(hierarchy + 1);
            }
        }

        public TreeViewItem GetParent()
        {
            return m_Parent;
        }

        public void SetParent(TreeViewItem parent)
        {
            m_Parent = parent;
            SetHierarchy(null == parent ? 0 : parent.GetHierarchy() + 1);
        }

        public void AddChildren(TreeViewItem item)
        {
            InsertChildren(m_Children.Count, item);
        }

        internal void InsertChildren(int index, TreeViewItem item)
        {
            if (null == item)
            {
                return;
            }
            // The node is detached from its old parent first, so it sits in one child list only.
            if (null != item.m_Parent)
            {
                item.m_Parent.m_Children.Remove(item);
            }
            // Clamp turns a negative index into the front and an oversized one into the end. If
            // the node was already a child here, the removal above has already shortened the list.
            m_Children.Insert(Mathf.Clamp(index, 0, m_Children.Count), item);
            item.SetParent(this);
            IsLeafNode = false;
        }

        public void RemoveChildren(int index)
        {
            if (index < 0 || index >= m_Children.Count)
            {
                return;
            }
            RemoveChildren(m_Children[index]);
        }

        public void RemoveChildren(TreeViewItem item)
        {
            // Only a current child is detached. SetParent(null) then resets that child's subtree
            // depths starting from 0.
            if (null == item || !m_Children.Remove(item))
            {
                return;
            }
            item.SetParent(null);
        }

        public int GetChildrenNumber()
        {
            return m_Children.Count;
        }

        public TreeViewItem GetChildrenByIndex(int index)
        {
            if (index < 0 || index >= m_Children.Count)
            {
                return null;
            }
            return m_Children[index];
        }

        public TreeViewItem GetChildrenByItemName(string itemName)
        {
            // Only direct children are searched, and the first name match wins.
            for (int i = 0; i < m_Children.Count; ++i)
            {
                if (m_Children[i].ItemName == itemName)
                {
                    return m_Children[i];
                }
            }
            return null;
        }
    }
}
