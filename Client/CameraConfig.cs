/*
 * When ingoreAndDisableFog is set, global fog is switched off just for this camera's render and
 * the earlier fog setting is restored afterwards, so other cameras keep their fog.
 */
using UnityEngine;

/*
 * 相机配置
 */ 
public class CameraConfig : MonoBehaviour {
    [SerializeField]
    private bool ingoreAndDisableFog = false;

    private bool revertFogState = false;

    void OnPreRender() {
        if (ingoreAndDisableFog) {
            //prerender, 保存fog的状态记住之前的值, 并关闭fog
            revertFogState = RenderSettings.fog;
            RenderSettings.fog = false;
        }
    }

    void OnPostRender() {
        if (ingoreAndDisableFog) {
            //post render 回复之前的值
            RenderSettings.fog = revertFogState;
        }
    }
}
