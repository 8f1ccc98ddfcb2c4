/*
 * Sets the rotation and colour of up to three lights that the
 * TMonoSingleton<CharacterLightManager> instance holds. The methods are static, so callers such as
 * EnvironmentManager need no reference to the instance. Each method returns without doing anything
 * when Me or its target light is null, so early calls and unassigned lights are dropped instead of
 * throwing.
 */
using UnityEngine;


namespace calrivio{

	/// <summary>
	/// Update Character Light in the scene.
	/// </summary>
	public class CharacterLightManager : TMonoSingleton<CharacterLightManager>	{
		
		/// <summary>
		/// Set in the Inspector. UpdateSceneLight and UpdateSceneDirection write to this light, and
		/// both do nothing while it is unassigned.
		/// </summary>
		[SerializeField]
		private Light SceneLight;
		
		[SerializeField]
		private Light GuiEntityLight;
		
		[SerializeField]
		private Light UGUILight;

        /// <summary>
        /// Update Scene Light Rotation and Color
        /// </summary>
        public static void UpdateSceneLight(Quaternion lightRot, Color lightColor)
        {
            // Light is a UnityEngine.Object, so this overloaded == also treats a destroyed light
            // as null, and the method skips it.
            if (null == TMonoSingleton<CharacterLightManager>.Me || null == TMonoSingleton<CharacterLightManager>.Me.SceneLight)
            {
                return;
            }
            TMonoSingleton<CharacterLightManager>.Me.SceneLight.transform.rotation = lightRot;
            TMonoSingleton<CharacterLightManager>.Me.SceneLight.color = lightColor;
        }
        /// <summary>
        /// Update Scene Light Rotation
        /// </summary>
        public static void UpdateSceneDirection(Quaternion lightRot)
        {
            if (null == TMonoSingleton<CharacterLightManager>.Me || null == TMonoSingleton<CharacterLightManager>.Me.SceneLight)
            {
                return;
            }
            // Only the rotation changes here, so any colour set earlier through UpdateSceneLight
            // stays. EnvironmentManager calls this on every apply, passing
            // Quaternion.Euler(lightEulerAngles).
            TMonoSingleton<CharacterLightManager>.Me.SceneLight.transform.rotation = lightRot;
        }

        /// <summary>
        /// Update Gui Light Rotation and Color
        /// </summary>
        public static void UpdateGuiEntityLight(Quaternion lightRot, Color lightColor)
        {
            if (null == TMonoSingleton<CharacterLightManager>.Me || null == TMonoSingleton<CharacterLightManager>.Me.GuiEntityLight)
            {
                return;
            }
            TMonoSingleton<CharacterLightManager>.Me.GuiEntityLight.transform.rotation = lightRot;
            TMonoSingleton<CharacterLightManager>.Me.GuiEntityLight.color = lightColor;
        }

        /// <summary>
        /// Update UGUI Light Rotation and Color
        /// </summary>
        public static void UpdateUGUILight(Quaternion lightRot, Color lightColor)
        {
            if (null == TMonoSingleton<CharacterLightManager>.Me || null == TMonoSingleton<CharacterLightManager>.Me.UGUILight)
            {
                return;
            }
            TMonoSingleton<CharacterLightManager>.Me.UGUILight.transform.rotation = lightRot;
            TMonoSingleton<CharacterLightManager>.Me.UGUILight.color = lightColor;
        }
    }

}
