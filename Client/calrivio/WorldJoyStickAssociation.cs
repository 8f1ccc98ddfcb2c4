/*
 * Drives a world-space stick marker from a UI virtual stick, or from the mouse, and turns the
 * stick input by the main camera's yaw so the marker moves relative to the view. Each frame,
 * Update reads the UI stick's direction and intensity and decides whether an automatic target lock
 * should be dropped. DoUpdateThumb then places or turns ThumbObject, and DoCheckPoint tests the
 * pointer against a cancel zone, tinting the renderers and toggling the UI stick's status as the
 * pointer enters or leaves it. The original tint colours are captured after enabling and restored
 * when the pointer leaves the zone or the component is disabled.
 */
using System;
using System.Collections.Generic;

using deLoggerSystem;

using UnityEngine;
using UnityEngine.UI;


namespace calrivio
{
  /// <summary>
  /// 世界坐标轴摇杆
  /// 功能强势，完全封闭，执行效率高，资源节省，灵活性小的摇杆脚本
  /// 使用方式，将该脚本赋予相应摇杆对象的Transform，设定好相关参数（重要：请保证只赋予相应的摇杆，或已停止活动的摇杆）
  /// 
  /// </summary>
  public class WorldJoyStickAssociation : MonoBehaviour
  {
    /// <summary>
    /// Cancel-zone radius in pixels for a 1080-pixel-high screen; SetCancelSkillStatus scales it to
    /// the actual screen height.
    /// </summary>
    private static readonly float CANCEL_THE_CASTING_UI_SCOPE_RADIUS = 80;
    private static readonly float GAME_SCREEN_HEIGTH = 1080.0f;

    /// <summary>
    /// 关联的虚拟摇杆ID
    /// </summary>
    public int JoyStickID;
    /// <summary>
    /// 关联控制的隐藏物体
    /// </summary>
    public Transform ThumbObject = null;
    /// <summary>
    /// 摇杆活动半径
    /// </summary>
    public float Radius;
    /// <summary>
    /// 旋转模式，用于某些特别的摇杆模式
    /// </summary>
    public bool RotateMode = false;
    /// <summary>
    /// 当前关联的摇杆正常的默认朝向
    /// </summary>
    public Vector3 DefaultForward = Vector3.forward;


    /// <summary>
    /// 优先级高于摇杆值输出检测模式，是否锁定在指定目标位置上(目前只支持自动对目标锁定，不支持手动锁定)
    /// </summary>
    public bool IsLockingToTarget = false;
    /// <summary>
    /// 锁定目标的世界坐标路径点
    /// </summary>
    public Vector3 TargetPosition { get; set; }
    /// <summary>
    /// Static, so it applies to every instance; when true, Update uses MouseFollow in place of the
    /// UI stick values.
    /// </summary>
    public static bool IsUseMouse = false;
    private Vector3 m_Direction = new Vector3();
    private Vector3 m_Position = new Vector3();
    private Color[] m_ThumbColors = null;
    private Color[] m_CircleColors = null;
    private bool m_IsColorDirty = false;
    /// <summary>
    /// Red written to _TintColor while the pointer is in the cancel zone; alpha 76/255 is about
    /// 0.3.
    /// </summary>
    private readonly Color m_CancleColor = new Color(174 / 255.0f, 23 / 255.0f, 23 / 255.0f, 76 / 255.0f);
    /// <summary>
    /// Screen point of the CancelIcon, filled at the end of the frame after OnEnable; it stays zero
    /// when the icon or UI camera is not found.
    /// </summary>
    private Vector3 m_CancelBtnPoint = new Vector3();
    /// <summary>
    /// Set by AutomaticallySetsTarget and reset to zero in OnDisable.
    /// </summary>
    float pristineIntensity = 0;   //基准摇杆输入值，用于判断 恢复输出控制 时刻判定
    Vector3 pristinePosition = Vector3.zero;   //基准摇杆坐标点，用于判断 恢复输出控制 时刻判定
    /// <summary>
    /// Makes sure the primary colours are captured only once per enable; OnDisable clears it.
    /// </summary>
    private bool initComponentColor = false;


