/*
 * When this object is recycled, every Xffect effect and weapon trail beneath it is deactivated,
 * inactive ones included. CheckXffectRecycle does the same for any other object, but it skips
 * objects that carry this component, because this component's OnRecycle already covers them.
 */
using UnityEngine;
using calrivio;
using Xft;
using System;
using Random = UnityEngine.Random;

public class calrivioXffectExtComponent : IRecyclableComponent
{
    protected override void OnRecycle()
    {
        base.OnRecycle();

        DoXffectRecycle(this.gameObject);
    }

    static void DoXffectRecycle(GameObject go)
    {
        XffectComponent[] components_xffect = go.GetComponentsInChildren<XffectComponent>(true);
        foreach (var cmp in components_xffect)
        {
            cmp.DeActive();
        }

        XWeaponTrail[] components_xwp = go.GetComponentsInChildren<XWeaponTrail>(true);
        foreach (var cmp in components_xwp)
        {
            cmp.Deactivate();
        }
    }

    public static void CheckXffectRecycle(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        if (null != go.GetComponent<calrivioXffectExtComponent>())
        {
            return;
        }
        DoXffectRecycle(go);
    }
}
