/*
 * Returns the float eased between m_FromValue and m_ToValue at t by m_EaseType, ignoring curVal.
 */
using UnityEngine;

using CinemaDirector;

[CutsceneItem( "Flux Tween", "FloatTween", CutsceneItemGenre.ActorItem )]
public class FloatTweenAction : VariableTweenActionBase<float> {

	protected override	object  GetValueAt( float t , object curVal  )
	{
		return Flux.FEasing.Tween( m_FromValue , m_ToValue , t , m_EaseType );
	}
}