    /// <summary>
    /// Set on every OnEnable and set to null on every OnDisable.
    /// </summary>
    public static WorldJoyStickAssociation Instance { get; private set; }

    /// <summary>
    /// In rotate mode, or with no thumb, the marker does not move, so the stick base position is
    /// returned.
    /// </summary>
    public Vector3 CurrentPosition
    {
      get
      {
        if (null != ThumbObject && !RotateMode)
        {
          return ThumbObject.position;
        }
        return transform.position;
      }
    }

    public Vector3 CurrentDirection
    {
      get { return m_Direction; }
      set { m_Direction = value; }
    }


    /// <summary>
    /// A zero input falls back to DefaultForward, and the camera yaw turns the flat vector: dir
    /// (1,0) at yaw 90 gives (0,0,-1). Rotate mode only turns the thumb; otherwise the thumb is
    /// offset from the stick base.
    /// </summary>
    void DoUpdateThumb(Vector2 dir, float inten, float yaw)
    {
      if (ThumbObject == null)
      {
        return;
      }
      Vector3 fv = new Vector3(dir.x, 0, dir.y);
      if (dir == Vector2.zero)
      {
        fv = DefaultForward;
      }
      m_Direction = Quaternion.Euler(0.0f, yaw, 0) * fv;
      if (RotateMode)
      {
        if (IsLockingToTarget)
        {
          // A zero m_Position means the lock is not yet resolved; AutomaticallySetsTarget zeroes
          // it to force this branch once.
          if (m_Position == default(Vector3) || m_Position == Vector3.zero)
          {
            m_Direction = Vector3.Normalize(TargetPosition - transform.position);
            // The cached offset is half the radius along the target direction. Later frames keep
            // that direction.
            m_Position = m_Direction * 0.5f * this.Radius;
          }
          else
          {
            // While locked, the cached direction wins, so stick input and camera yaw are ignored.
            m_Direction = Vector3.Normalize(m_Position);
          }
        }
        ThumbObject.forward = m_Direction;
      }
      else
      {
        // Re-centres the parent on the stick base so that localPosition offsets are measured from
        // the stick centre.
        if (ThumbObject.parent)
        {
          ThumbObject.parent.position = transform.position;
        }
        if (IsLockingToTarget)
        {
          if (m_Position == default(Vector3) || m_Position == Vector3.zero)
          {
            // The target is placed once in world space, and its local offset is cached so later
            // frames keep it relative to the moving base.
            ThumbObject.position = TargetPosition;
            m_Position = ThumbObject.localPosition;
          }
          else
          {
            ThumbObject.localPosition = m_Position;
          }
        }
        else
        {
          // Offset grows with intensity: intensity 0.5 with Radius 4 puts the thumb 2 units from
          // the centre.
          Vector3 pos = m_Direction * inten * Radius;
          // Zero intensity leaves the thumb where it was instead of snapping it to the centre.
          if (inten != 0)
          {
            ThumbObject.localPosition = pos;
          }
        }
      }
    }

    void SetCancelSkillStatus(UIJoyStick joyStick, Vector3 cursorPoint)
    {
      // On a 720-pixel-high screen the zone radius is 720/1080*80, about 53 pixels.
      float screenScopeRadius = (Screen.height / GAME_SCREEN_HEIGTH) * CANCEL_THE_CASTING_UI_SCOPE_RADIUS;
      if ((cursorPoint - m_CancelBtnPoint).magnitude < screenScopeRadius)
      {
        // Acts only on the transition into the zone; SetCancelColor sets m_IsColorDirty, so the
        // tint and SetStatus(false) are not repeated every frame.
        if (!m_IsColorDirty)
        {
          if (Application.platform == RuntimePlatform.Android)
          {
            print("Set CancleColor = " + m_CancleColor.ToString());
          }
          SetCancelColor(m_CancleColor, ThumbObject);
          SetCancelColor(m_CancleColor, transform);
          joyStick.SetStatus(false);
        }
      }
      else if (m_IsColorDirty)
      {
        SetPrimaryColors(m_ThumbColors, ThumbObject);
        SetPrimaryColors(m_CircleColors, transform);
        m_IsColorDirty = false;
        joyStick.SetStatus(true);
      }
    }

