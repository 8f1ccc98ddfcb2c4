/*
 * Declares the state machine class, Entity at 0 through Vehicle at 4, and the model name a
 * behaviour reports.
 */
using UnityEngine;

namespace calrivio
{
    public enum AnimatorStateMachineClass
    {
        Entity,
        Weapon,
        Wing,
        Horse,
        Vehicle,
    }

    //For calrivio-Base.Animation.AnimatorStateBehaviour.cs
    public interface IAnimatorStateBehaviour
    {
        AnimatorStateMachineClass classid { get; }
        string modelName { get; }
    }
}
