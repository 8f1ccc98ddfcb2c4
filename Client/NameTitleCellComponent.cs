/*
 * Places and styles a world-space name plate (name, family, achievement, camp, head title and HP
 * bar) above a game entity. InitNameTitle reads a Lua table, picks a style row from
 * csvNameStyleConfig, registers the cell in _LIST under its entity id, sets WorldOffset and then
 * runs the Refresh methods. Each LateUpdate then moves the plate to the entity's current anchor
 * through checkWorldPoint and rescales it by camera distance. Sprites go through SetFastSprite,
 * which checks the shared window's asset cache, then its Objects array, and only then an
 * asynchronous loader, caching what it finds on the window. Recycle, manual recycle and destroy
 * take the cell out of _LIST only while the entry still points to this cell, and hiding moves the
 * plate far away instead of deactivating it.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Sprites;
using UnityEngine.Events;
using calrivio;
using System;
using LuaInterface;
using UIExtension;

public class NameTitleCellComponent : UIWindowBehaviour
{
    [SerializeField]
    private SpriteRenderer m_AchieveSprite;
    [SerializeField]
    private Text m_AchieveText;
    [SerializeField]
    private SpriteRenderer m_HpHandleSprite;
    [SerializeField]
    private SpriteRenderer m_HpBgSprite;
    [SerializeField]
    private SpriteRenderer m_CampSprite;
    [SerializeField]
    private Text m_FamilyText;
    [SerializeField]
    private Text m_NameText;
    [SerializeField]
    private RectTransform m_HeadTitleParentNode;
    [SerializeField]
    private RectTransform m_EffectParentNode;
    [SerializeField]
    private SpriteRenderer m_HeadTitleRenderer;

    [SerializeField]
    private SpriteRenderer m_HeadTitleLightRenderer;

    /// <summary>
    /// Style row chosen in InitNameTitle; while it is null, RefreshStyle does nothing and ShowHP
    /// skips its per-type rules.
    /// </summary>
    private csvNameStyleConfig m_NameStyleConfig;
    /// <summary>
    /// Window that owns the shared sprite cache and Objects list; SetFastSprite skips both lookups
    /// while this is null.
    /// </summary>
    private UIWindowBehaviour m_NameTitleWindow;
    /// <summary>
    /// When set, this transform is used as the anchor instead of looking the entity up by EntityId.
    /// </summary>
    public Transform WorldTransform;
    /// <summary>
    /// Offset from the anchor, rotated by the anchor's rotation in UpdatePosition.
    /// </summary>
    public Vector3 WorldOffset;

    private long EntityId;
    /// <summary>
    /// -1 means no HP value has been applied yet: RefreshHP then never skips, and color alpha falls
    /// back to 1.
    /// </summary>
    private float m_HpAmount = -1;
    public bool AutoScale = true;
    /// <summary>
    /// Anchor position and rotation from the last successful checkWorldPoint; a failed lookup
    /// leaves them unchanged, so the plate stays put.
    /// </summary>
    private Vector3 m_lastWorldPos = Vector3.zero;
    private Quaternion m_lastWorldRotate = Quaternion.identity;
    /// <summary>
    /// Last scale applied by AutoScaleName; UpdatePosition also reads it to lower the offset on
    /// small scales.
    /// </summary>
    private float m_lastScale = 1.0f;

    /// <summary>
    /// Entity lookups reused between frames; cleared on disable and recycle so a reused cell cannot
    /// follow an old entity.
    /// </summary>
    private EntityViewComponent m_cachedEntityView;
    private TinyEntityObject m_cachedTinyEntityObject;

    [NoToLua]
    public static List<NameTitleCellComponent> _ACTIVED = new List<NameTitleCellComponent>(160);
    /// <summary>
    /// Entity id to the cell that most recently initialized for it; a later InitNameTitle for the
    /// same id replaces the entry.
    /// </summary>
    public static Dictionary<long, NameTitleCellComponent> _LIST = new Dictionary<long, NameTitleCellComponent>(200);

    private bool m_ignoreAutoHide = false;
    /// <summary>
    /// Shared by all cells; ShowHP reads it only when called, so changing it does not update plates
    /// already shown.
    /// </summary>
    public static bool IsZoneHideName = false;
    public bool ignoreAutoHide
    {
        get { return m_ignoreAutoHide; }
    }

    /// <summary>
    /// Resolves the anchor in this order: explicit WorldTransform, the cached full view, the cached
    /// tiny entity, a fresh view lookup, and finally a fresh tiny-entity lookup. Tiny entities have
    /// only a position, so rotation is reported as identity. On false, pos and rotate are left
    /// untouched.
    /// </summary>
    bool checkWorldPoint(ref Vector3 pos, ref Quaternion rotate)
    {
        if (null != WorldTransform)
        {
            pos = WorldTransform.position;
            rotate = WorldTransform.rotation;
            return true;
        }
        // Zero means the cell was never initialized or has been recycled, so there is nothing to
        // follow.
        if (EntityId == 0)
        {
            return false;
        }
        if (null != m_cachedEntityView && m_cachedEntityView.EntityId == EntityId)
        {
            if (null != m_cachedEntityView.gameObject)
            {
                // A view in LiteMode does not give the position; the tiny entity's CurrentPosition
                // is used instead.
                if (!m_cachedEntityView.LiteMode)
                {
                    pos = m_cachedEntityView.transform.position;
                    rotate = m_cachedEntityView.transform.rotation;
                    return true;
                }
                if (m_cachedTinyEntityObject == null)
                {
                    m_cachedTinyEntityObject = EntityManager.Me.GetTinyEntity(this.EntityId);
                    if (m_cachedTinyEntityObject == null)
                    {
                        return false;
                    }
                }
                if (m_cachedTinyEntityObject != null)
                {
                    pos = m_cachedTinyEntityObject.CurrentPosition;
                    rotate = Quaternion.identity;
                }
                return true;
            }
        }
        // The cached tiny entity is used only until its view is created; after that the code falls
        // through and looks up the view again.
        if (null != m_cachedTinyEntityObject && m_cachedTinyEntityObject.EntityID == EntityId && !m_cachedTinyEntityObject.entityViewCreated)
        {
            pos = m_cachedTinyEntityObject.CurrentPosition;
            rotate = Quaternion.identity;
            return true;
        }
        // Reached whenever the caches do not match, so this lookup repeats every frame until the
        // entity appears.
        m_cachedEntityView = EntityManager.Me.GetEntityViewComponent(EntityId) as EntityViewComponent;
        if (null != m_cachedEntityView && !m_cachedEntityView.LiteMode)
        {
            pos = m_cachedEntityView.transform.position;
            rotate = m_cachedEntityView.transform.rotation;
            return true;
        }
        m_cachedTinyEntityObject = EntityManager.Me.GetTinyEntity(this.EntityId);
        if (m_cachedTinyEntityObject != null)
        {
            pos = m_cachedTinyEntityObject.CurrentPosition;
            rotate = Quaternion.identity;
            return true;
        }
        return false;
    }

    /// <summary>
    /// UpdatePosition runs before AutoScaleName, so the height correction uses the scale from the
    /// previous frame.
    /// </summary>
    void LateUpdate()
    {
        if (gameObject == null)
        {
            return;
        }
        UpdatePosition();
        if (AutoScale)
        {
            AutoScaleName();
        }
    }

    void AutoScaleName()
    {
        Camera camera = CameraController.mainCamera;
        if (null == camera)
        {
            return;
        }
        // Scale grows with distance so the plate keeps about the same screen size: at 10 units the
        // scale is 1, at 25 it is 2.5, at distance 0 it is 0.
        float dis = Vector3.Distance(camera.transform.position, transform.position);
        float scaleFactor = 0.0f;
        if (dis > 0)
        {
            scaleFactor = dis / 10.0f;
        }
        // Exact float comparison; the transform is written only when the scale actually changes.
        if (m_lastScale == scaleFactor)
        {
            return;
        }
        transform.localScale = new Vector3(scaleFactor, scaleFactor, scaleFactor);
        m_lastScale = scaleFactor;
    }

    void UpdatePosition()
    {
        if (!checkWorldPoint(ref this.m_lastWorldPos, ref this.m_lastWorldRotate))
        {
            return;
        }

        Vector3 offset = this.WorldOffset;
        // Lowers y by 0.8 × (1 − clamped scale). Scale 0.5 gives y − 0.4; scale 1 or more leaves y
        // unchanged; scale 0.2 clamps to 0.4 and gives y − 0.48.
        offset.y = this.WorldOffset.y - 0.8f + 0.8f * Mathf.Clamp(this.m_lastScale, 0.4f, 1);

        // Rotating the offset makes x and z offsets follow the entity's facing; tiny entities use
        // identity, so the offset stays in world axes.
        transform.position = this.m_lastWorldPos + this.m_lastWorldRotate * offset;
    }

    protected override void OnEnable()
    {
        _ACTIVED.Add(this);
        base.OnEnable();
    }

    protected override void OnDisable()
    {
        // Paired with OnEnable so _ACTIVED holds each enabled cell once.
        _ACTIVED.Remove(this);
        base.OnDisable();
        // Forces checkWorldPoint to look the entity up again after the cell is re-enabled.
        m_cachedEntityView = null;
        m_cachedTinyEntityObject = null;
    }

    protected override void OnRecycle()
    {
        // Must run before EntityId is reset, because RemoveFromList looks the entry up by
        // EntityId.
        RemoveFromList();
        base.OnRecycle();
        EntityId = 0;
        m_cachedEntityView = null;
        m_cachedTinyEntityObject = null;
    }

    public override void ManualRecycle()
    {
        RemoveFromList();
        base.ManualRecycle();
        EntityId = 0;
        m_cachedEntityView = null;
        m_cachedTinyEntityObject = null;
    }

    protected override void OnDestroy()
    {
        // Same ordering as OnRecycle: the _LIST entry is keyed by the id that is about to be
        // cleared.
        RemoveFromList();
        base.OnDestroy();
        EntityId = 0;
    }

    private void RemoveFromList()
    {
        NameTitleCellComponent cell;
        // Removes only this cell's own entry, since another cell may have taken over the same
        // entity id in _LIST.
        if (_LIST.TryGetValue(this.EntityId, out cell) && cell == this)
        {
            _LIST.Remove(this.EntityId);
        }
    }

    /// <summary>
    /// Resolution order: same-named sprite already shown, the window cache by path, the window
    /// Objects by name, then the asynchronous loader. The name is the file name without extension,
    /// so "a/b/icon.png" is compared as "icon".
    /// </summary>
    public void SetFastSprite(SpriteRenderer spriteRenderer, string path, Action setCallback = null)
    {
        using (new calrivioProfilerScope("SetFastSprite"))
        {
            string spriteName = Path.GetFileNameWithoutExtension(path);
            // The early return happens only when a callback is given; without one, an already
            // matching sprite is looked up and assigned again.
            if (spriteRenderer.sprite != null && spriteRenderer.sprite.name == spriteName && setCallback != null)
            {
                setCallback();
                return;
            }
            if (null != m_NameTitleWindow)
            {
                //缓存查找
                Sprite sprite = m_NameTitleWindow.GetCachedAsset(path) as Sprite;
                // A cache hit returns here, so the Objects scan and the loader below are skipped.
                if (null != sprite)
                {
                    spriteRenderer.sprite = sprite;
                    if (setCallback != null)
                    {
                        setCallback();
                    }
                    return;
                }
                //列表查找
                if (m_NameTitleWindow.Objects != null)
                {
                    for (int i = 0; i < m_NameTitleWindow.Objects.Length; ++i)
                    {
                        // Matches by sprite name alone, not by full path, and the first match
                        // wins; caching it under path makes the next call a cache hit.
                        Sprite inSprite = m_NameTitleWindow.Objects[i].Control as Sprite;
                        if (null != inSprite && inSprite.name == spriteName)
                        {
                            spriteRenderer.sprite = inSprite;
                            if (setCallback != null)
                            {
                                setCallback();
                            }
                            m_NameTitleWindow.AddCachedAsset(path, inSprite);
                            return;
                        }
                    }
                }
            }
            // Fallback load; the completion callback caches whatever sprite the renderer ends up
            // with and then runs setCallback, possibly in a later frame.
            Unity_Extension.CalrivioSetSpriteRender(spriteRenderer, path
                , (GameObject obj) =>
                {
                    if (null != m_NameTitleWindow)
                    {
                        m_NameTitleWindow.AddCachedAsset(path, spriteRenderer.sprite);
                    }
                    if (setCallback != null)
                    {
                        setCallback();
                    }
                }
                , gameObject);
        }
    }

    //初始化
    public void InitNameTitle(int NameType, LuaTable logicData, UIWindowBehaviour nameTitleWindow)
    {
        // Without data nothing is changed, not even the window or style.
        if (null == logicData)
        {
            Debug.LogError("NameTitleCellComponent.InitNameTitle logicData is nil , NameType := " + NameType);
            return;
        }
        // Window and style are stored before the later early returns, so they stay set even if the
        // id check below fails.
        m_NameTitleWindow = nameTitleWindow;
        m_NameStyleConfig = csvNameStyleConfig.Find(NameType);
        if (m_NameStyleConfig == null)
        {
            Debug.LogError("NameTitleCellComponent.InitNameTitle Find NameStyleConfig falied , NameType := " + NameType);
            return;
        }
        bool isFollowEntityHeight = true;

        //加载数据
        EntityId = logicData.CheckLong("uid"); //EntityID
        //offset
        Vector3 offset = new Vector3();
        // If the table has a "height" key, the explicit offset is used and xOffset and zOffset
        // must also be numbers; otherwise the height is taken from the entity.
        if (logicData.LuaType("height") != LuaTypes.LUA_TNIL)
        {
            isFollowEntityHeight = false;
            offset.x = (float)logicData.CheckNumber("xOffset");
            offset.y = (float)logicData.CheckNumber("height");
            offset.z = (float)logicData.CheckNumber("zOffset");
        }

        int redNameType = (int)logicData.CheckNumber("redNameType");
        int redHpType = (int)logicData.CheckNumber("redHpType");

        //name
        string name = logicData.CheckString("Name");
        // The name is shown when NameState is true: it is negated here and negated again inside
        // RefreshTitle.
        bool hideName = logicData.CheckBoolean("NameState");

        //family
        string familyName = logicData.CheckString("FamilyName");

        //achieve
        string achieveSpritePath = logicData.CheckString("AchieveImage");
        string achieveName = logicData.CheckString("AchieveName");

        //camp

        string campSpritePath = logicData.CheckString("CampPath");

        //hp
        int curHp = 0;
        int maxHp = 0;
        bool hpState = logicData.CheckBoolean("HpState");
        // CurHp and MaxHp are read only when HpState is true; otherwise both stay 0.
        if (hpState)
        {
            curHp = (int)logicData.CheckNumber("CurHp");
            maxHp = (int)logicData.CheckNumber("MaxHp");
        }

        m_ignoreAutoHide = logicData.CheckBoolean("ignoreAutoHide");

        // Returns before registering, so the cell is not in _LIST, although the fields read above
        // are already set.
        if (EntityId == 0)
        {
            Debug.LogError("NameTitleCellComponent.InitNameTitle Find EntityId := 0 , NameType := " + NameType);
            return;
        }
        // Overwrites any earlier cell for this id; that cell's RemoveFromList then leaves this
        // entry alone.
        _LIST[EntityId] = this;

        // A pooled cell may arrive inactive; activating it and enabling the component lets
        // LateUpdate run again.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
            SimpleShowOrHideName(true);
        }
        m_cachedEntityView = EntityManager.Me.GetEntityViewComponent(EntityId) as EntityViewComponent;
        float nameHeight = 0;
        // Height comes from the view's NameHeight or defaults to 2.4, and 0.3 is added below; with
        // no view the offset y is 2.7.
        if (isFollowEntityHeight)
        {
            if (null != m_cachedEntityView)
            {
                nameHeight = m_cachedEntityView.Property.NameHeight;
            }
            else
            {
                nameHeight = 2.4f;
            }
        }

        if (!isFollowEntityHeight)
        {
            WorldOffset = offset;
        }
        else
        {
            WorldOffset = new Vector3(0, nameHeight + 0.3f, 0);
        }

        // Style is applied before content, so text colors and HP bar sprites are ready before the
        // elements are shown or hidden.
        RefreshStyle(redNameType, redHpType);
        RefreshTitle(name, !hideName);
        RefreshFamilyName(familyName);
        RefreshAchieve(achieveSpritePath, achieveName);
        RefreshCamp(campSpritePath);

        if (!hpState)
        {
            ShowHP(false);
        }
        else
        {
            ShowHP(true);
            RefreshHP(curHp, maxHp);
        }
    }

    public void RefreshStyle(int redNameType, int redHpType)
    {
        if (m_NameStyleConfig == null)
        {
            return;
        }
        NameTitleType nameType = (NameTitleType)m_NameStyleConfig.NameType;
        RefreshNameTitleStyle(m_NameStyleConfig, redNameType);
        // Family and achievement text styling applies only to these four types; other types keep
        // their prefab values.
        if (nameType == NameTitleType.NameType_MyHero ||
            nameType == NameTitleType.NameType_OtherHero ||
            nameType == NameTitleType.NameType_OtherCanAtkHero ||
            nameType == NameTitleType.NameType_Npc)
        {
            if (m_FamilyText)
            {
                m_FamilyText.color = m_NameStyleConfig.FamilyNameColor;
                m_FamilyText.fontSize = m_NameStyleConfig.FamilyFontSize;
                var shadow = m_FamilyText.GetComponent<Shadow>();
                if (null != shadow)
                {
                    shadow.effectColor = m_NameStyleConfig.FamilyNameEffectColor;
                }
            }
            if (m_AchieveText)
            {
                m_AchieveText.color = m_NameStyleConfig.AchieveTextColor;
                m_AchieveText.fontSize = m_NameStyleConfig.AchieveFontSize;
                var shadow = m_AchieveText.GetComponent<Shadow>();
                if (null != shadow)
                {
                    shadow.effectColor = m_NameStyleConfig.AchieveNameEffectColor;
                }
            }
        }
        RefreshHpBarStyle(m_NameStyleConfig, redHpType);
    }

    private void RefreshNameTitleStyle(csvNameStyleConfig nameTypeCfg, int redNameType)
    {
        if (!m_NameText)
        {
            return;
        }

        // 1 selects RedNameColor, 2 selects GreenNameColor, and any other value the normal
        // NameColor.
        if (redNameType == 1)
        {
            m_NameText.color = nameTypeCfg.RedNameColor;
        }
        else if (redNameType == 2)
        {
            //友好蓝色名字
            m_NameText.color = nameTypeCfg.GreenNameColor;
        }
        else
        {
            m_NameText.color = nameTypeCfg.NameColor;
        }
        m_NameText.fontSize = nameTypeCfg.NameFontSize;
        Shadow shadow = m_NameText.GetComponent<Shadow>();
        if (shadow)
        {
            shadow.effectColor = nameTypeCfg.NameEffectColor;
            // Diagonal shadow scaled by width: NameEffectWidth 2 gives (2, −2).
            shadow.effectDistance = new Vector2(1.0f, -1.0f) * nameTypeCfg.NameEffectWidth;
        }
    }

    private void RefreshHpBarStyle(csvNameStyleConfig nameTypeCfg, int redHpType)
    {
        // −1 means use the style row's default: DefaultRedHp true selects the red bar.
        if (redHpType == -1)
        {
            redHpType = nameTypeCfg.DefaultRedHp ? 1 : 0;
        }
        // Runs after the handle sprite is set; the check on this skips it if the cell was
        // destroyed before an asynchronous load finished.
        Action _updateColor = () =>
        {
            if (!this || !m_HpHandleSprite)
            {
                return;
            }
            // Red and green carry the handle sprite's outer UV x and z, and alpha carries the HP
            // fraction, so RefreshHP only has to change alpha.
            Vector4 uvRect = DataUtility.GetOuterUV(m_HpHandleSprite.sprite);
            Color color = new Color();
            color.r = uvRect.x;
            color.g = uvRect.z;
            color.b = 0f;
            // Before any RefreshHP, m_HpAmount is −1 and the bar gets full alpha.
            color.a = (m_HpAmount >= 0) ? m_HpAmount : 1f;
            m_HpHandleSprite.color = color;
        };
        //改变血量表现
        if (redHpType == 1)
        {
            if (m_HpBgSprite && !string.IsNullOrEmpty(nameTypeCfg.HpBgImgPathRed))
            {
                SetFastSprite(m_HpBgSprite, nameTypeCfg.HpBgImgPathRed);
            }

            if (m_HpHandleSprite && !string.IsNullOrEmpty(nameTypeCfg.HpImgPathRed))
            {
                SetFastSprite(m_HpHandleSprite, nameTypeCfg.HpImgPathRed, _updateColor);
            }
        }
        else
        {
            if (m_HpBgSprite && !string.IsNullOrEmpty(nameTypeCfg.HpBgImgPath))
            {
                SetFastSprite(m_HpBgSprite, nameTypeCfg.HpBgImgPath);
            }

            if (m_HpHandleSprite && !string.IsNullOrEmpty(nameTypeCfg.HpImgPath))
            {
                SetFastSprite(m_HpHandleSprite, nameTypeCfg.HpImgPath, _updateColor);
            }
        }
    }

    /// <summary>
    /// Applies another style row without replacing m_NameStyleConfig, so RefreshStyle and ShowHP
    /// still use the type from InitNameTitle.
    /// </summary>
    public void RefreshNameTitleAndHpBarStyle(int nameType, int redNameType, int redHpType)
    {
        var cfg = csvNameStyleConfig.Find(nameType);
        if (cfg == null)
        {
            return;
        }
        RefreshNameTitleStyle(cfg, redNameType);
        RefreshHpBarStyle(cfg, redHpType);
    }

    public void RefreshAchieve(string spritePath, string name)
    {
        // The sprite and the text are never shown together: with no sprite path the text shows if
        // a name is given, otherwise the sprite shows and the text is cleared.
        if (string.IsNullOrEmpty(spritePath))
        {
            if (m_AchieveSprite)
            {
                m_AchieveSprite.gameObject.SetActive(false);
            }
            if (null != m_AchieveText)
            {
                if (string.IsNullOrEmpty(name))
                {
                    m_AchieveText.gameObject.SetActive(false);
                    m_AchieveText.text = string.Empty;
                }
                else
                {
                    m_AchieveText.text = name;
                    m_AchieveText.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            if (m_AchieveSprite)
            {
                m_AchieveSprite.gameObject.SetActive(true);
                SetFastSprite(m_AchieveSprite, spritePath, () =>
                {
                    if (null != m_AchieveSprite && null != m_AchieveSprite.sprite)
                    {
                        var le = m_AchieveSprite.GetComponent<LayoutElement>();
                        if (le)
                        {
                            // After the sprite loads, the layout's minimum height is set to the
                            // sprite's pixel height so the row fits it.
                            le.minHeight = m_AchieveSprite.sprite.rect.height;
                        }
                    }
                });
            }
            if (m_AchieveText)
            {
                m_AchieveText.gameObject.SetActive(false);
                m_AchieveText.text = string.Empty;
            }
        }
    }

    public void RefreshFamilyName(string name)
    {
        if (null == m_FamilyText)
        {
            return;
        }
        if (string.IsNullOrEmpty(name))
        {
            m_FamilyText.gameObject.SetActive(false);
            m_FamilyText.text = string.Empty;
        }
        else
        {
            m_FamilyText.gameObject.SetActive(true);
            m_FamilyText.text = name;
        }
    }

    public void RefreshCamp(string spritePath)
    {
        if (null == m_CampSprite)
        {
            return;
        }
        if (string.IsNullOrEmpty(spritePath))
        {
            // Clears the sprite so an old camp icon cannot reappear when the object is turned on
            // again before a new sprite loads.
            m_CampSprite.sprite = null;
            m_CampSprite.gameObject.SetActive(false);
        }
        else
        {
            m_CampSprite.gameObject.SetActive(true);
            SetFastSprite(m_CampSprite, spritePath);
        }
    }

    public void RefreshHP(int curHp, int maxHp)
    {
        // curHp of 0 or less, or maxHp of 0, gives 0; 37 of 120 gives about 0.3083.
        float amount = 0f;
        if (curHp > 0)
        {
            if (maxHp != 0)
            {
                amount = (float)curHp / maxHp;
            }
        }
        //小数点后2位精度
        if (m_HpAmount >= 0 && Mathf.Floor(amount * 100 + 0.5f) == Mathf.Floor(m_HpAmount * 100 + 0.5f) && amount != 0)
        {
            return;
        }

        // With no handle sprite, m_HpAmount is not updated, so the next call compares against the
        // old value.
        if (null == m_HpHandleSprite)
        {
            return;
        }

        m_HpAmount = amount;
        Color color = m_HpHandleSprite.color;
        // Only alpha changes; the UV values in red and green set by the style callback are kept.
        color.a = (m_HpAmount >= 0) ? m_HpAmount : 1f;
        m_HpHandleSprite.color = color;
    }

    public void ShowHP(bool state)
    {
        // Only the background object is switched; with no background sprite this does nothing.
        if (m_HpBgSprite)
        {
            if (!state)
            {
                m_HpBgSprite.gameObject.SetActive(false);
            }
            else
            {
                //满足 特殊的条件 可能需要隐藏HpBar
                if (m_NameStyleConfig == null)
                {
                    m_HpBgSprite.gameObject.SetActive(state);
                }
                else
                {
                    NameTitleType nameType = (NameTitleType)m_NameStyleConfig.NameType;
                    bool _show = state;
                    // For other heroes the zone flag alone decides visibility. For summons the
                    // zone flag is overridden when the cached view shows the local player as
                    // master; with no cached view the zone flag decides.
                    if (nameType == NameTitleType.NameType_OtherHero ||
                        nameType == NameTitleType.NameType_OtherCanAtkHero)
                    {
                        _show = !IsZoneHideName;
                    }
                    else if (nameType == NameTitleType.NameType_Monster_Summon)
                    {
                        _show = !IsZoneHideName;
                        if (null != m_cachedEntityView
                            && m_cachedEntityView.EntityID == EntityId
                            && m_cachedEntityView.Property != null)
                        {
                            long masterId = m_cachedEntityView.Property.LogicMaster;
                            if (masterId != 0
                                && masterId == EntityManager.Me.GetPlayerId())
                            {
                                _show = true;
                            }
                        }
                    }
                    m_HpBgSprite.gameObject.SetActive(_show);
                }
            }
        }
    }

    public void RefreshTitle(string name, bool hideName)
    {
        if (m_NameText)
        {
            if (string.IsNullOrEmpty(name))
            {
                m_NameText.gameObject.SetActive(false);
                m_NameText.text = string.Empty;
            }
            else
            {
                m_NameText.gameObject.SetActive(!hideName);
                // A literal backslash-n in the text becomes a real line break.
                m_NameText.text = name.Replace("\\n", "\n");
            }
        }
    }

    public void RefreshHeadCell(string headTitlePath, Color headTitleColor)
    {
        if (null == m_HeadTitleRenderer)
        {
            return;
        }

        // An empty path hides the head title; SetActive is called only when the state actually
        // changes.
        if (string.IsNullOrEmpty(headTitlePath))
        {
            if (m_HeadTitleRenderer.gameObject.activeSelf)
            {
                m_HeadTitleRenderer.gameObject.SetActive(false);
            }
            return;
        }
        if (!m_HeadTitleRenderer.gameObject.activeSelf)
        {
            m_HeadTitleRenderer.gameObject.SetActive(true);
        }

        SetFastSprite(m_HeadTitleRenderer, headTitlePath);

        if (null == m_HeadTitleLightRenderer)
        {
            return;
        }
        // The glow is tinted at once, and its curve animation is then set to go from a fully
        // transparent version of that color to the full color.
        m_HeadTitleLightRenderer.color = headTitleColor;
        var curveAni = m_HeadTitleLightRenderer.GetComponent<calrivioCurveAnimation>();
        if (null == curveAni)
        {
            return;
        }
        Vector4 startColor = headTitleColor;
        startColor.w = 0.0f;
        curveAni.SetCurveItemValue(m_HeadTitleLightRenderer, calrivioCurveAnimation.CurveTargetType.SpriteRenderer_Color, startColor, headTitleColor);
    }

    public void SetWorldOffset(float x, float y, float z, bool useEntityHeight)
    {
        // With useEntityHeight, y is replaced by the view's Score property value; if no view is
        // found, the caller's y is kept.
        if (useEntityHeight)
        {
            if (null == m_cachedEntityView)
            {
                m_cachedEntityView = EntityManager.Me.GetEntityViewComponent(EntityId) as EntityViewComponent;
            }
            if (m_cachedEntityView)
            {
                y = m_cachedEntityView.GetValue<float>(EntityPropertyID.Score);
            }
        }
        WorldOffset = new Vector3(x, y, z);
    }

    [NoToLua]
    public void SimpleShowOrHideName(bool show)
    {
        // Does nothing when the component is already in the requested state.
        if (enabled == show)
        {
            return;
        }
        if (show)
        {
            enabled = true;
        }
        else
        {
            enabled = false;
            // Once disabled, LateUpdate stops moving the plate, so it is parked far off-screen;
            // after re-enabling, the next LateUpdate moves it back to the anchor.
            transform.localPosition = new Vector3(5e8f, 0, 0);
        }
    }
}
