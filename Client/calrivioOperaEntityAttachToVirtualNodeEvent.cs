/*
 * Attaches a cutscene actor to a virtual node of an entity's avatar, then puts it back. Trigger
 * records the actor's parent and transform, looks up the node by body part and name, reparents the
 * actor under it and applies the configured local offsets. Reverse restores the recorded state
 * unconditionally. Stop restores it only while the actor is still under a node with the recorded
 * name.
 */
using UnityEngine;
using CinemaDirector;

[CutsceneItem("calrivioOpera", "Attach To Entity Virtual Node", CutsceneItemGenre.ActorItem)]
public class calrivioOperaEntityAttachToVirtualNodeEvent : CinemaActorEvent
{
    public calrivioOperaEntityViewAgent EntityViewAgent;
    public int BodyPart;
    public string VirtualNodeName = string.Empty;

    public Vector3 LocalPosition = Vector3.zero;
    public Vector3 LocalEulerAngles = Vector3.zero;
    public Vector3 LocalScale = Vector3.one;

    /// <summary>
    /// These fields hold local values when the actor had a parent, and world position, world
    /// rotation and lossy scale when it had none.
    /// </summary>
    private Transform m_Origin_parent;
    private Vector3 m_Origin_localPosition;
    private Quaternion m_Origin_localRotation;
    private Vector3 m_Origin_localScale;

    public override void Trigger(GameObject Actor)
    {
        if (null == Actor || null == this.EntityViewAgent)
        {
            return;
        }

        Transform actorTrans = Actor.transform;
        m_Origin_parent = actorTrans.parent;
        if(null != m_Origin_parent)
        {
            m_Origin_localPosition = actorTrans.localPosition;
            m_Origin_localRotation = actorTrans.localRotation;
            m_Origin_localScale = actorTrans.localScale;
        }
        else
        {
            // An unparented actor's world values are stored in the "local" fields, and the restore
            // code reads them back the same way.
            m_Origin_localPosition = actorTrans.position;
            m_Origin_localRotation = actorTrans.rotation;
            m_Origin_localScale = actorTrans.lossyScale;
        }

        calrivioOperaEntityViewAgent component = this.EntityViewAgent.GetComponent<calrivioOperaEntityViewAgent>();
        if (null != component && null != component.Entity)
        {
            calrivio.EntityViewComponent viewComponent = component.Entity.GetComponent<calrivio.EntityViewComponent>();
            if (null != viewComponent)
            {
                calrivio.EntityAvatarComponent avatarComponent = viewComponent.GetEntityComponent<calrivio.EntityAvatarComponent>();
                Transform target = avatarComponent.GetVirtualNode((calrivio.EntityBodyPart)this.BodyPart, this.VirtualNodeName);
                if (null != target)
                {
                    // With worldPositionStays false the old local values are kept, but the next
                    // three lines replace them anyway.
                    actorTrans.SetParent(target, false);
                    actorTrans.localPosition = this.LocalPosition;
                    actorTrans.localEulerAngles = this.LocalEulerAngles;
                    actorTrans.localScale = this.LocalScale;
                    // Stores the resolved node's name, which Stop compares against the actor's
                    // parent to confirm the actor is still attached.
                    this.VirtualNodeName = target.gameObject.name;
                }
            }
        }
    }

    public override void Reverse(GameObject Actor)
    {
        base.Reverse(Actor);
        if (null == Actor)
        {
            return;
        }
        Transform actorTrans = Actor.transform;
        // The actor is reparented first, so the values applied next are interpreted relative to
        // the original parent.
        actorTrans.SetParent(m_Origin_parent, false);
        if (null != m_Origin_parent)
        {
            actorTrans.localPosition = m_Origin_localPosition;
            actorTrans.localRotation = m_Origin_localRotation;
            actorTrans.localScale = m_Origin_localScale;
        }
        else
        {
            actorTrans.position = m_Origin_localPosition;
            actorTrans.rotation = m_Origin_localRotation;
            // With no parent, localScale is world scale, so the recorded lossy scale is restored
            // directly.
            actorTrans.localScale = m_Origin_localScale;
        }

    }

    public override void Stop(GameObject Actor)
    {
        base.Stop(Actor);
        if (null == Actor)
        {
            return;
        }
        Transform actorTrans = Actor.transform;
        // If the actor was never attached or has since moved under another parent, Stop leaves it
        // alone.
        if (null == actorTrans.parent || actorTrans.parent.name != this.VirtualNodeName)
        {
            return;
        }
        actorTrans.SetParent(m_Origin_parent, false);
        if (null != m_Origin_parent)
        {
            actorTrans.localPosition = m_Origin_localPosition;
            actorTrans.localRotation = m_Origin_localRotation;
            actorTrans.localScale = m_Origin_localScale;
        }
        else
        {
            actorTrans.position = m_Origin_localPosition;
            actorTrans.rotation = m_Origin_localRotation;
            actorTrans.localScale = m_Origin_localScale;
        }
    }
}