    /// <summary>
    /// While a touch or the left mouse button is held, the pointer is tested against the cancel
    /// zone; with no input, the stale-stick check runs.
    /// </summary>
    void DoCheckPoint(UIJoyStick joyStick)
    {
      if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
      {
        if ( Input.touchCount > 0 )
        {
          Touch lastTouch = Input.GetTouch(Input.touchCount - 1);
          Vector3 lastPosition = lastTouch.position;
          Vector3 firstPosition = Input.GetTouch(0).position;
          // Uses the newest touch if its x is above 400 pixels, otherwise the first touch.
          Vector3 cursorPoint = lastPosition.x > 400 ? lastPosition : firstPosition;
          SetCancelSkillStatus(joyStick, cursorPoint);
        }
        else {
          CheckStickState();
        }
      }
      else
      {
        var mouseBtnDown = Input.GetMouseButton(0);
        if (mouseBtnDown)
        {
          Vector3 cursorPoint = Input.mousePosition;
          SetCancelSkillStatus(joyStick, cursorPoint);
        }
        else {
          CheckStickState();
        }
      }
    }


    /// <summary>
    /// The first call only stamps _osTime; a later call more than 0.2 s after the last stamp, with
    /// no input held, triggers cleanup.
    /// </summary>
    void CheckStickState() {
      
      if (Time.realtimeSinceStartup > (_osTime + 0.2f) && gameObject.activeInHierarchy)
      {
        
        if (_osTime > 0f)
        {
          UIJoyStick joyStick = UIJoyStick.GetJoyStick(JoyStickID);
          // If the UI stick is still shown, its pointer-up handler is invoked when one is present;
          // otherwise both objects are recycled.
          if (joyStick.gameObject.activeInHierarchy)
          {
            print("<color=red>检查到双摇杆异常：不触碰屏幕的状态理论上应该不会有任何双摇杆！</color>");
            _osTime = 0f;
            if (joyStick.onPointUp != null)
            {
              UIJoyStick.RsetThumb(JoyStickID);
              joyStick.Holder.gameObject.SetActive(false);
              joyStick.onPointUp.Invoke(JoyStickID);
            }
            else
            {
              UIJoyStick.RsetThumb(JoyStickID);
              GResources.RecycleGameObject(ThumbObject.gameObject);
              GResources.RecycleGameObject(this.gameObject);
            }
          }
          else
          {
            print("<color=yellow>检查到双摇杆存在，但UI已经隐藏，tick！</color>");
            UIJoyStick.RsetThumb(JoyStickID);
            GResources.RecycleGameObject(ThumbObject.gameObject);
            GResources.RecycleGameObject(this.gameObject);
          }
        }
        _osTime = Time.realtimeSinceStartup;
      }
    }



    /// <summary>
    /// Raycasts at most 100 units from the mouse; if nothing is hit, nothing changes this frame.
    /// </summary>
    void MouseFollow(Camera cam, UIJoyStick joyStick)
    {
      Ray ray = cam.ScreenPointToRay(UnityEngine.Input.mousePosition);
      RaycastHit hit;
      if (Physics.Raycast(ray, out hit, 100))
      {
        Vector3 hitPoint = hit.point;
        if (RotateMode)
        {
          ThumbObject.LookAt(hitPoint);
          // Keeps only the yaw so the thumb stays level after LookAt.
          ThumbObject.localEulerAngles = new Vector3(0f, ThumbObject.localEulerAngles.y, 0f);
          m_Direction = ThumbObject.forward;
        }
        else
        {
          Vector3 target = hit.point;
          ThumbObject.position = target;
          float distance = Vector3.Distance(ThumbObject.position, transform.position);
          // In mouse mode the cancel test is the distance from the stick base: inside Radius
          // restores the colours, outside tints for cancel.
          if (distance < Radius)
          {
            if (m_IsColorDirty)
            {
              SetPrimaryColors(m_ThumbColors, ThumbObject);
              SetPrimaryColors(m_CircleColors, transform);
              m_IsColorDirty = false;
              joyStick.SetStatus(true);
            }
          }
          else
          {
            if (!m_IsColorDirty)
            {
              // Captures the original colours before the first tint so they can be restored.
              InitComponentColor();
              SetCancelColor(m_CancleColor, ThumbObject);
              SetCancelColor(m_CancleColor, transform);
              joyStick.SetStatus(false);
            }
          }
        }
      }
    }
    private float _osTime = 0;

