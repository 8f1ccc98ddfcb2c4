/*
 * Unity component that, when enable is set, survives scene loads and initializes
 * SanXiangSDK_Engine with itself as the message target; otherwise it destroys its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    public class SanXiangSDK_Component : MonoBehaviour
    {
        [SerializeField]
        public bool enableDebug = false;

        [SerializeField]
        public bool enable = true;


        private void Awake()
        {
            if (this.enable)
            {
                MonoBehaviour.DontDestroyOnLoad(this);

                SanXiangSDK_Engine.ENABLE_DEBUG = this.enableDebug;
                SanXiangSDK_Engine.Init(this, "OnSanXiangSDKMessage", this.enableDebug);
            }
            else
            {
                MonoBehaviour.Destroy(this.gameObject);
            }
        }

        private void OnDestroy()
        {
            // Pairs with the Init call in Awake, releasing the engine when this object goes away.
            SanXiangSDK_Engine.Release();
        }
    }

}
