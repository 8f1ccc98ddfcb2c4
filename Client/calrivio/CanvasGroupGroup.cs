/*
 * Spreads UI objects over child canvases so that no child holds more than ChildCountPerGroup of
 * them. Start pre-creates 20 child groups under this object. AddGameObject then reparents each new
 * object into the first direct child that has room, and creates another child group when every
 * child is full. Each child group gets its own Canvas with override sorting at order 0, a
 * GraphicRaycaster, and a CanvasGroup that copies the parent group's settings and then ignores
 * parent groups.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    // CanvasGroup
    // Canvas
    // GraphicRaycaster
    // then InherictGroup      ( ui group for all  in UGUI)
    //      ChildGroup_01     ( work as 2d group for one) ( MAX Child 10 )
    //      ChildGroup_02     
    //      ....
    // ui_go_list
    public class CanvasGroupGroup : ObjectCacheComponent
    {

        public int ChildCountPerGroup = 10;
        public bool EnableParticleDepth2;

        void Start()
        {
            CanvasGroup parent_group = this.GetComponent<CanvasGroup>();
            // Without a CanvasGroup on this object no child groups are created here. Later,
            // DoAddGameObject leaves an object where it is whenever no existing child has room.
            if (null == parent_group)
            {
                return;
            }

            // pre alloc child group
            for (int i = 0; i < 20; ++i)
            {
                GameObject child_go = new GameObject("PreChildGroup_" + i, new System.Type[] { typeof(RectTransform), typeof(CanvasGroup) });
                InitChildCanvasGroup(child_go, parent_group);
            }
        }

        void InitChildCanvasGroup(GameObject new_child, CanvasGroup group_me)
        {
            RectTransform xform = new_child.GetComponent<RectTransform>();
            Canvas child_canvas = new_child.AddComponent<Canvas>();
            GraphicRaycaster child_raycaster = new_child.AddComponent<GraphicRaycaster>();
            xform.SetParent(this.transform, false);
            // use same layer
            new_child.layer = this.gameObject.layer;

            xform.localPosition = Vector3.zero;
            xform.sizeDelta = Vector2.one;

            // sort order
            child_canvas.overrideSorting = true;
            child_canvas.sortingOrder = 0;

            CanvasGroup child_group = new_child.GetComponent<CanvasGroup>();

            child_group.alpha = group_me.alpha;
            child_group.interactable = group_me.interactable;
            child_group.blocksRaycasts = group_me.blocksRaycasts;

            // The parent's alpha, interactable and raycast flags are copied only at creation.
            // Later changes to the parent group therefore do not reach these children, which
            // ignore parent groups.
            child_group.ignoreParentGroups = true;

            if (this.EnableParticleDepth2)
            {
                ParticleDepth2 comp = new_child.AddComponent<ParticleDepth2>();
                comp.ResetParticleSortOrder();
            }
        }

        public void AddGameObject(GameObject go)
        {
            DoAddGameObject(go);
        }

        private void DoAddGameObject(GameObject go)
        {
            if (null == go)
            {
                return;
            }

            // Objects already anywhere under this node are left in their current group.
            if (go.transform.IsChildOf(this.transform))
            {
                return;
            }

            int child_count = this.transform.childCount;
            for (int i = 0; i < child_count; ++i)
            {
                Transform child_group = this.transform.GetChild(i);
                // Any direct child counts as a group, including ones not created here. With a
                // limit of 10, the 11th object goes into the second group.
                if (child_group && child_group.childCount < ChildCountPerGroup)
                {
                    go.transform.SetParent(child_group, false);
                    return;
                }
            }

            // need more child group
            CanvasGroup parent_group = this.GetComponent<CanvasGroup>();
            if (null == parent_group)
            {
                return;
            }

            GameObject new_child = new GameObject("ChildGroup_" + child_count, new System.Type[] { typeof(RectTransform), typeof(CanvasGroup) });

            InitChildCanvasGroup(new_child, parent_group);

            // An error is logged when a new group brings the count to 40 children, and again at
            // 50, 60 and each further multiple of 10.
            if (this.transform.childCount >= 10 * 4 && this.transform.childCount % 10 == 0)
            {
                calrivioLogUtil.GError("CanvasGroupGroup NewChildCanvasGroup overflow, childCount := " + this.transform.childCount + " , nodePath := " + Unity_Extension.GetNodePath(this.transform));
            }

            go.transform.SetParent(new_child.transform, false);

            return;
        }
    }
}
