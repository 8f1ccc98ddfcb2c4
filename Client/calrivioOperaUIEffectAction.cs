/*
 * Puts a UI effect under a named scene object for a cutscene: Trigger asynchronously fetches the
 * object at mPrefabPahtName, the static load callback parents and positions it, and End destroys
 * it. mTriggered links the two, so a load that finishes after End is discarded. A second Trigger
 * while the instance still exists only reactivates it.
 */
using UnityEngine;
using LuaInterface;
using calrivio;

[CinemaDirector.CutsceneItem("calrivioOpera", "UI Effect", CinemaDirector.CutsceneItemGenre.ActorItem)]
public class calrivioOperaUIEffectAction : CinemaDirector.CinemaActorAction
{

	public string mPrefabPahtName = "UIEffectCanvas";
	public string mParentGameObjName;
	public GameObject mUIEffect;
	private bool mTriggered;

	[SerializeField]
	public float UIEffectScale = 1f;

	[SerializeField]
	public float levelOffset;

	[SerializeField]
	public float verticalOffset;


	public override void Trigger(GameObject Actor)
	{
		if (string.IsNullOrEmpty(mParentGameObjName)) {
			return;
		}
		// Nothing is fetched if the parent cannot be found, so mTriggered stays false.
		if (null == mUIEffect) {
			GameObject found = GameObject.Find(mParentGameObjName);
			if (null != found) {
			    string pathName = mPrefabPahtName;
				mTriggered = true;
				GResources.FetchGameObjectAsync(pathName, Static_OnUIEffectPrefabLoaded, this, AssetLoadPriority.OperaNormal, false);
			}
		} else {
			mUIEffect.SetActive(true);
		}
	}


    public override void UpdateTime(GameObject Actor, float time, float deltaTime)
    {
        if (CinemaDirector.Cutscene.CutsceneState.Playing == Cutscene.State)
        {
            return;
        }

		if( string.IsNullOrEmpty(mParentGameObjName)) {
			return;
		}
        
    }

    public override void End(GameObject Actor)
    {
		mTriggered = false;
		if(mUIEffect) {
			mUIEffect.SetActive(false);
			mUIEffect.transform.SetParent(null, false);
			GameObject.DestroyImmediate(mUIEffect.gameObject);
			mUIEffect = null;
		}
    }

	/// <summary>
	/// Reapplies the offsets and uniform scale, e.g. levelOffset 10, verticalOffset -5 and
	/// UIEffectScale 2 give localPosition (10, -5, 0) and localScale (2, 2, 2).
	/// </summary>
	public void resetTranform() {
		if(mUIEffect) {
			Vector3 offset = new Vector3(levelOffset, verticalOffset, 0f);
			mUIEffect.transform.localPosition = offset;
			Vector3 s = new Vector3(UIEffectScale, UIEffectScale, UIEffectScale);
			mUIEffect.transform.localScale = s;
		}
	}

    public override void SetTime(GameObject Actor, float time, float deltaTime)
    {
		// Forwards only for times inside the item's range 0 to Duration.
		if(time>= 0f && time<=Duration) {
			UpdateTime(Actor, time, deltaTime);
		}
    }

	static private void Static_OnUIEffectPrefabLoaded(string assetPath, GameObject prefab, System.Object userObj)
	{
		calrivioOperaUIEffectAction Owner = userObj as calrivioOperaUIEffectAction;
		GameObject found = GameObject.Find(Owner.mParentGameObjName);
		if (prefab) {
			// End ran before the load completed, so the late object is destroyed instead of shown.
			if (!Owner.mTriggered) {
				GameObject.DestroyImmediate(prefab);
				return;
			}
			// Passing false makes the local values set below relative to the parent rather than
			// preserving world placement.
			prefab.transform.SetParent(found.transform, false);
			Vector3 offset = new Vector3(Owner.levelOffset, Owner.verticalOffset, 0f);
			prefab.transform.localPosition = offset;
			prefab.transform.localRotation = Quaternion.identity;
			Vector3 s = new Vector3(Owner.UIEffectScale, Owner.UIEffectScale, Owner.UIEffectScale);
			prefab.transform.localScale = s;
			Owner.mUIEffect = prefab;
			Owner.mUIEffect.SetActive(true);
		}
	}
}
