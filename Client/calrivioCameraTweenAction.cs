/*
 * Moves an actor around an eased look-at point on a sphere and turns it to face that point.
 * Distance, yaw and pitch are each eased by their own ease type, and the focus offset is
 * interpolated linearly. Trigger and ReverseTrigger snap to one end of the tween. UpdateTime maps
 * playback time to t = time / Duration. Editor gizmos draw the same path in 0.01 steps.
 */
using UnityEngine;

using CinemaDirector;

[CutsceneItem( "Flux Tween", "calrivioCameraTween", CutsceneItemGenre.ActorItem )]
public class calrivioCameraTweenAction : CinemaActorAction
{
	public Transform LookAtTargetTransform = null;
	public Flux.FEasingType LookAtTargetPosition_EaseType;
	public Vector3 LookAtTargetPosition_From = new Vector3( 0f , 0f , 0f );
	public Vector3 LookAtTargetPosition_To = new Vector3( 0f , 0f , 0f );

	public Vector3 FocusOffset_From = new Vector3( 0f , 0f , 0f );
	public Vector3 FocusOffset_To = new Vector3( 0f , 0f , 0f );

	public Flux.FEasingType FocusDistance_EaseType;
	public float FocusDistance_From;
	public float FocusDistance_To;

	public Flux.FEasingType YawAngle_EaseType;
	public float YawAngle_From = 0f;
	public float YawAngle_To = 0f;

	public Flux.FEasingType PitchAngle_EaseType;
	public float PitchAngle_From = 0f;
	public float PitchAngle_To = 0f;


	public override void Trigger( GameObject Actor )
	{
		// Instant set to From.
		ApplyTween( Actor.transform , 0f );
	}

	public override void  ReverseTrigger( GameObject Actor )
	{
		// Near-zero durations rest at the From pose even when reversing, which matches UpdateTime
		// doing nothing for them.
		if ( Duration > 0.001f )
		{
			// Instant set to To.
			ApplyTween( Actor.transform , 1f );
		}
		else
		{
			// Instant set to From.
			ApplyTween( Actor.transform , 0f );
		}
	}

	public override void End( GameObject Actor )
	{
	}

	public override void UpdateTime( GameObject Actor, float time, float deltaTime )
	{
		// Skips the division below when Duration is about zero, leaving the pose set by Trigger.
		if ( Duration < 0.001f )
		{
			return;
		}

		ApplyTween( Actor.transform , time / Duration );
	}

	public override void SetTime( GameObject Actor , float time , float deltaTime )
	{
		// Only times strictly inside the action move the actor; times at either boundary leave its
		// pose unchanged.
		if ( time > 0f && time < Duration )
		{
			UpdateTime( Actor , time , deltaTime );
		}
	}

	public virtual Vector3 CalcCameraPostion( float t , out Vector3 lookat )
	{
		lookat = LookAtTargetPosition_From;

		// A live target overrides the eased look-at position, so LookAtTargetPosition_From,
		// LookAtTargetPosition_To and LookAtTargetPosition_EaseType are then ignored.
		if ( null != LookAtTargetTransform )
		{
			lookat = LookAtTargetTransform.position;
		}
		else
		{
			lookat.x = Flux.FEasing.Tween( LookAtTargetPosition_From.x , LookAtTargetPosition_To.x , t , LookAtTargetPosition_EaseType );
			lookat.y = Flux.FEasing.Tween( LookAtTargetPosition_From.y , LookAtTargetPosition_To.y , t , LookAtTargetPosition_EaseType );
			lookat.z = Flux.FEasing.Tween( LookAtTargetPosition_From.z , LookAtTargetPosition_To.z , t , LookAtTargetPosition_EaseType );
		}
		
		Vector3 offsetOfFocusPoint = Vector3.zero;

		offsetOfFocusPoint.x = Flux.FEasing.Linear( FocusOffset_From.x , FocusOffset_To.x , t );
		offsetOfFocusPoint.y = Flux.FEasing.Linear( FocusOffset_From.y , FocusOffset_To.y , t );
		offsetOfFocusPoint.z = Flux.FEasing.Linear( FocusOffset_From.z , FocusOffset_To.z , t );

		// The offset moves the focus point itself, so it shifts both the camera position and the
		// point it faces.
		lookat += offsetOfFocusPoint;

		float FocusDistance = Flux.FEasing.Tween( FocusDistance_From , FocusDistance_To , t , FocusDistance_EaseType );
		float YawAngle = Flux.FEasing.Tween( YawAngle_From , YawAngle_To , t , YawAngle_EaseType );
		float PitchAngle = Flux.FEasing.Tween( PitchAngle_From , PitchAngle_To , t , PitchAngle_EaseType );
		Vector3 ret = lookat;
		// Horizontal radius of the orbit: pitch 60 with distance 10 gives 5.
		float ret_y_goalPitch = FocusDistance * Mathf.Cos( PitchAngle * Mathf.Deg2Rad );
		// At yaw 0 the camera sits along +z from the focus. At yaw 90 it sits along +x. At pitch 0
		// with distance 10 and yaw 0, the camera is at lookat + (0, 0, 10).
		ret.z += Mathf.Cos( YawAngle * Mathf.Deg2Rad ) * ret_y_goalPitch;
		ret.x += Mathf.Sin( YawAngle * Mathf.Deg2Rad ) * ret_y_goalPitch;
		ret.y += FocusDistance * Mathf.Sin( PitchAngle * Mathf.Deg2Rad );
		return ret;
	}

	protected virtual void ApplyTween( Transform target , float t )
	{
		Vector3 lookat;
		target.position = CalcCameraPostion( t , out lookat );
		// Faces the focus point, which includes the offset.
		target.LookAt( lookat );
	}

	private void OnDrawGizmos( )
	{
		Vector3 lookat1 , lookat2;
		for( float i = 0.01f ; i <= 1f ; i+= 0.01f )
		{
			Gizmos.color = CameraPathColours.GREY;
			Gizmos.DrawLine( CalcCameraPostion( i - 0.01f , out lookat1 ) , CalcCameraPostion( i , out lookat2 ) );
		}
	}

	private void OnDrawGizmosSelected( )
	{
		Vector3 lookat1, lookat2;
		for( float i = 0.01f ; i <= 1f ; i+= 0.01f )
		{
			// The colour shifts from green at the start of the path to red at its end.
			Gizmos.color = Color.Lerp( CameraPathColours.GREEN , CameraPathColours.RED , i - 0.01f );
			Gizmos.DrawLine( CalcCameraPostion( i - 0.01f , out lookat1 ) , CalcCameraPostion( i , out lookat2 ) );
		}
	}

}
