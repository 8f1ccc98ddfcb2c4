/*
 * Switches the animator controller of an entity body part when a cutscene event fires. Initialize
 * requests both assets, and Trigger passes the body part and both paths to the actor's entity view
 * agent. Reverse sends empty paths for the same body part.
 */
using UnityEngine;
using CinemaDirector;
using calrivio;

[CutsceneItem("calrivioOpera", "Change Entity Animator Controller", CutsceneItemGenre.ActorItem)]
public class calrivioOperaEntityChangeAnimatorControllerEvent : CinemaActorEvent
{
    public int BodyPart;
    public string m_AnimatorControllerPath = string.Empty;
    public string m_AnimationEventPath = string.Empty;
    public override void Initialize()
    {
        base.Initialize();
        // Starts both loads ahead of time so they are ready when Trigger switches the controller.
        GResources.LoadAsync(m_AnimatorControllerPath, typeof(RuntimeAnimatorController), null, null, AssetLoadPriority.OperaNormal);
        GResources.LoadAsync(m_AnimationEventPath, typeof(TextAsset), null, null, AssetLoadPriority.OperaNormal);
    }

    public override void Trigger(GameObject Actor)
    {
        if (null == Actor)
        {
            return;
        }
        calrivioOperaEntityViewAgent component = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null != component)
        {
            // The serialized int is cast to the body-part enum, so its value must match that enum.
            component.ChangeAnimatorController((calrivio.EntityBodyPart)this.BodyPart, m_AnimatorControllerPath, m_AnimationEventPath);
        }
    }

    public override void Reverse(GameObject Actor)
    {
        base.Reverse(Actor);
        if (null == Actor)
        {
            return;
        }
        calrivioOperaEntityViewAgent component = Actor.GetComponent<calrivioOperaEntityViewAgent>();
        if (null != component)
        {
            // The previous controller is not recorded. Whatever the agent does with empty paths
            // decides what the body part returns to.
            component.ChangeAnimatorController((calrivio.EntityBodyPart)this.BodyPart, string.Empty, string.Empty);
        }
    }
}
