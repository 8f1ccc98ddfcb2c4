using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Watches the device state on the frame loop (once a second) and logs each change of
    /// network reachability.
    /// </summary>
    public class StatusMonitor : TSingleton<StatusMonitor>
    {
        float m_NextCheckTime;
        bool m_Checked;
        NetworkReachability m_Reachability;

        public void Update()
        {
            float now = Time.realtimeSinceStartup;
            if (m_Checked && now < m_NextCheckTime)
                return;
            m_NextCheckTime = now + 1f;

            NetworkReachability reachability = Application.internetReachability;
            if (!m_Checked || reachability != m_Reachability)
            {
                calrivioLogUtil.GLog("StatusMonitor : network {0}", reachability);
            }
            m_Reachability = reachability;
            m_Checked = true;
        }

        public void OnDestroy()
        {
            m_Checked = false;
        }
    }
}
