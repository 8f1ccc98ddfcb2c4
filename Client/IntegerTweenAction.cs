/*
 * Eases like the float tween, then casts to int, dropping any fraction, so 2.9 becomes 2.
 */
using UnityEngine;

using CinemaDirector;

[CutsceneItem( "Flux Tween", "IntegerTween", CutsceneItemGenre.ActorItem )]
public class IntegerTweenAction : VariableTweenActionBase<int>
{
	protected override object GetValueAt( float t , object curVal  )
	{
		return (int)Flux.FEasing.Tween( m_FromValue , m_ToValue , t , m_EaseType );
	}
}
