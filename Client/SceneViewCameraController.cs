/*
 * Orbits a camera around this object's transform at distance m_dist, using the pitch and yaw
 * angles, and moves that transform with an on-screen joystick. Screen-drag events change the
 * angles, and OnScreenDrag recomputes the camera position from them. Joystick events move the
 * thumb graphic and turn its offset into a unit direction in m_Direction. While the joystick is
 * held, LateUpdate walks the transform along that direction every frame, then plays the run or
 * stand animation on the player model. Reset clears the joystick state, and it also clears
 * m_LastMousePosition, which doubles as the camera-drag flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using calrivio;

public class SceneViewCameraController : MonoBehaviour
{
    public Camera MyCamera;
    public Transform m_ScreenTouchLyr;
    public GameObject m_Player;
    public Transform m_JoyStickHolder;
    public Transform m_JoyStickThumb;

    public float m_dist = 12.8f;
    public float m_pitchAngle = 38f;
    public float m_yawAngle = -135; 
    public float m_YawSpeed = 180f;
    public float m_PitchSpeed =-100f;
    public float m_ScaleSpeed =1f;
    public float m_MoveingSpeed =5f;
    public float MaxRadius = 80f;
    public Vector3 m_offset = new Vector3(0, 1.3f, 0);
    private Vector3 m_LastMousePosition = Vector3.zero;
    private Vector2 m_Direction = Vector2.zero;
    private RectTransform containerRect;
    private Vector3 mOriginThumbPosition;
    private bool m_JoyStickDraging = false;
    private bool m_PlayerRuning = false;
    private EntityView m_EntityView;
    private Animator m_Animator;
	// Use this for initialization
	void Start ()
	{
        //文字设置
        NcDrawFpsRect mFps = this.GetComponent<NcDrawFpsRect>();
        mFps.startRect = new Rect(0,0,200,80);

        m_LastMousePosition = Input.mousePosition;
        MyCamera.transform.rotation = Quaternion.Euler(m_pitchAngle, m_Player.transform.rotation.eulerAngles.y,0);
        // The camera pose set here is provisional, because OnScreenDrag(null) below replaces both
        // its position and its rotation.
        MyCamera.transform.position = this.transform.rotation * new Vector3(0, 0, -m_dist) + (m_Player.transform.position + m_offset);
        containerRect = m_JoyStickHolder.GetComponent<RectTransform>();   
        mOriginThumbPosition = m_JoyStickThumb.position;
        m_Animator = m_Player.GetComponent<Animator>();
        // A null event skips the angle update and only places the camera from the current distance
        // and angles.
        OnScreenDrag(null);
    }

    public void OnScreenDrag(BaseEventData eventData)
    {
        //TestDrag :X + = 向右 Y+= 向前
        if (null == MyCamera)
        {
            return;
        }
        PointerEventData data = eventData as PointerEventData;
        // Vector3.zero in m_LastMousePosition means "no drag in progress". OnScreenBeginDrag sets
        // it, and OnScreenEndDrag and Reset clear it.
        if (m_LastMousePosition != Vector3.zero && data != null)
        {
            var delat = data.delta;
            // Drag is scaled by screen size. Dragging up 108 px on a 1080 px screen gives 0.1 *
            // -100 = -10 degrees of pitch.
            var pitch = delat.y / Screen.height * m_PitchSpeed;
            var yaw = -delat.x / Screen.width * m_YawSpeed;
            // Clamping to ±80 degrees keeps the horizontal distance cos(pitch) positive and keeps
            // the camera off the straight-overhead and straight-below positions.
            m_pitchAngle = Mathf.Clamp(m_pitchAngle + pitch, -80, 80);
            var touchPos = data.position;

            //当手指点击是屏幕上半部分的时候，我们就让摄像机的镜头沿着垂直线向右旋转。类似反向滑动镜头视角。
            //当手机点击的是屏幕下半部分的时候，我们就让摄像机的镜头沿着垂直线向左旋转。
            if (touchPos.y > Screen.height * 0.5f)
            {
                m_yawAngle += yaw;
            }
            else
            {
                //摄像机向着垂直轴向左旋转。
                m_yawAngle -= yaw;
            }
        }
       
        //修改摄像机朝向
        //最新摄像机朝向
        Vector3 pos = this.transform.position;
        pos += m_offset;
        Vector3 newPos = pos;
        // Spherical placement. With m_dist 12.8 and pitch 38, the horizontal distance is about
        // 10.09 and the height about 7.88. With yaw -135, x and z each shift by about -7.13.
        float dst = m_dist * Mathf.Cos(m_pitchAngle * Mathf.Deg2Rad);
        newPos.z += Mathf.Cos(m_yawAngle * Mathf.Deg2Rad) * dst;
        newPos.x += Mathf.Sin(m_yawAngle * Mathf.Deg2Rad) * dst;
        newPos.y += m_dist * Mathf.Sin(m_pitchAngle * Mathf.Deg2Rad);

        MyCamera.transform.position = newPos;
        // Looking at the offset point, not at the transform itself, keeps the camera aimed
        // m_offset above the ground point.
        MyCamera.transform.LookAt(pos);
    }

    public void OnScreenBeginDrag(BaseEventData eventData)
    {
        m_LastMousePosition = Input.mousePosition;
    }

    public void OnScreenEndDrag(BaseEventData eventData)
    {
        m_LastMousePosition = Vector3.zero;
    }

    public void OnJoyStickDrag(BaseEventData eventData)
    {
        PointerEventData data = eventData as PointerEventData;
        Vector3 newPosition;
        RectTransformUtility.ScreenPointToWorldPointInRectangle(containerRect, data.position, data.pressEventCamera, out newPosition);
        m_JoyStickThumb.position = newPosition;
        // The thumb first follows the pointer, then is pulled back within MaxRadius of its
        // parent's origin in local units.
        m_JoyStickThumb.localPosition = Vector3.ClampMagnitude(m_JoyStickThumb.localPosition, MaxRadius);
        CalcDirection(eventData);
    }

    public void OnJoyStickBeginDrag(BaseEventData eventData)
    {
        m_JoyStickDraging = true;
    }

    public void OnJoyStickEndDrag(BaseEventData eventData)
    {
        Reset();
    }

    /// <summary>
    /// 按下摇杆，静止拖拽
    /// </summary>
    public void OnJoyStickPointerDown(BaseEventData eventData)
    {
        PointerEventData data = eventData as PointerEventData;
        m_JoyStickDraging = true;
        Vector3 newPosition;
        // Uses the press point rather than the current position, so a tap alone moves the thumb
        // and sets a direction.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(containerRect, data.pressPosition, data.pressEventCamera, out newPosition);
        m_JoyStickThumb.position = newPosition;
        m_JoyStickThumb.localPosition = Vector3.ClampMagnitude(m_JoyStickThumb.localPosition, MaxRadius);
        CalcDirection(eventData);
    }

    /// <summary>
    /// 摇杆恢复原位
    /// </summary>
    public void OnJoyStickPointerUp(BaseEventData eventData)
    {
        Reset();
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    private void Reset()
    {
        m_JoyStickDraging = false;
        m_JoyStickThumb.position = mOriginThumbPosition;
        // Zeroing the direction stops UpdatePosition from moving the transform even if a
        // LateUpdate runs before the drag flag matters.
        m_Direction = Vector3.zero;
        // Clearing this also ends any camera drag, so OnScreenDrag stops changing the angles until
        // the next begin-drag.
        m_LastMousePosition = Vector3.zero;
        m_PlayerRuning = false;
    }

    /// <summary>
    /// 计算方向
    /// </summary>
    private void CalcDirection(BaseEventData eventData)
    {
        Vector3 newPosition = m_JoyStickThumb.localPosition;
        newPosition.z = 0;
        // Normalizing gives unit length, so speed does not depend on how far the thumb is pushed.
        // A thumb at (40,0) with radius 80 gives (0.5,0), which becomes (1,0). A thumb at the
        // origin stays zero.
        m_Direction.x = newPosition.x / MaxRadius;
        m_Direction.y = newPosition.y / MaxRadius;
        m_Direction.Normalize();
    }

    /// <summary>
    /// 通过键盘控制人物移动
    /// </summary>
    private void UpdateMove()
    {
        if (null == MyCamera)
        {
            return;
        }
        Vector3 dir = Vector3.zero;
        if (Input.GetKey(KeyCode.W))
        {
            dir.z += 1;
        }
        if (Input.GetKey(KeyCode.A))
        {
            dir.x -= 1;
        }
        if (Input.GetKey(KeyCode.S))
        {
            dir.z -= 1;
        }
        if (Input.GetKey(KeyCode.D))
        {
            dir.x += 1;
        }
        // Opposite keys cancel out. W with D gives (1,0,1), length about 1.41, and the move step
        // is scaled by that length.
        if (dir == Vector3.zero)
        {
            m_PlayerRuning = false;
            return;
        }
        m_PlayerRuning = true;
        UpdatePosByDir(dir);
    }

    private void UpdatePosByDir(Vector3 dir)
    { 
        //把方向转屏幕方向
        float yaw = 0;
        Vector3 euler = MyCamera.transform.eulerAngles;
        // Rotating by the camera's yaw alone makes "forward" mean the camera's facing projected
        // onto the ground plane.
        dir = Quaternion.Euler(yaw, euler.y, 0) *dir;

        // Unscaled time keeps movement speed independent of Time.timeScale.
        this.transform.position += dir * m_MoveingSpeed * Time.unscaledDeltaTime ;

        // The ray starts 10 units above the new position and is cast downward up to 100 units to
        // snap onto the ground. If nothing is hit, the unsnapped position stays.
        Ray ray = new Ray(this.transform.position + Vector3.up * 10, Vector3.down);

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 100))
        {
            this.transform.position = hit.point;
        }
        Vector3 targetPos;
        
        // The look target sits at the player's own height, so the player turns only around the
        // vertical axis.
        targetPos = new Vector3(m_Player.transform.position.x + dir.x, m_Player.transform.position.y, m_Player.transform.position.z + dir.z);
        m_Player.transform.LookAt(targetPos);
    }
    /// <summary>
    /// 通过虚拟摇杆控制人物移动
    /// </summary>
    private void UpdatePosition()
    {
        if (null == MyCamera)
        {
            return;
        }
        if (m_Direction == Vector2.zero)
        {
            return;
        }
        Vector3 dir = new Vector3(m_Direction.x, 0, m_Direction.y);

        UpdatePosByDir(dir);
        m_PlayerRuning = true;
    }

    /// <summary>
    /// 调整缩放比例
    /// </summary>
    private void UpdateScale()
    {
        // Scrolling forward shortens the distance and scrolling back lengthens it, in steps of
        // m_ScaleSpeed.
        if (Input.GetAxis("Mouse ScrollWheel") > 0f)
        {
            UpdateScaleByDist(m_dist-m_ScaleSpeed);
        }
        else if (Input.GetAxis("Mouse ScrollWheel") < 0f)
        {
            UpdateScaleByDist(m_dist+m_ScaleSpeed);
        }
    }



    /// <summary>
    /// 根据距离调整
    /// </summary>
    private void UpdateScaleByDist(float dist)
    {
        // Distances from 0 to 80 inclusive are accepted. A step that would leave that range is
        // ignored rather than clamped.
        if (dist < 0 || dist > 80)
        {
            return;
        }
        m_dist = dist;
        // Re-places the camera at the new distance, with no angle change.
        OnScreenDrag(null);
    }

    private void UpdatePlayerAnim(bool isRunging)
    {
        if (null == m_Animator)
        {
            return;
        }

        string clipName = "stand";
        if (isRunging)
        {
            clipName = "run";
        }
        // Runs every LateUpdate with the state name chosen from the running flag.
        m_Animator.Play(clipName);
    }



	// Update is called once per frame
	void Update ()
    {
    }

    void LateUpdate()
    {
        // Joystick movement is applied only while the drag flag is set. The animation update runs
        // every frame regardless.
        if (m_JoyStickDraging)
        {
            UpdatePosition();
        }       
        UpdatePlayerAnim(m_PlayerRuning);
    }
}
