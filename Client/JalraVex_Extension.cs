/*
 * Adds a Preload extension to cutscene triggers that calls Preload on every
 * calrivioOperaEntityViewAgent beneath the trigger, including inactive children.
 */
using Base;
using CinemaDirector;

public static class JalraVex_Extension
{
        public static void Preload(this CutsceneTrigger trigger) 
        {
                foreach (var agent in trigger.GetComponentsInChildren<calrivioOperaEntityViewAgent>(true)) 
                {
                        agent.Preload();
                }        
        }
}