    void Update()
    {
      Camera mainCamera = CameraController.mainCamera;
      if (null == mainCamera)
      {
        return;
      }
      float yaw = mainCamera.transform.eulerAngles.y;
      UIJoyStick joyStick = UIJoyStick.GetJoyStick(JoyStickID);
      // With no active stick the thumb gets zero input, so it only turns toward the yawed default
      // and is not moved.
      if (null == joyStick || !joyStick.isActive)
      {
        DoUpdateThumb(Vector2.zero, 0f, yaw);
        return;
      }
      if (IsUseMouse)
      {
        MouseFollow(mainCamera, joyStick);
      }
      else
      {
        Vector2 dir = UIJoyStick.GetDirection(JoyStickID);
        float intensity = UIJoyStick.GetIntensity(JoyStickID);
        float freeIntensity = UIJoyStick.GetFreeIntensity(JoyStickID);
        // For sticks 3 and 6, displacement from the baseline thumb position is normalised by
        // MaxRadius: 30 units with MaxRadius 100 gives 0.3, which drops the lock if freeIntensity
        // is 0.2.
        if (JoyStickID == 3 || JoyStickID == 6)
        {
          UIJoyStick joystick = UIJoyStick.GetJoyStick(JoyStickID);
          Vector3 cpPos = joystick.Thumb.localPosition;  //当前摇杆游标坐标
          Vector3 distance = cpPos - pristinePosition;  //当前摇杆游标坐标 比 基准摇杆坐标
          float cpIntensity = Mathf.Clamp(distance.magnitude / joystick.MaxRadius, 0.0f, 1.0f);  //实时摇杆变量强度
          if (freeIntensity < cpIntensity)
          {
            IsLockingToTarget = false;
          }
        }
        else
        {
          // Other sticks compare the change in intensity: baseline 0.8 and current 0.5 differ by
          // 0.3.
          if (freeIntensity <= Mathf.Abs(intensity - pristineIntensity))  //当前摇杆临界值 和 基准摇杆输入值局服
          {
            IsLockingToTarget = false;
          }
        }
        // The thumb update runs after the lock decision so that a dropped lock takes effect in the
        // same frame.
        DoUpdateThumb(dir, intensity, yaw);
        DoCheckPoint(joyStick);
      }
    }

    void OnEnable()
    {
      //多线程模式下，也就是行为树模式下，这句可能会出问题，因为标准的事件中心没有使用行为树的线程调用！
      CoreUtility.WaitForEndedOfFrame((string ud) => {
        InitComponentColor();
        m_CancelBtnPoint = GetCancelBtnScreenPoint();
      }, string.Empty);
      // Set right away, before the deferred callback runs, so the Instance check in
      // InitComponentColor passes.
      Instance = this;
    }

    void InitComponentColor()
    {
      if (!initComponentColor && null != Instance)
      {
        initComponentColor = true;
        m_ThumbColors = GetPrimaryColors(ThumbObject);
        m_CircleColors = GetPrimaryColors(transform);
      }
    }

    /// <summary>
    /// Restores the captured tints and clears the lock and baseline state, so the next enable
    /// starts fresh.
    /// </summary>
    void OnDisable()
    {
      if (m_ThumbColors != null && m_ThumbColors.Length > 0)
      {
        SetPrimaryColors(this.m_ThumbColors, this.ThumbObject);
      }
      if (m_CircleColors != null && m_CircleColors.Length > 0)
      {
        SetPrimaryColors(m_CircleColors, transform);
      }
      m_IsColorDirty = false;
      m_Position = Vector3.zero;
      pristineIntensity = 0;
      pristinePosition = Vector3.zero;
      UIJoyStick joyStick = UIJoyStick.GetJoyStick(JoyStickID);
      if (null != joyStick)
      {
        joyStick.SetStatus(true);
      }
      Instance = null;
      initComponentColor = false;
    }

