using UnityEngine;

public class TestQuality : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        QualityCheckHelper.OpenQualityTestGUI();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.U))
        {
            // Pressing U switches to quality level index 1.
            QualitySettings.SetQualityLevel(1);
        }
    }
}
