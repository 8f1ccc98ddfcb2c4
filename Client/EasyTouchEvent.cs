/*
 * Serializable UnityEvent that carries an EasyTouch Gesture to listeners.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class EasyTouchEvent : UnityEvent<HedgehogTeam.EasyTouch.Gesture>
{
    public EasyTouchEvent()
    {

    }
}
