// Stand-in for Camera Path Animator (global namespace): a path through control points sampled by percentage, with its FOV, speed and delay lists.
using System;
using UnityEngine;

public static class CameraPathColours
{
    public static Color GREY = new Color(0.5f, 0.5f, 0.5f, 1f);
    public static Color GREEN = new Color(0f, 1f, 0f, 1f);
    public static Color RED = new Color(1f, 0f, 0f, 1f);
}

[Serializable]
public class CameraPathPointList
{
    public bool listEnabled;
}

[Serializable]
public class CameraPathDelayList : CameraPathPointList
{
    public delegate void CameraPathDelayEventHandler(float time);

    public event CameraPathDelayEventHandler CameraPathDelayEvent;
}

[Serializable]
public class CameraPathFOVList : CameraPathPointList
{
    public float defaultFOV = 60f;
}

[Serializable]
public class CameraPathSpeedList : CameraPathPointList
{
    public float defaultSpeed = 10f;
}

/// <summary>Straight segments through the control points (local to this transform); percentages run 0..1 by length.</summary>
public class CameraPath : MonoBehaviour
{
    public Vector3[] points = new Vector3[0];
    public CameraPathDelayList delayList = new CameraPathDelayList();
    public CameraPathFOVList fovList = new CameraPathFOVList();
    public CameraPathSpeedList speedList = new CameraPathSpeedList();

    Vector3 World(int i) { return transform.TransformPoint(points[i]); }

    public float pathLength
    {
        get
        {
            float len = 0f;
            for (int i = 1; i < points.Length; i++) len += Vector3.Distance(World(i - 1), World(i));
            return len;
        }
    }

    public Vector3 GetPathPosition(float percentage, bool ignoreNormalisation = false)
    {
        if (points.Length == 0) return transform.position;
        float d = Mathf.Clamp01(percentage) * pathLength;
        for (int i = 1; i < points.Length; i++)
        {
            float seg = Vector3.Distance(World(i - 1), World(i));
            if (d <= seg) return seg > 0f ? Vector3.Lerp(World(i - 1), World(i), d / seg) : World(i);
            d -= seg;
        }
        return World(points.Length - 1);
    }

    public Vector3 GetPathDirection(float percentage)
    {
        Vector3 dir = GetPathPosition(Mathf.Clamp01(percentage + 0.01f)) - GetPathPosition(Mathf.Clamp01(percentage - 0.01f));
        return dir == Vector3.zero ? transform.forward : dir.normalized;
    }

    public Quaternion GetPathRotation(float percentage, bool ignoreNormalisation)
    {
        return Quaternion.LookRotation(GetPathDirection(percentage));
    }

    /// <summary>
    /// Tilt, FOV and speed ignore the percentage here and give fixed values (0, fovList.defaultFOV,
    /// speedList.defaultSpeed), unlike Camera Path Animator, which takes them from the path's tilt,
    /// FOV and speed points.
    /// </summary>
    public float GetPathTilt(float percentage) { return 0f; }
    public float GetPathFOV(float percentage) { return fovList.defaultFOV; }
    public float GetPathSpeed(float percentage) { return speedList.defaultSpeed; }
    public float GetPathEase(float percentage) { return 1f; }

    /// <summary>Percentage of the sampled path point closest to the given world position.</summary>
    public float GetNearestPoint(Vector3 fromPostition)
    {
        float best = 0f, bestDist = float.MaxValue;
        for (int i = 0; i <= 100; i++)
        {
            float p = i / 100f, dist = (GetPathPosition(p) - fromPostition).sqrMagnitude;
            if (dist < bestDist)
            {
                bestDist = dist;
                best = p;
            }
        }
        return best;
    }

    /// <summary>
    /// Fires nothing in this stub, unlike Camera Path Animator, which raises the path's events as
    /// the percentage passes them.
    /// </summary>
    public void CheckEvents(float percentage) { }
}