    /// <summary>
    /// Records the current stick intensity and thumb position as the baseline that Update compares
    /// against to release the lock.
    /// </summary>
    public void AutomaticallySetsTarget(float x, float y, float z)
    {
      IsLockingToTarget = true;
      m_Position = Vector3.zero;
      pristineIntensity = UIJoyStick.GetIntensity(JoyStickID);
      pristinePosition = UIJoyStick.GetJoyStick(JoyStickID).Thumb.localPosition;
      TargetPosition = new Vector3(x, y, z);
      if (ThumbObject != null && ThumbObject.gameObject.activeSelf && !RotateMode)
      {
        ThumbObject.position = TargetPosition;
        ThumbObject.gameObject.SetActive(true);
      }
      // Runs Update at once so the lock is applied during this call.
      Update();
    }

    /// <summary>
    /// Colours are stored in child-renderer order; SetPrimaryColors matches them back to renderers
    /// by index.
    /// </summary>
    Color[] GetPrimaryColors(Transform trans)
    {
      List<Color> list = new List<Color>();
      if (null != ThumbObject)
      {
        Renderer[] renders = trans.GetComponentsInChildren<Renderer>();
        foreach (Renderer item in renders)
        {
          Color color = item.material.GetColor("_TintColor");
          list.Add(new Color(color.r, color.g, color.b, color.a));
        }
      }
      m_IsColorDirty = false;
      return list.ToArray();
    }

    void SetCancelColor(Color color, Transform trans)
    {
      if (null != ThumbObject && null != trans)
      {
        var renders = trans.GetComponentsInChildren<MeshRenderer>();
        if (renders != null)
        {
          for (int i = 0; i < renders.Length; i++)
          {
            if ((renders[i] != null) && (renders[i].material != null))
              renders[i].material.SetColor("_TintColor", color);
          }
        }
        m_IsColorDirty = true;
      }
    }

    void SetPrimaryColors(Color[] colors, Transform trans)
    {
      if (null != ThumbObject && null != trans)
      {
        var renders = trans.GetComponentsInChildren<MeshRenderer>();
        if (renders != null)
        {
          for (int i = 0; i < renders.Length; i++)
          {
            // The bound check means renderers beyond the stored colour count keep their current
            // tint.
            if (colors.Length > i && (renders[i] != null) && (renders[i].material != null))
              renders[i].material.SetColor("_TintColor", colors[i]);
          }
        }
      }
    }

    /// <summary>
    /// Converts the icon's world position to the viewport and then to screen pixels through the
    /// UGuiSystem camera; z is zeroed so the cancel test measures a 2D distance.
    /// </summary>
    Vector3 GetCancelBtnScreenPoint()
    {
      GameObject cancelGo = GameObject.Find("CancelIcon");
      Camera gameCamera = GameObject.Find("UGuiSystem").GetComponent<Camera>();
      if (cancelGo && gameCamera)
      {
        Vector3 screenPos = gameCamera.WorldToViewportPoint(cancelGo.transform.position);
        Vector3 uiPos = gameCamera.ViewportToScreenPoint(screenPos);
        uiPos.z = 0;
        return uiPos;
      }
      return Vector3.zero;
    }

    /// <summary>
    /// Looks for CancelIcon two parents above the given stick and hides its image only when the id
    /// matches the enabled instance's, or when no instance exists.
    /// </summary>
    public static void HideCancelBtn(Transform joyStick, int joyStickId)
    {
      Transform trans = joyStick.parent.parent.Find("CancelIcon");
      var trueStickId = null == Instance ? joyStickId : Instance.JoyStickID;
      if (trans && joyStickId == trueStickId)
      {
        Image image = trans.GetComponent<Image>();
        if (null != image)
        {
          image.enabled = false;
        }
      }
    }
  }
}
