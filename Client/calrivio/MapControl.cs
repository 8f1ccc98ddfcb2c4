/*
 * Draws a minimap. Each frame it finds the main player, scrolls the map background and icon
 * containers so the player stays at the map origin, turns and places the player icon, and redraws
 * a path line through UIPolygon. Scene positions (x and z) become map-image pixels through
 * SceneCoordinateToUI, using the bounds from SetMapBounds, which must be set before any conversion
 * gives useful values. Icons registered with AddEntityIcon are repositioned on a timer: plain
 * Graphics are moved directly, while MapIconSetImage batches are emptied by BeginIconSetUpdate,
 * filled with UpdatePosition and redrawn by EndIconSetUpdate. A click is mapped back to a world
 * position and passed to onClick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using calrivio;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace calrivio
{
    /// <summary>
    /// 小地图
    /// </summary>
	public class MapControl : IRecyclableComponent, IPointerClickHandler, IPointerEnterHandler, IPointerDownHandler, IPointerExitHandler
	{
        public class MapClickEvent : UnityEvent<Vector3> { }

		/// <summary>
		/// When true, the background and icon containers scroll under the player, clicks are offset
		/// by the player's map position, and icons outside the XMaxDistancePixel/YMaxDistancePixel
		/// box around the player icon are hidden.
		/// </summary>
		[SerializeField]
		private bool MapEnableMove = true;

		[SerializeField]
		private bool PlayerEnableMove = true;

		[SerializeField]
		private bool PlayerEnableRotate = true;

		/// <summary>
		/// Seconds between entity icon refreshes in UpdateEntityIconsPosition; icons stay where
		/// they were in between.
		/// </summary>
		[SerializeField]
		private float EntityMoveInterval = 0.2f;

		/// <summary>
		/// Half-width and half-height of the visible box around the player icon, in this
		/// transform's local units; with the defaults an icon 100 units to the side of the player
		/// icon is hidden, one 80 units away is shown.
		/// </summary>
		[SerializeField]
		private float XMaxDistancePixel = 90f;

		[SerializeField]
		private float YMaxDistancePixel = 68f;

		[SerializeField]
		private Transform PlayerIcon;

		[SerializeField]
		private Transform OtherIcoContainer;

		[SerializeField]
		private Transform OtherIconSetContainer;

		[SerializeField]
		private Transform PathDestinationIcon;

		[SerializeField]
		private UIPolygon PathPolygon;

		/// <summary>
		/// Spacing in map pixels between interpolated path points; also the distance at which the
		/// player counts as having passed a vertex in GetAllPathWithoutThrough.
		/// </summary>
		[SerializeField]
		private float PathPointInterval = 15f;

		/// <summary>
		/// Each path point becomes two vertices offset by this much on both axes; Start derives the
		/// polygon line width from it.
		/// </summary>
		[SerializeField]
		private float PathPointSize = 3.5f;

		/// <summary>
		/// Seconds between path rebuilds; with the default 0 the path is rebuilt on every frame
		/// that has a positive deltaTime.
		/// </summary>
		[SerializeField]
		private float PathUpdateInterval;

		/// <summary>
		/// World distance from the last path point under which the destination icon is hidden.
		/// </summary>
		[SerializeField]
		private float ArrivedThreshold = 3f;

		/// <summary>
		/// Scene extent on x and z from SetMapBounds, and its per-axis reciprocal so conversions
		/// multiply instead of divide.
		/// </summary>
		private Vector2 m_SceneSize = Vector2.zero;
		private Vector2 m_SceneInverseSize = Vector2.zero;
		/// <summary>
		/// Scene x/z of the map's left-bottom corner; the origin for every conversion to map
		/// pixels.
		/// </summary>
		private Vector2 m_SceneMapLeftBottomCorner = Vector2.zero;
		private Vector2 m_MapImageSize = Vector2.zero;
		/// <summary>
		/// Main player's transform, refreshed on each Update once the player exists; OnPointerClick
		/// and GetAllPathWithoutThrough depend on it.
		/// </summary>
		private Transform m_player;
		private float pathUpdateTimer;
		private float entityUpdateTimer;

		/// <summary>
		/// Per-entity icon record: the graphic, its size in pixels (sprite rect for icon sets,
		/// sizeDelta otherwise), whether it is drawn as a quad inside a MapIconSetImage, the scale
		/// written into that quad's z, and the flag set by VisibleEntityIcon.
		/// </summary>
		class EntityIconInfo
		{
			public Graphic image;
			public Vector2 iconSize;
			public bool imgIsIconSet;
			public float iconScale = 1.0f;
			public bool iconShow = true;
		}

		/// <summary>
		/// Icons keyed by entity id; adding an id again replaces its record.
		/// </summary>
		Dictionary<long, EntityIconInfo> EntityInfos = new Dictionary<long, EntityIconInfo>();
      

		/// <summary>
		/// Last point produced by CalcIntervalPoints; returned again when a segment is too short to
		/// emit any point.
		/// </summary>
		Vector3 lastPathPointPosition = Vector3.zero;
		/// <summary>
		/// Current path vertices in map pixels, two per interpolated point; destPosition is the
		/// world destination they were built for and currentIdx the next vertex the player must
		/// pass.
		/// </summary>
		List<Vector3> allPoints;
		Vector3 destPosition = Vector3.zero;
		int currentIdx = 0;

        private MapClickEvent m_OnClick = new MapClickEvent();
        /// <summary>
        /// Entity ids whose icons are kept at zero scale and skipped by the timed refresh.
        /// </summary>
        private List<long> m_hulueUid = new List<long>();

        public MapClickEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

		/// <summary>
		/// Drops all icon records when the component is recycled; m_hulueUid and m_MapIconSetImage
		/// are left as they are.
		/// </summary>
		protected override void OnRecycle()
		{
			base.OnRecycle();
			EntityInfos.Clear();
		}

        /// <summary>
        /// Icon-set images found under OtherIconSetContainer, gathered in OnEnable.
        /// </summary>
        List<MapIconSetImage> m_MapIconSetImage = new List<MapIconSetImage>();
        /// <summary>
        /// UV scale last given to SetUVSacle, used by MoveMapBackground to clamp the UV offset.
        /// </summary>
        Vector2 m_MapUVScale = Vector2.one;

        void OnEnable()
        {
            // 记录所有的 MapIconSetImage 组件
            m_MapIconSetImage.Clear();
            // With no container the list stays empty, so GetMapIconSetImageByIconPath returns null
            // and the Begin/End icon-set calls do nothing.
            if (null != OtherIconSetContainer)
            {
                var iconSetList = OtherIconSetContainer.GetComponentsInChildren<MapIconSetImage>();
                m_MapIconSetImage.AddRange(iconSetList);
            }
        }

        /// <summary>
        /// Matches iconPath's file name without folder or extension against each collected sprite
        /// name, e.g. "Icons/npc_a.png" matches sprite "npc_a"; returns null when nothing matches
        /// or nothing was collected.
        /// </summary>
        public Graphic GetMapIconSetImageByIconPath(string iconPath)
        {
            if (m_MapIconSetImage.Count == 0)
            {
                return null;
            }

            string spriteName = Path.GetFileNameWithoutExtension(iconPath);
            for (int i = 0; i < m_MapIconSetImage.Count; ++i)
            {
                if (null != m_MapIconSetImage[i] && spriteName == m_MapIconSetImage[i].spriteName)
                {
                    return m_MapIconSetImage[i];
                }
            }

            return null;
        }

		public void OnPointerEnter(PointerEventData eventData)
		{
		}

		public void OnPointerExit(PointerEventData eventData)
		{
		}

		public void OnPointerDown(PointerEventData eventData)
		{
		}

		/// <summary>
		/// 点击小地图后回调事件,向上传递的是父坐标
		/// </summary>
		/// <param name="eventData"></param>
		public void OnPointerClick(PointerEventData eventData)
		{
			// localPos is relative to this RectTransform's pivot. The pivot is mapped to the
			// scene's left-bottom corner, shifted by the player's map position when the map moves.
			// Example: map image 512 wide, scene 1000 wide from x = -500, localPos.x 128 gives rate
			// 0.25 and world x -250.
			Vector2 localPos = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform as RectTransform, eventData.position, eventData.pressEventCamera, out localPos);
			// Without a player the map is treated as unscrolled.
			if (MapEnableMove && null != m_player)
			{
				localPos += (Vector2)SceneCoordinateToUI(m_player.position);
			}

			//归一化到[0,1]
			float RateX = localPos.x / m_MapImageSize.x;
			float RateY = localPos.y / m_MapImageSize.y;

			//P0是世界地图坐标
			float P0x = m_SceneMapLeftBottomCorner.x + m_SceneSize.x * RateX;
			float P0y = m_SceneMapLeftBottomCorner.y + m_SceneSize.y * RateY;
			// A click yields only a ground position, so y is fixed at 0.
			Vector3 worldPos = new Vector3(P0x, 0, P0y);

            if (m_OnClick != null)
            { 
                m_OnClick.Invoke(worldPos);
            }
		}

        /// <summary>
        /// Converts the player position to map pixels the same way SceneCoordinateToUI does, then
        /// moves both icon containers by the negative of it so the player's spot lands on the map
        /// origin, and scrolls the background through the material's UV offsets.
        /// </summary>
        void MoveMapBackground(Vector3 playerPosition)
        {
			//MoveMapBackground
			Vector2 pos = new Vector2(playerPosition.x, playerPosition.z);

			//相对起点
			pos -= m_SceneMapLeftBottomCorner;

			//归一化
			pos.Scale(m_SceneInverseSize);

			//转换为地图UI空间坐标
			pos.Scale(m_MapImageSize);

			//主角在主城中心，所有的物体也移动
			OtherIcoContainer.localPosition = new Vector3(-pos.x, -pos.y, 0);
			OtherIconSetContainer.localPosition = new Vector3(-pos.x, -pos.y, 0);

            // The offset is the player's fraction of the map minus half the UV scale, clamped to
            // [-scale/2, 1 - scale/2]; with UV scale 0.5 a fraction of 0.4 gives 0.15, while a
            // fraction of 1.2 gives 0.95 and is clamped to 0.75.
            var image = GetComponent<Image>();
            var mat = image.material;
            float uvScaleX = m_MapUVScale.x / 2f;
            float uvScaleY = m_MapUVScale.y / 2f;
            float uvOffsetX = (pos.x / m_MapImageSize.x);
            //加12.5补偿一下偏差
            float uvOffsetY = (pos.y + 12.5f) / m_MapImageSize.y;

            float uvMaxX = 1f - uvScaleX;
            float uvMaxY = 1f - uvScaleY;
            float uvMinX = -uvScaleX;
            float uvMinY = -uvScaleY;

            float uvLerpX = Mathf.Clamp(uvOffsetX - uvScaleX, uvMinX, uvMaxX);
            float uvLerpY = Mathf.Clamp(uvOffsetY - uvScaleY, uvMinY, uvMaxY);

            mat.SetFloat("_UVOffsetX", uvLerpX);
            mat.SetFloat("_UVOffsetY", uvLerpY);
        }

        /// <summary>
        /// Stores the image size in pixels and the scene rectangle; the corners must differ on both
        /// axes or the inverse size becomes infinite. Example: corners (-500,-500) and (500,500)
        /// give size 1000 and inverse 0.001.
        /// </summary>
        public void SetMapBounds(Vector2 mapImageSize, Vector2 posLeftBottom, Vector2 posRightTop)
        {
            m_MapImageSize = mapImageSize;
            m_SceneMapLeftBottomCorner = posLeftBottom;
            m_SceneSize = posRightTop - posLeftBottom;
            m_SceneInverseSize.x = 1f / m_SceneSize.x;
            m_SceneInverseSize.y = 1f / m_SceneSize.y;
        }
		/// <summary>
		/// Keeps the scale for MoveMapBackground's clamp and writes it to the map material.
		/// </summary>
		public void SetUVSacle(float scaleX,float scaleY)
		{
            m_MapUVScale = new Vector2(scaleX, scaleY);
			var image = GetComponent<Image>();
			var mat = image.material;
			mat.SetFloat("_UVScaleX", scaleX);
			mat.SetFloat("_UVScaleY", scaleY);
		}

        /// <summary>
        /// Registers an icon and places plain icons at once; the id is looked up as a full entity
        /// first, then as a tiny entity, and nothing is registered if neither exists or image is
        /// null.
        /// </summary>
        public void AddEntityIcon(long entityID, Graphic image, float iconScale = 1f)
        {
            if (null == image)
            {
                return;
            }

            Vector3 pos = Vector3.zero;
            var entity = EntityManager.Me.GetEntity(entityID);
            if (null == entity)
            {
                var tinyEntity = EntityManager.Me.GetTinyEntity(entityID);
                if (tinyEntity == null)
                {
                    return;
                }
                pos = tinyEntity.CurrentPosition;
            }
            else
            {
                pos = entity.transform.position;
            }

            EntityIconInfo iconInfo = new EntityIconInfo
            {
                image = image,
                iconShow = true,
                iconScale = iconScale
            };

            // Icon sets take their size from the sprite and get no position here; they are drawn
            // at the next timed refresh.
            if (image is MapIconSetImage)
            {
                iconInfo.imgIsIconSet = true;
                iconInfo.iconSize = (image as MapIconSetImage).iconSize;
            }

            EntityInfos[entityID] = iconInfo;

            // icon set 无需处理下列几点，下列几点在 OnPopulateMesh() 中处理
            if (false == iconInfo.imgIsIconSet)
            {
                RectTransform imageRectTransform = image.rectTransform;
                iconInfo.iconSize = imageRectTransform.sizeDelta;
                // Placed at the entity's map pixel minus half its size, e.g. a 20x20 icon at map
                // pixel (100, 60) goes to (90, 50).
                imageRectTransform.localPosition = SceneCoordinateToUI(pos) + new Vector3(-0.5f * iconInfo.iconSize.x, -0.5f * iconInfo.iconSize.y, 0f);
                // Ids in the hulue list are shrunk to zero so they stay hidden.
                if (m_hulueUid.Contains(entityID))
                {
                    imageRectTransform.localScale = Vector3.zero;
                }
                else
                {
                    imageRectTransform.localScale = Vector3.one;
                }
            }
        }

        public void RemoveEntityIcon(long entityID)
        {
            // When the last icon goes, every icon set is emptied and redrawn, because
            // UpdateEntityIconsPosition returns early on an empty table and would leave the old
            // quads on screen.
            if (EntityInfos.Remove(entityID) && (0 == EntityInfos.Count))
            {
                BeginIconSetUpdate();
                EndIconSetUpdate();
            }
        }

        public void RemoveAllEntityIcons()
        {
            // Clears all records and, for the same reason as RemoveEntityIcon, empties every icon
            // set's drawn quads; an already empty table is left alone.
            if (0 != EntityInfos.Count)
            {
                EntityInfos.Clear();
                BeginIconSetUpdate();
                EndIconSetUpdate();
            }
        }

        /// <summary>
        /// Unknown ids are ignored. Plain icons change scale now and stay hidden if the id is in
        /// the hulue list; icon sets pick up the flag at the next timed refresh.
        /// </summary>
        public void VisibleEntityIcon(long entityID, bool visible)
        {
            EntityIconInfo iconInfo;
            EntityInfos.TryGetValue(entityID, out iconInfo);
            if (null != iconInfo)
            {
                iconInfo.iconShow = visible;

                // icon set 无需处理下列几点，下列几点在 OnPopulateMesh() 中处理
                if (false == iconInfo.imgIsIconSet)
                {
                    iconInfo.image.transform.localScale = (visible && !m_hulueUid.Contains(entityID)) ? Vector3.one : Vector3.zero;
                }
            }
        }

        /// <summary>
        /// Entries are not deduplicated, so an id added twice needs two removals before the refresh
        /// shows its icon again.
        /// </summary>
        public void AddHuLueEntityIcon(long entityID)
        {
            m_hulueUid.Add(entityID);
        }

        public void RemoveHuLueEntityIcon(long entityID)
        {
            m_hulueUid.Remove(entityID);
        }

        // 某帧开始更新所有 icon set image
        void BeginIconSetUpdate()
        {
            // Empties each icon set's position list; must be followed by EndIconSetUpdate so the
            // emptied or refilled lists are redrawn.
            for (int i = 0; i < m_MapIconSetImage.Count; ++i)
            {
                if (null != m_MapIconSetImage[i])
                {
                    m_MapIconSetImage[i].BeginUpdatePosition();
                }
            }
        }

        // 某帧结束更新所有 icon set image
        void EndIconSetUpdate()
        {
            // 只在更新位置结束后统一刷新，因为收集位置与显示位置是分开的，刷新网格时每个 icon set image 读自己的位置即可
            for (int i = 0; i < m_MapIconSetImage.Count; ++i)
            {
                if (null != m_MapIconSetImage[i])
                {
                    m_MapIconSetImage[i].EndUpdatePosition();
                }
            }
        }

        /// <summary>
        /// 将创建的entity的icon设置成地图上实体的位置
        /// </summary>
        void UpdateEntityIconsPosition()
        {
            if (0 == EntityInfos.Count)
            {
                return;
            }

            // Accumulates deltaTime and runs once per EntityMoveInterval; at 60 fps and 0.2
            // seconds that is about every 12th frame, and the timer restarts at 0 so leftover time
            // is dropped.
            entityUpdateTimer += Time.deltaTime;
            if (entityUpdateTimer < EntityMoveInterval)
            {
                return;
            }

            entityUpdateTimer = 0f;

            BeginIconSetUpdate();

            // 计算玩家当前坐标
            Vector3 playerIconLocalPosition = Vector3.zero;
            // The player icon's position in this transform's space is the centre of the visible
            // box; without a PlayerIcon the origin is used.
            if (null != PlayerIcon)
            {
                playerIconLocalPosition = transform.InverseTransformPoint(PlayerIcon.position);
            }

            foreach (var kv in EntityInfos)
            {
                long entityID = kv.Key;
                var info = kv.Value;

                // Null images and hulue ids are left untouched: plain icons keep their current
                // scale, icon sets get no quad this round.
                if ((null == info.image) || m_hulueUid.Contains(entityID))
                {
                    continue;
                }

                var entity = EntityManager.Me.GetEntity(entityID);
                Vector3 pos = Vector3.zero;
                if (null == entity)
                {
                    var tinyEntity = EntityManager.Me.GetTinyEntity(entityID);
                    if (tinyEntity == null)
                    {
                        continue;
                    }

                    pos = tinyEntity.CurrentPosition;
                }
                else
                {
                    pos = entity.transform.position;
                }

                bool isOnMapRange = true;
                // pos2 is in the icon's parent space; the range test converts it to this
                // transform's space through the icon set itself or the plain icon's parent, which
                // differ from this transform once the containers are scrolled.
                Vector3 pos2 = SceneCoordinateToUI(pos);

                // 为保证侦里区域无关的 icon 也更新，需要每帧算出其是否可见再更新
                if (MapEnableMove)
                {
                    // icon 现在的坐标
                    Vector3 iconLocalPosition = pos2;

                    // 转换成世界坐标，再进一步转换成本 transform 局部坐标
                    if (info.imgIsIconSet)
                    {
                        iconLocalPosition = transform.InverseTransformPoint(info.image.transform.TransformPoint(pos2));
                    }
                    else if (null != info.image.transform.parent)
                    {
                        iconLocalPosition = transform.InverseTransformPoint(info.image.transform.parent.TransformPoint(pos2));
                    }

                    // 与玩家 icon 的距离大于门槛值视为不显示
                    float xDist = Mathf.Abs(iconLocalPosition.x - playerIconLocalPosition.x);
                    float yDist = Mathf.Abs(iconLocalPosition.y - playerIconLocalPosition.y);
                    if ((xDist > XMaxDistancePixel) ||
                        (yDist > YMaxDistancePixel))
                    {
                        isOnMapRange = false;
                    }
                }

                // Icon sets get one quad carrying the scale in z; hidden or out-of-range entries
                // are simply not added.
                if (info.imgIsIconSet)
                {
                    MapIconSetImage iconSetImg = info.image as MapIconSetImage;
                    if (isOnMapRange && info.iconShow)
                    {
                        iconSetImg.UpdatePosition(new Vector3(pos2.x, pos2.y, info.iconScale));
                    }
                }
                else
                {
                    RectTransform imageRectTransform = info.image.rectTransform;
                    if (isOnMapRange && info.iconShow)
                    {
                        // RectTransform 是从左下角开始的
                        pos2 += new Vector3(-0.5f * info.iconSize.x, -0.5f * info.iconSize.y, 0f);
                        imageRectTransform.localPosition = pos2;
                        imageRectTransform.localScale = Vector3.one;
                    }
                    else
                    {
                        imageRectTransform.localScale = Vector3.zero;
                    }
                }
            }

            EndIconSetUpdate();
        }

		/// <summary>
		/// Maps world yaw to a rotation about the UI z axis, negated so the icon turns the same way
		/// as the player seen from above.
		/// </summary>
		void UpdateMapPlayerIconRotation(Quaternion rotate)
		{
			PlayerIcon.localEulerAngles = new Vector3(0, 0, -rotate.eulerAngles.y);
		}

        /// <summary>
        /// Drops world y, shifts x/z by the left-bottom corner and scales by map pixels over scene
        /// size. Example: corner (-500,-500), scene 1000x1000, image 512x512: world (0, y, 250)
        /// gives (256, 384, 0).
        /// </summary>
        public Vector3 SceneCoordinateToUI(Vector3 scenePos)
        {
            Vector3 resultPos = Vector3.zero;
			//规格化到0-1
            Vector2 pos = new Vector2(scenePos.x, scenePos.z);
            Vector2 pos2 = pos - m_SceneMapLeftBottomCorner;
            pos2.Scale(m_SceneInverseSize);
            pos2.Scale(m_MapImageSize);
			resultPos = new Vector3(pos2.x,pos2.y,0);
			return resultPos;
        }



		//计算两点间 插值的点
		Vector3 CalcIntervalPoints(Vector3 origin, Vector3 des, List<Vector3> pointList)
		{
			// Emits ceil(distance / PathPointInterval) points from origin toward des, des
			// excluded: 40 pixels at interval 15 gives 2.67, so i = 0, 1, 2 at t = 0, 0.375, 0.75.
			// Each point adds two vertices offset by -PathPointSize and +PathPointSize on x and y.
			float distance = Vector3.Distance(origin, des);
			float intervalCount = distance / PathPointInterval;

			for (int i = 0; i < intervalCount; i++)
			{
				Vector3 p = Vector3.Lerp(origin, des, i / intervalCount);
				Vector3 a = new Vector3(p.x - PathPointSize, p.y - PathPointSize, p.z);
				Vector3 b = new Vector3(p.x + PathPointSize, p.y + PathPointSize, p.z);
				pointList.Add(a);
				pointList.Add(b);
				lastPathPointPosition = p;
			}

			return lastPathPointPosition;
		}

        List<Vector3> GetAllPathPointInterpolation(Vector3 playerPos, Vector3[] pathPointList)
		{
			// Overwrites the caller's array with map-pixel positions; the array must hold at least
			// one point. The first segment starts at the first path corner, later ones at the last
			// emitted point instead of the corner.
			List<Vector3> pathIdxs = new List<Vector3>();
			if (pathPointList == null)
			{
				return pathIdxs;
			}

			playerPos = SceneCoordinateToUI(playerPos);
			for (int i = 0; i < pathPointList.Length; i++)
			{
				pathPointList[i] = SceneCoordinateToUI(pathPointList[i]);
			}

			Vector3 lastCalc = CalcIntervalPoints(playerPos, pathPointList[0], pathIdxs);
			for (int i = 0; i < pathPointList.Length - 1; i++)
			{
				if (i == 0)
				{
					lastCalc = CalcIntervalPoints(pathPointList[i], pathPointList[i + 1], pathIdxs);
				}
				else
				{
					lastCalc = CalcIntervalPoints(lastCalc, pathPointList[i + 1], pathIdxs);
				}
			}

			return pathIdxs;
		}

		//获得需要显示的点
		//每次在update之前需要重新获取一下(遍历要展示点,靠近玩家小于阈值则移动idx)
		//获得显示剩余的部分(路过了一个点 那么立刻丢掉)
        List<Vector3> GetAllPathWithoutThrough(ref int idx, Vector3 playerPos, List<Vector3> allPath)
		{
			// Returns null, which makes UpdatePath clear the polygon, when the list is empty or
			// idx has run past the end, resetting idx to 0 in that case.
			if (allPath == null)
			{
				return null;
			}

			if (allPath.Count == 0)
			{
				return null;
			}

			if (idx >= allPath.Count)
			{
				idx = 0;
				return null;
			}
            
            playerPos = SceneCoordinateToUI(playerPos);

			if (null == m_player)
			{
				return null;
			}

			// Passing a vertex collapses vertices 0..idx onto vertex idx+1, so the passed part
			// draws with zero length while the count stays the same; idx advances by at most one
			// per call.
			if(Vector3.Distance(playerPos, allPath[idx]) < PathPointInterval)
			{
				if (idx + 1 < allPath.Count)
				{
					for (int i = 0; i <= idx; i++)
					{
						allPath[i] = allPath[idx + 1];
					}
				}
				idx++;
			}

			return allPath;
		}

        void SetEndPointInActive()
		{
			if (PathDestinationIcon != null)
			{
				PathDestinationIcon.gameObject.SetActive(false);
			}
		}

        /// <summary>
		/// 每几秒更新一次path
		/// </summary>
		/// <param name="player"></param>
        void UpdatePath(GameObject player)
		{
			// The path comes from the player's mover; in Hero follow mode the hero long path from
			// HeroLongPathEndIndex onward is appended after it.
			var entityView = player.GetComponent<EntityViewComponent>();
			if (null == entityView)
			{
				return;
			}
			if (null == entityView.CachedEntityMover)
            {
                return;
            }
            Vector3[] paths = entityView.CachedEntityMover.PathPointList;

            if (entityView.CachedEntityMover.m_followMode == EntityFollowMode.Hero && EntityView.HeroLongPath != null)
            {
            	List<Vector3> pathsList = new List<Vector3>();
            	if (paths != null)
            	{
            		pathsList.AddRange(paths);
            	}
            	for (int i = EntityView.HeroLongPathEndIndex; i < EntityView.HeroLongPath.Length; i++)
            	{
            		pathsList.Add(EntityView.HeroLongPath[i]);
            	}

            	paths = pathsList.ToArray();
            }

			if (null == paths)
			{
				PathPolygon.Clear();
				this.SetEndPointInActive();
				return;
			}

			if (paths.Length == 0)
			{
				PathPolygon.Clear();
				this.SetEndPointInActive();
				return;
			}

			//如果离终点很近了 停止移动
			if (Vector3.Distance(player.transform.position, paths[paths.Length - 1]) < this.ArrivedThreshold)
			{
				this.SetEndPointInActive();
			}

			//点之间插值 总数量超过19 的话,会造成渲染三角形超限制(http://forum.unity3d.com/threads/how-do-enable-32-bit-mesh-indices.190087/)
			if (this.destPosition != paths[paths.Length - 1])
			{
				this.destPosition = paths[paths.Length - 1];
				this.allPoints = GetAllPathPointInterpolation(player.transform.position, paths);
				this.currentIdx = 0;
			}
			else
			{
				this.allPoints = GetAllPathWithoutThrough(ref this.currentIdx, player.transform.position, this.allPoints);
			}

            if (allPoints == null)
            {
                PathPolygon.Clear();
                return;
            }

            // Vertices follow allPoints, alternating the two offset vertices of each point;
            // colours are white and UVs zero.
            Vector2[] tempVertexList = new Vector2[allPoints.Count];
            Color32[] tempColorList = new Color32[allPoints.Count]; 
            Vector2[] tempUvList = new Vector2[allPoints.Count]; 

            for (int i = 0; i < allPoints.Count; i++)
            {
                Vector3 a = allPoints[i];
                tempVertexList[i] = new Vector2(a.x, a.y);
                tempColorList[i] = Color.white;
                tempUvList[i] = Vector2.zero;
            }

            PathPolygon.vertexList = tempVertexList;
            PathPolygon.colorList = tempColorList;
            PathPolygon.uvList = tempUvList;
            PathPolygon.Flush();
		}

		void Start()
		{
			if (null != PathPolygon)
			{
				// A point's two vertices lie 2 * PathPointSize * sqrt(2) apart diagonally, so the
				// line width matches that span; with 3.5 it is about 9.9.
				PathPolygon.lineWidth = this.PathPointSize * Mathf.Sqrt(2f) * 2f;
			}
		}

		/// <summary>
		/// Player first, so containers are scrolled and PlayerIcon placed before icons are
		/// range-tested against it.
		/// </summary>
		void Update()
		{
			//显示玩家
			UpdateForMainPlayer();

            //更新所有图标位置
			UpdateEntityIconsPosition();
		}

        void UpdateForMainPlayer()
        {
			// Nothing is updated until the player entity exists; m_player keeps its last value
			// meanwhile.
			GameObject player = EntityManager.Me.GetEntity(EntityManager.Me.GetPlayerId());
			if (null == player)
			{
				return;
			}

			m_player = player.transform;

            Transform selfTF = player.transform;
			if (MapEnableMove)
			{
				MoveMapBackground(selfTF.position);
			}

			if (PlayerEnableRotate)
			{
				PlayerIcon.localEulerAngles = new Vector3(0, 0, -selfTF.eulerAngles.y);
			}

			if (PlayerEnableMove)
			{
				PlayerIcon.localPosition = SceneCoordinateToUI(player.transform.position);
			}


			// Path timing runs only while the polygon is active in the hierarchy.
			if (PathPolygon != null && PathPolygon.gameObject.activeInHierarchy)
			{
				//每几秒 更新一次Path
				this.pathUpdateTimer += Time.deltaTime;
				if (this.pathUpdateTimer > PathUpdateInterval)
				{
					this.pathUpdateTimer = 0f;
					this.UpdatePath(player);
				}
			}
        }
	}
}
