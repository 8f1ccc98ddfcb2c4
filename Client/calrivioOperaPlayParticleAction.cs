/*
 * Controls the actor's ParticleSystem: Trigger and ReverseEnd restart it with a fixed seed, and
 * End and ReverseTrigger stop and clear it. Outside Playing state, UpdateTime re-simulates from
 * the start up to the given time; SetTime does the same inside [0, Duration] and stops the system
 * outside that range.
 */
using UnityEngine;
using CinemaDirector;

[CutsceneItem("calrivioOpera", "Play Particle", CutsceneItemGenre.ActorItem)]
public class calrivioOperaPlayParticleAction : CinemaActorAction
{	
	/// <summary>
	/// Applied on every restart so repeated scrubbing gives the same particles.
	/// </summary>
	public int ParticleRandomSeed=1;
	
	public override void Trigger(GameObject Actor)
	{
		PlayParticleSystem(Actor);
	}
	
	public override void End(GameObject Actor)
	{
		StopParticleSystem(Actor);
	}
	
    public override void UpdateTime(GameObject Actor, float time, float deltaTime)
    {
        if (null == Actor)
        {
            return;
        }
        if (Cutscene.State != Cutscene.CutsceneState.Playing)
        {
            ParticleSystem particleSys = Actor.GetComponent<ParticleSystem>();

			if (null == particleSys)
                return;
				
			if (!particleSys.isPlaying)
			{
				PlayParticleSystem(Actor);
			}
			
			// Simulates children too and restarts, so each call rebuilds the state from time 0 up
			// to time.
			particleSys.Simulate(time, true, true);
        }
    }

	public override void SetTime(GameObject Actor, float time, float deltaTime)
	{
		if (null == Actor)
		{
		    return;
		}
	    if (Cutscene.State != Cutscene.CutsceneState.Playing)
	    {
			if (time >= 0 && time <= this.Duration)
				UpdateTime(Actor, time, deltaTime);
			else
			    StopParticleSystem(Actor);
	    }
	}
	
	public override void ReverseTrigger(GameObject Actor)
	{
		StopParticleSystem(Actor);
	}
	
	public override void ReverseEnd(GameObject Actor)
	{
		PlayParticleSystem(Actor);
	}
	
	private void StopParticleSystem(GameObject Actor)
	{
		ParticleSystem particleSys = Actor.GetComponent<ParticleSystem>();

		if (null == particleSys)
			return;
		
		particleSys.Stop(true);
		particleSys.Clear(true);		
	}
	
	private void PlayParticleSystem(GameObject Actor)
	{
		ParticleSystem particleSys = Actor.GetComponent<ParticleSystem>();

		if (null == particleSys)
			return;

		particleSys.randomSeed = (uint)ParticleRandomSeed;
		// Stopping and clearing before the zero-time simulate makes playback begin from an empty
		// system.
		particleSys.Stop(true);
    	particleSys.Clear(true);
		particleSys.Simulate(0.0f, true, true);
		particleSys.Play(true);
	}
}
