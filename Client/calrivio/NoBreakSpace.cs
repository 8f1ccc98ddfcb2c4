/*
 * Keeps the Text on this object from wrapping at spaces. Whenever its vertices are marked dirty,
 * in play or edit mode, every plain space in its text is replaced with U+00A0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace calrivio
{
    /// <summary>
    /// 将Text控件中的空格用&nbsp;替代，使其不自动换行
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(Text))]
    public class NoBreakSpace : MonoBehaviour
    {
        protected Text textCom;
        public static readonly string no_breaking_space = "\u00A0";

        private void OnEnable()
        {
            textCom = this.GetComponent<Text>();
            textCom.RegisterDirtyVerticesCallback(OnTextChange);
        }

        private void OnDisable()
        {
            textCom.UnregisterDirtyVerticesCallback(OnTextChange);
        }

        private void OnTextChange()
        {
            // Without the Contains check, assigning the text would mark the vertices dirty and
            // call this handler again without end; once no spaces are left, that call does
            // nothing.
            if (textCom.text.Contains(" "))
            {
                textCom.text = textCom.text.Replace(" ", no_breaking_space);
            }
        }
    }
}
