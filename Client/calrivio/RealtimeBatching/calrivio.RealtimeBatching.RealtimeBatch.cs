/*
 * Merges the meshes of many scene objects that share one material and lightmap index into a single
 * dynamic Unity mesh, and keeps that mesh up to date as objects are added, deleted, hidden or
 * shown. Work runs in staged calls: GetVertexAttributes and GetVertexIndices load the mesh data
 * into pooled temporary lists, Add appends submeshes to them, CheckCombinedObjects and then
 * DeleteHideShow compact and rebuild them, and Apply uploads them to the mesh once a scheduled
 * time has passed. The temporary lists are guarded by m_TempDataLock and the submesh list by its
 * own monitor, always taken in that order when both are needed. ReleaseTempData returns the lists
 * to MemoryPool after a quiet period.
 */
namespace calrivio.RealtimeBatching
{
	using System.Collections.Generic;
	using System.Threading;
	using UnityEngine;
	using UnityEngine.Rendering;


	public class RealtimeBatch : MonoBehaviour
	{
		/// <summary>
		/// Key of this batch; Init fills in the material instance id and the lightmap index, and
		/// nothing else in this class reads it.
		/// </summary>
		public RealtimeBatchID ID = RealtimeBatchID.INVALID;

		/// <summary>
		/// Mesh created in Init with HideAndDontSave, so it is neither saved nor unloaded with the
		/// scene; OnDestroy destroys it.
		/// </summary>
		private Mesh m_CombinedMesh = null;

		private MeshRenderer m_Renderer = null;

		/// <summary>
		/// Outcome of Apply: nothing pending, changes pending but their scheduled time not yet
		/// reached, or uploaded to the mesh.
		/// </summary>
		public enum ApplyResult
		{
			Success,
			NotDirty,
			Delay
		}

		// Memory Data.
		private List<SubmeshInfo> m_CombinedObjectsList = new List<SubmeshInfo>();

		/// <summary>
		/// Channel flags, one per optional vertex attribute. Once set by Add, the matching
		/// temporary list is kept exactly as long as m_TempVertices; ClearVertexAttributes resets
		/// all of them.
		/// </summary>
		private bool m_HasNormals = false;

		private bool m_HasTangents = false;

		private bool m_HasColors = false;

		private bool m_HasUv1 = false;

		private bool m_HasUv2 = false;

		private bool m_HasUv3 = false;

		private bool m_HasUv4 = false;

		/// <summary>
		/// Upper bound on the vertex capacity that GetVertexAttributes allocates.
		/// </summary>
		public const int MAX_CAPACITY_PER_BATCH = 30000;

		/// <summary>
		/// Pooled working copies of the combined mesh data. They are null until GetVertexAttributes
		/// or GetVertexIndices loads them, and are freed again by ReleaseTempData,
		/// ClearVertexAttributes or OnDestroy.
		/// </summary>
		private List<Vector3> m_TempVertices = null;

		private List<Vector3> m_TempNormals = null;

		private List<Vector4> m_TempTangents = null;

		private List<Color> m_TempColors = null;

		private List<Vector2> m_TempUv1 = null;

		private List<Vector2> m_TempUv2 = null;

		private List<Vector4> m_TempUv3 = null;

		private List<Vector4> m_TempUv4 = null;

		private List<int> m_TempVertexIndices = null;

		/// <summary>
		/// Set together by Add and by deletions; hide or show alone sets only the index flag. Apply
		/// clears both.
		/// </summary>
		private bool m_VerticesDirty = false;

		private bool m_VertexIndicesDirty = false;

		/// <summary>
		/// Sums the vertex counts of all combined submeshes under the list monitor and also stores
		/// the total in _VertexCount.
		/// </summary>
		public int VertexCount
		{
			get
			{
				this._VertexCount = 0;
				Monitor.Enter(this.m_CombinedObjectsList);
				foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
				{
					this._VertexCount += submeshInfo.VertexCount;
				}
				Monitor.Exit(this.m_CombinedObjectsList);
				return this._VertexCount;
			}
		}

		public int VertexIndexCount
		{
			get
			{
				int num = 0;
				Monitor.Enter(this.m_CombinedObjectsList);
				foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
				{
					num += submeshInfo.VertexIndexCount;
				}
				Monitor.Exit(this.m_CombinedObjectsList);
				return num;
			}
		}

		/// <summary>
		/// Counts only indices of submeshes that currently have triangles in the mesh; hidden
		/// submeshes carry VertexIndexStart_Combined of -1 and are skipped.
		/// </summary>
		public int VertexIndexCount_Combined
		{
			get
			{
				int num = 0;
				Monitor.Enter(this.m_CombinedObjectsList);
				foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
				{
					if (submeshInfo.VertexIndexStart_Combined != -1)
					{
						num += submeshInfo.VertexIndexCount;
					}
				}
				Monitor.Exit(this.m_CombinedObjectsList);
				return num;
			}
		}

		/// <summary>
		/// Tests the object's layer bit against the manager's culling mask; for layer 8 the bit is
		/// 1 &lt;&lt; 8 = 256.
		/// </summary>
		public bool Visible
		{
			get
			{
				int layermask = 1 << base.gameObject.layer;
				return (layermask & TMonoSingleton<RealtimeBatchManager>.Me.CullingLayerMask) != 0;
			}
		}

		/// <summary>
		/// True when either the vertex data or the index data is waiting for Apply.
		/// </summary>
		public bool IsDirty
		{
			get
			{
				bool result = true;
				return this.m_VerticesDirty || this.m_VertexIndicesDirty == result;
			}
		}

		/// <summary>
		/// Must run before any other method that touches m_CombinedMesh or m_Renderer, since both
		/// are created here. The renderer starts enabled only if the layer set here passes the
		/// culling mask.
		/// </summary>
		public void Init(Material material, int lightmapIndex)
		{
			base.gameObject.layer = LayerMask.NameToLayer("SceneGround");
			this.ID.MaterialInstanceID = material.GetInstanceID();
			this.ID.LightmapIndex = lightmapIndex;
			this.m_Renderer = CoreUtility.AttachUniqueComponent<MeshRenderer>(base.gameObject);
			this.m_Renderer.sharedMaterials = new Material[]
			{
				material
			};
			this.m_Renderer.sharedMaterial = material;
			this.m_Renderer.lightmapIndex = lightmapIndex;
			this.m_Renderer.enabled = this.Visible;
			this.m_Renderer.shadowCastingMode = ShadowCastingMode.Off;
			this.m_CombinedMesh = new Mesh();
			this.m_CombinedMesh.name = "Realtime Batched Mesh";
			this.m_CombinedMesh.hideFlags = HideFlags.HideAndDontSave;
			this.m_CombinedMesh.MarkDynamic();
			MeshFilter meshFilter = CoreUtility.AttachUniqueComponent<MeshFilter>(base.gameObject);
			meshFilter.sharedMesh = this.m_CombinedMesh;
		}

		/// <summary>
		/// Destroys the mesh and releases every submesh together with its parent object record,
		/// then returns all pooled lists. Only the list monitor is taken here, not m_TempDataLock.
		/// </summary>
		private void OnDestroy()
		{
			if (this.m_CombinedMesh != null)
			{
				Object.DestroyImmediate(this.m_CombinedMesh);
				this.m_CombinedMesh = null;
			}
			try
			{
				Monitor.Enter(this.m_CombinedObjectsList);
				foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
				{
					submeshInfo.ParentGameObject.Release();
					submeshInfo.Release();
				}
				this.m_CombinedObjectsList.Clear();
			}
			finally
			{
				Monitor.Exit(this.m_CombinedObjectsList);
			}
			MemoryPool<Vector3>.Free(ref this.m_TempVertices);
			MemoryPool<Vector3>.Free(ref this.m_TempNormals);
			MemoryPool<Vector4>.Free(ref this.m_TempTangents);
			MemoryPool<Color>.Free(ref this.m_TempColors);
			MemoryPool<Vector2>.Free(ref this.m_TempUv1);
			MemoryPool<Vector2>.Free(ref this.m_TempUv2);
			MemoryPool<Vector4>.Free(ref this.m_TempUv3);
			MemoryPool<Vector4>.Free(ref this.m_TempUv4);
			MemoryPool<int>.Free(ref this.m_TempVertexIndices);
		}

		/// <summary>
		/// Time after which Apply may upload; float.MaxValue means nothing is scheduled. Add and
		/// deletions pull it to at most one second ahead, and hide or show sets it to -1 so the
		/// next Apply uploads.
		/// </summary>
		private float m_NextApplyTime = 3.40282347E+38f;

		/// <summary>
		/// Rough weight of pending work, in vertices: raised by added or shown visible submeshes,
		/// lowered by deleted ones, and reset to 0 by a successful Apply.
		/// </summary>
		public int PriorityToApply = 0;

		public int _VertexCount = 0;

		/// <summary>
		/// Returns NotDirty when nothing changed, Delay while Time.time has not passed
		/// m_NextApplyTime, and Success after uploading. The out values count uploaded attribute
		/// elements and indices; for 500 vertices with normals and one UV set,
		/// appliedVertexAttributes is 1500.
		/// </summary>
		public RealtimeBatch.ApplyResult Apply(out int appliedVertexAttributes, out int appliedVertexIndices)
		{
			appliedVertexAttributes = 0;
			appliedVertexIndices = 0;
			RealtimeBatch.ApplyResult result = RealtimeBatch.ApplyResult.NotDirty;
			if (this.IsDirty)
			{
				result = RealtimeBatch.ApplyResult.Delay;
				if (Time.time > this.m_NextApplyTime)
				{
					result = RealtimeBatch.ApplyResult.Success;
					// With an empty submesh list the mesh is left untouched, but the flags and
					// schedule below are still reset.
					if (this.m_CombinedObjectsList.Count != 0)
					{
						if (this.m_VerticesDirty)
						{
							// Clear also drops the triangles, which is why every path that dirties
							// vertices here dirties the indices too; SetTriangles below then
							// restores them against the new vertex count.
							this.m_CombinedMesh.Clear();
							this.m_CombinedMesh.SetVertices(this.m_TempVertices);
							appliedVertexAttributes += this.m_TempVertices.Count;
							if (this.m_HasNormals)
							{
								this.m_CombinedMesh.SetNormals(this.m_TempNormals);
								appliedVertexAttributes += this.m_TempNormals.Count;
							}
							if (this.m_HasTangents)
							{
								this.m_CombinedMesh.SetTangents(this.m_TempTangents);
								appliedVertexAttributes += this.m_TempTangents.Count;
							}
							if (this.m_HasColors)
							{
								this.m_CombinedMesh.SetColors(this.m_TempColors);
								appliedVertexAttributes += this.m_TempColors.Count;
							}
							if (this.m_HasUv1)
							{
								this.m_CombinedMesh.SetUVs(0, this.m_TempUv1);
								appliedVertexAttributes += this.m_TempUv1.Count;
							}
							if (this.m_HasUv2)
							{
								this.m_CombinedMesh.SetUVs(1, this.m_TempUv2);
								appliedVertexAttributes += this.m_TempUv2.Count;
							}
							if (this.m_HasUv3)
							{
								this.m_CombinedMesh.SetUVs(2, this.m_TempUv3);
								appliedVertexAttributes += this.m_TempUv3.Count;
							}
							if (this.m_HasUv4)
							{
								this.m_CombinedMesh.SetUVs(3, this.m_TempUv4);
								appliedVertexAttributes += this.m_TempUv4.Count;
							}
						}
						if (this.m_VertexIndicesDirty)
						{
							this.m_CombinedMesh.SetTriangles(this.m_TempVertexIndices, 0);
							appliedVertexIndices += this.m_TempVertexIndices.Count;
						}
						// The renderer ends up enabled only if some submesh has triangles in the
						// mesh and the layer passes the culling mask.
						bool enabled = this.m_Renderer.enabled;
						if (this.VertexIndexCount_Combined == 0)
						{
							enabled = false;
						}
						else
						{
							enabled = true;
						}
						if (!this.Visible)
						{
							enabled = false;
						}
						
						// After upload, each submesh whose parent still holds vertex data and
						// reports itself batched is moved from the isolated registry to the
						// batched registry. Its source vertex data is released and its own
						// renderer is switched off, so the object is drawn only through this
						// batch.
						foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
						{
							GameObjectInfo parentGameObject = submeshInfo.ParentGameObject;
							if (parentGameObject.Vertices != null && parentGameObject.IsBatched())
							{
								GameObjectInfo.s_IsolatedGameObjects.Remove(parentGameObject.InstanceID);
								GameObjectInfo.s_BatchedGameObjects.Add(parentGameObject.InstanceID, parentGameObject);
								parentGameObject.ReleaseVertexAttributes();
								if (parentGameObject._GameObject != null)
								{
									parentGameObject._GameObject.GetComponent<Renderer>().enabled = false;
									parentGameObject._GameObject = null;
								}
							}
						}
						this.m_Renderer.enabled = false;
						if (enabled)
						{
							this.m_Renderer.enabled = true;
						}
					}
					// Reset only when the upload actually ran; a Delay result keeps the flags and
					// the schedule.
					this.m_VerticesDirty = false;
					this.m_VertexIndicesDirty = false;
					this.PriorityToApply = 0;
					this.m_NextApplyTime = 3.40282347E+38f;
				}
			}
			return result;
		}

		/// <summary>
		/// Set five seconds past the manager's current time by Add and by deletions, so temporary
		/// lists survive bursts of changes.
		/// </summary>
		private float m_ReleaseTempDataTime = 3.40282347E+38f;

		/// <summary>
		/// Frees the working lists only when nothing awaits Apply and the five-second window has
		/// passed; the next change must call GetVertexAttributes and GetVertexIndices again before
		/// Add accepts anything.
		/// </summary>
		public void ReleaseTempData()
		{
			if (!this.IsDirty && Time.time > this.m_ReleaseTempDataTime)
			{
				MemoryPool<Vector3>.Free(ref this.m_TempVertices);
				MemoryPool<Vector3>.Free(ref this.m_TempNormals);
				MemoryPool<Vector4>.Free(ref this.m_TempTangents);
				MemoryPool<Color>.Free(ref this.m_TempColors);
				MemoryPool<Vector2>.Free(ref this.m_TempUv1);
				MemoryPool<Vector2>.Free(ref this.m_TempUv2);
				MemoryPool<Vector4>.Free(ref this.m_TempUv3);
				MemoryPool<Vector4>.Free(ref this.m_TempUv4);
				MemoryPool<int>.Free(ref this.m_TempVertexIndices);
			}
		}

		/// <summary>
		/// Guards the temporary lists and the channel flags. When both locks are needed it is taken
		/// before the submesh list monitor; Monitor is reentrant, so the nested calls below that
		/// take it again do not block.
		/// </summary>
		private object m_TempDataLock = new object();

		/// <summary>
		/// Reads the mesh's vertex data back into fresh pooled lists, only if they are not loaded
		/// yet. Capacity is VertexCount plus extraCapacity, capped: 1200 + 500 gives 1700, 29800 +
		/// 500 gives 30000. Returns the number of elements read across all channels, or 0 when the
		/// lists were already present.
		/// </summary>
		public int GetVertexAttributes(int extraCapacity = 0)
		{
			int num = 0;
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				if (this.m_TempVertices == null)
				{
					int vertexCount = this.VertexCount;
					int num2 = Mathf.Min(vertexCount + extraCapacity, MAX_CAPACITY_PER_BATCH);
					this.m_TempVertices = MemoryPool<Vector3>.Alloc(num2);
					// An empty batch skips reading positions, but any channel whose flag is set is
					// still allocated and read.
					if (vertexCount != 0)
					{
						this.m_CombinedMesh.GetVertices(this.m_TempVertices);
						num += this.m_TempVertices.Count;
					}
					if (this.m_HasNormals)
					{
						this.m_TempNormals = MemoryPool<Vector3>.Alloc(num2);
						this.m_CombinedMesh.GetNormals(this.m_TempNormals);
						num += this.m_TempNormals.Count;
					}
					if (this.m_HasTangents)
					{
						this.m_TempTangents = MemoryPool<Vector4>.Alloc(num2);
						this.m_CombinedMesh.GetTangents(this.m_TempTangents);
						num += this.m_TempTangents.Count;
					}
					if (this.m_HasColors)
					{
						this.m_TempColors = MemoryPool<Color>.Alloc(num2);
						this.m_CombinedMesh.GetColors(this.m_TempColors);
						num += this.m_TempColors.Count;
					}
					if (this.m_HasUv1)
					{
						this.m_TempUv1 = MemoryPool<Vector2>.Alloc(num2);
						this.m_CombinedMesh.GetUVs(0, this.m_TempUv1);
						num += this.m_TempUv1.Count;
					}
					if (this.m_HasUv2)
					{
						this.m_TempUv2 = MemoryPool<Vector2>.Alloc(num2);
						this.m_CombinedMesh.GetUVs(1, this.m_TempUv2);
						num += this.m_TempUv2.Count;
					}
					if (this.m_HasUv3)
					{
						this.m_TempUv3 = MemoryPool<Vector4>.Alloc(num2);
						this.m_CombinedMesh.GetUVs(2, this.m_TempUv3);
						num += this.m_TempUv3.Count;
					}
					if (this.m_HasUv4)
					{
						this.m_TempUv4 = MemoryPool<Vector4>.Alloc(num2);
						this.m_CombinedMesh.GetUVs(3, this.m_TempUv4);
						num += this.m_TempUv4.Count;
					}
				}
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
			return num;
		}

		/// <summary>
		/// Same lazy load for the triangle indices of submesh 0, capped at 90000 entries (three
		/// times MAX_CAPACITY_PER_BATCH). Returns the number of indices read, 0 if already loaded
		/// or empty.
		/// </summary>
		public int GetVertexIndices(int extraCapacity = 0)
		{
			int result = 0;
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				if (this.m_TempVertexIndices == null)
				{
					int vertexIndexCount = this.VertexIndexCount;
					int capacity = Mathf.Min(vertexIndexCount + extraCapacity, 90000);
					this.m_TempVertexIndices = MemoryPool<int>.Alloc(capacity);
					if (vertexIndexCount != 0)
					{
						this.m_CombinedMesh.GetTriangles(this.m_TempVertexIndices, 0);
						result = this.m_TempVertexIndices.Count;
					}
				}
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
			return result;
		}

		/// <summary>
		/// Frees every attribute list and clears all channel flags, so the next Add recreates only
		/// the channels its submeshes need. The index list is left alone.
		/// </summary>
		public void ClearVertexAttributes()
		{
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				MemoryPool<Vector3>.Free(ref this.m_TempVertices);
				MemoryPool<Vector3>.Free(ref this.m_TempNormals);
				MemoryPool<Vector4>.Free(ref this.m_TempTangents);
				MemoryPool<Color>.Free(ref this.m_TempColors);
				MemoryPool<Vector2>.Free(ref this.m_TempUv1);
				MemoryPool<Vector2>.Free(ref this.m_TempUv2);
				MemoryPool<Vector4>.Free(ref this.m_TempUv3);
				MemoryPool<Vector4>.Free(ref this.m_TempUv4);
				this.m_HasNormals = false;
				this.m_HasTangents = false;
				this.m_HasColors = false;
				this.m_HasUv1 = false;
				this.m_HasUv2 = false;
				this.m_HasUv3 = false;
				this.m_HasUv4 = false;
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
		}

		/// <summary>
		/// Leaves an empty but allocated index list, which DeleteHideShow and Add fill from
		/// scratch.
		/// </summary>
		public void ClearVertexIndices()
		{
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				if (this.m_TempVertexIndices == null)
				{
					this.m_TempVertexIndices = MemoryPool<int>.Alloc(this.VertexIndexCount);
				}
				this.m_TempVertexIndices.Clear();
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
		}

		private bool m_DeletingObjects = false;

		private bool m_HidingShowingObjects = false;

		/// <summary>
		/// First stage of an update, to be followed by DeleteHideShow, which reads the deleting and
		/// hiding flags set here. It syncs the renderer with visibility, drops submeshes marked for
		/// deletion and notes pending show or hide changes, returning true if anything changed.
		/// gottenVertexAttributes reports what GetVertexAttributes loaded for compaction.
		/// </summary>
		public bool CheckCombinedObjects(out int gottenVertexAttributes)
		{
			bool result = false;
			gottenVertexAttributes = 0;
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				bool visible = this.Visible;
				if (!visible)
				{
					this.m_Renderer.enabled = false;
				}
				else if (this.VertexIndexCount_Combined > 0)
				{
					this.m_Renderer.enabled = true;
				}
				try
				{
					Monitor.Enter(this.m_CombinedObjectsList);
					// Walks backwards so RemoveAt does not shift entries still to be visited.
					for (int i = this.m_CombinedObjectsList.Count - 1; i >= 0; i--)
					{
						SubmeshInfo submeshInfo = this.m_CombinedObjectsList[i];
						if (submeshInfo.NeedToDelete)
						{
							this.m_DeletingObjects = true;
							this.PriorityToApply -= submeshInfo.VertexCount;
							submeshInfo.Release();
							this.m_CombinedObjectsList.RemoveAt(i);
						}
						else if (visible)
						{
							// Show and hide requests are only noticed while the batch's layer is
							// visible; otherwise they wait for a later call.
							if (submeshInfo.NeedToShow)
							{
								this.m_HidingShowingObjects = true;
								this.PriorityToApply += submeshInfo.VertexCount;
							}
							else if (submeshInfo.NeedToHide)
							{
								this.m_HidingShowingObjects = true;
							}
						}
					}
					result = (this.m_DeletingObjects || this.m_HidingShowingObjects);
					// With no submeshes left, all working data is reset instead of compacted. The
					// finally blocks still release both monitors on this early return.
					if (this.m_CombinedObjectsList.Count == 0)
					{
						this.ClearVertexAttributes();
						this.ClearVertexIndices();
						return result;
					}
				}
				finally
				{
					Monitor.Exit(this.m_CombinedObjectsList);
				}
				// Compaction in DeleteHideShow moves vertex data, so the attribute lists must be
				// loaded first.
				if (this.m_DeletingObjects)
				{
					gottenVertexAttributes = this.GetVertexAttributes(0);
				}
				// The index list is emptied here because DeleteHideShow rebuilds it completely,
				// appending every visible submesh.
				if (this.m_DeletingObjects || this.m_HidingShowingObjects)
				{
					this.ClearVertexIndices();
				}
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
			return result;
		}

		/// <summary>
		/// Second stage: when deletions happened it packs the surviving vertex ranges together, and
		/// after any change it rebuilds the triangle list, then marks the data dirty and schedules
		/// Apply. The flags set by CheckCombinedObjects are cleared at the end.
		/// </summary>
		public void DeleteHideShow()
		{
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				int num = 0;
				try
				{
					Monitor.Enter(this.m_CombinedObjectsList);
					// num is the next free slot in the packed vertex lists. Example: A at 0 with
					// 100 vertices, a deleted submesh at 100 to 249, C at 250 with 80 vertices. A
					// keeps start 0 and num becomes 100; C's range 250 to 329 is copied to 100 to
					// 179, its start becomes 100 and num 180.
					foreach (SubmeshInfo submeshInfo in this.m_CombinedObjectsList)
					{
						if (this.m_DeletingObjects)
						{
							int vertexStart_Combined = submeshInfo.VertexStart_Combined;
							int num2 = submeshInfo.VertexStart_Combined + submeshInfo.VertexCount;
							// Copying forward is correct because each destination is at or before
							// its source, which holds as long as the list order matches ascending
							// VertexStart_Combined, as Add creates it.
							if (num != vertexStart_Combined)
							{
								if (this.m_TempVertices != null && this.m_TempVertices.Count != 0)
								{
									int j = vertexStart_Combined;
									int num3 = num;
									while (j < num2)
									{
										this.m_TempVertices[num3++] = this.m_TempVertices[j++];
									}
								}
								if (this.m_TempNormals != null && this.m_TempNormals.Count != 0)
								{
									int k = vertexStart_Combined;
									int num4 = num;
									while (k < num2)
									{
										this.m_TempNormals[num4++] = this.m_TempNormals[k++];
									}
								}
								if (this.m_TempTangents != null && this.m_TempTangents.Count != 0)
								{
									int l = vertexStart_Combined;
									int num5 = num;
									while (l < num2)
									{
										this.m_TempTangents[num5++] = this.m_TempTangents[l++];
									}
								}
								if (this.m_TempColors != null && this.m_TempColors.Count != 0)
								{
									int m = vertexStart_Combined;
									int num6 = num;
									while (m < num2)
									{
										this.m_TempColors[num6++] = this.m_TempColors[m++];
									}
								}
								if (this.m_TempUv1 != null && this.m_TempUv1.Count != 0)
								{
									int n = vertexStart_Combined;
									int num7 = num;
									while (n < num2)
									{
										this.m_TempUv1[num7++] = this.m_TempUv1[n++];
									}
								}
								if (this.m_TempUv2 != null && this.m_TempUv2.Count != 0)
								{
									int num8 = vertexStart_Combined;
									int num9 = num;
									while (num8 < num2)
									{
										this.m_TempUv2[num9++] = this.m_TempUv2[num8++];
									}
								}
								if (this.m_TempUv3 != null && this.m_TempUv3.Count != 0)
								{
									int num10 = vertexStart_Combined;
									int num11 = num;
									while (num10 < num2)
									{
										this.m_TempUv3[num11++] = this.m_TempUv3[num10++];
									}
								}
								if (this.m_TempUv4 != null && this.m_TempUv4.Count != 0)
								{
									int num12 = vertexStart_Combined;
									int num13 = num;
									while (num12 < num2)
									{
										this.m_TempUv4[num13++] = this.m_TempUv4[num12++];
									}
								}
							}
							submeshInfo.VertexStart_Combined = num;
							num += submeshInfo.VertexCount;
						}
						// Every surviving submesh is re-appended to the emptied index list, offset
						// by its possibly new vertex start. A hidden parent gets -1 so
						// VertexIndexStart_Combined and VertexIndexCount_Combined skip it.
						if (this.m_DeletingObjects || this.m_HidingShowingObjects)
						{
							if (!submeshInfo.ParentGameObject.Visible)
							{
								submeshInfo.VertexIndexStart_Combined = -1;
							}
							else
							{
								submeshInfo.VertexIndexStart_Combined = this.m_TempVertexIndices.Count;
								foreach (int num14 in submeshInfo.SortedVertexIndices)
								{
									this.m_TempVertexIndices.Add(num14 + submeshInfo.VertexStart_Combined);
								}
							}
						}
					}
				}
				finally
				{
					Monitor.Exit(this.m_CombinedObjectsList);
				}
				// Drops the tail left behind by compaction; in the example above everything from
				// index 180 on.
				if (this.m_DeletingObjects)
				{
					if (this.m_TempVertices != null && this.m_TempVertices.Count > num)
					{
						this.m_TempVertices.RemoveRange(num, this.m_TempVertices.Count - num);
					}
					if (this.m_TempNormals != null && this.m_TempNormals.Count > num)
					{
						this.m_TempNormals.RemoveRange(num, this.m_TempNormals.Count - num);
					}
					if (this.m_TempTangents != null && this.m_TempTangents.Count > num)
					{
						this.m_TempTangents.RemoveRange(num, this.m_TempTangents.Count - num);
					}
					if (this.m_TempColors != null && this.m_TempColors.Count > num)
					{
						this.m_TempColors.RemoveRange(num, this.m_TempColors.Count - num);
					}
					if (this.m_TempUv1 != null && this.m_TempUv1.Count > num)
					{
						this.m_TempUv1.RemoveRange(num, this.m_TempUv1.Count - num);
					}
					if (this.m_TempUv2 != null && this.m_TempUv2.Count > num)
					{
						this.m_TempUv2.RemoveRange(num, this.m_TempUv2.Count - num);
					}
					if (this.m_TempUv3 != null && this.m_TempUv3.Count > num)
					{
						this.m_TempUv3.RemoveRange(num, this.m_TempUv3.Count - num);
					}
					if (this.m_TempUv4 != null && this.m_TempUv4.Count > num)
					{
						this.m_TempUv4.RemoveRange(num, this.m_TempUv4.Count - num);
					}
				}
				if (this.m_DeletingObjects)
				{
					this.m_VerticesDirty = true;
					this.m_VertexIndicesDirty = true;
				}
				if (this.m_HidingShowingObjects)
				{
					this.m_VertexIndicesDirty = true;
				}
				// Deletions are uploaded within about a second and keep the working lists for five
				// more seconds; hide or show with -1 makes the next Apply upload at once.
				if (this.m_DeletingObjects)
				{
					this.m_NextApplyTime = Mathf.Min(TMonoSingleton<RealtimeBatchManager>.Me.CurrentTime + 1f, this.m_NextApplyTime);
					this.m_ReleaseTempDataTime = TMonoSingleton<RealtimeBatchManager>.Me.CurrentTime + 5f;
				}
				if (this.m_HidingShowingObjects)
				{
					this.m_NextApplyTime = -1f;
				}
				this.m_DeletingObjects = false;
				this.m_HidingShowingObjects = false;
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
		}

		/// <summary>
		/// Appends one submesh's transformed vertex data, and its indices when the parent is
		/// visible, to the working lists. It returns false without changes when the parent has no
		/// vertices or when the needed lists have not been loaded by GetVertexAttributes and
		/// GetVertexIndices. On success it marks everything dirty, schedules Apply and records the
		/// submesh as batched.
		/// </summary>
		public bool Add(SubmeshInfo submesh)
		{
			GameObjectInfo parentGameObject = submesh.ParentGameObject;
			if (parentGameObject.Vertices == null || parentGameObject.Vertices.Count == 0)
			{
				return false;
			}
			try
			{
				Monitor.Enter(this.m_TempDataLock);
				if (this.m_TempVertices == null)
				{
					return false;
				}
				if (parentGameObject.Visible && this.m_TempVertexIndices == null)
				{
					return false;
				}
				// A channel seen for the first time is allocated and back-filled with defaults for
				// the vertices already present, keeping every channel as long as m_TempVertices.
				// For example, 400 existing vertices without normals get 400 zero normals before
				// the new ones.
				if (parentGameObject.Normals.Count != 0 && !this.m_HasNormals)
				{
					this.m_HasNormals = true;
					this.m_TempNormals = MemoryPool<Vector3>.Alloc(this.m_TempVertices.Capacity);
					for (int i = 0; i < this.m_TempVertices.Count; i++)
					{
						this.m_TempNormals.Add(Vector3.zero);
					}
				}
				if (parentGameObject.Tangents.Count != 0 && !this.m_HasTangents)
				{
					this.m_HasTangents = true;
					this.m_TempTangents = MemoryPool<Vector4>.Alloc(this.m_TempVertices.Capacity);
					for (int j = 0; j < this.m_TempVertices.Count; j++)
					{
						this.m_TempTangents.Add(Vector4.zero);
					}
				}
				if (parentGameObject.Colors.Count != 0 && !this.m_HasColors)
				{
					this.m_HasColors = true;
					this.m_TempColors = MemoryPool<Color>.Alloc(this.m_TempVertices.Capacity);
					for (int k = 0; k < this.m_TempVertices.Count; k++)
					{
						this.m_TempColors.Add(Color.black);
					}
				}
				if (parentGameObject.Uv1.Count != 0 && !this.m_HasUv1)
				{
					this.m_HasUv1 = true;
					this.m_TempUv1 = MemoryPool<Vector2>.Alloc(this.m_TempVertices.Capacity);
					for (int l = 0; l < this.m_TempVertices.Count; l++)
					{
						this.m_TempUv1.Add(Vector2.zero);
					}
				}
				if (parentGameObject.Uv2.Count != 0 && !this.m_HasUv2)
				{
					this.m_HasUv2 = true;
					this.m_TempUv2 = MemoryPool<Vector2>.Alloc(this.m_TempVertices.Capacity);
					for (int m = 0; m < this.m_TempVertices.Count; m++)
					{
						this.m_TempUv2.Add(Vector2.zero);
					}
				}
				if (parentGameObject.Uv3.Count != 0 && !this.m_HasUv3)
				{
					this.m_HasUv3 = true;
					this.m_TempUv3 = MemoryPool<Vector4>.Alloc(this.m_TempVertices.Capacity);
					for (int n = 0; n < this.m_TempVertices.Count; n++)
					{
						this.m_TempUv3.Add(Vector4.zero);
					}
				}
				if (parentGameObject.Uv4.Count != 0 && !this.m_HasUv4)
				{
					this.m_HasUv4 = true;
					this.m_TempUv4 = MemoryPool<Vector4>.Alloc(this.m_TempVertices.Capacity);
					for (int num = 0; num < this.m_TempVertices.Count; num++)
					{
						this.m_TempUv4.Add(Vector4.zero);
					}
				}
				// The submesh's vertices start where the combined list currently ends, and only
				// the vertices it references are copied, transformed to world space.
				submesh.VertexStart_Combined = this.m_TempVertices.Count;
				Matrix4x4 localToWorldMatrix = submesh.ParentGameObject.LocalToWorldMatrix;
				Quaternion rotation = localToWorldMatrix.rotation;
				Vector3 lossyScale = localToWorldMatrix.lossyScale;
				foreach (int index in submesh.ReferencedVertices)
				{
					Vector3 item = localToWorldMatrix.MultiplyPoint3x4(parentGameObject.Vertices[index]);
					this.m_TempVertices.Add(item);
				}
				if (parentGameObject.Normals.Count != 0)
				{
					// Without rotation or scale, normals are copied unchanged. With unit scale, the
					// rotation keeps their length. Any other transform needs a renormalise.
					if (rotation == Quaternion.identity && lossyScale == Vector3.one)
					{
						foreach (int index2 in submesh.ReferencedVertices)
						{
							this.m_TempNormals.Add(parentGameObject.Normals[index2]);
						}
					}
					else if (lossyScale == Vector3.one)
					{
						foreach (int index3 in submesh.ReferencedVertices)
						{
							Vector3 item2 = localToWorldMatrix.MultiplyVector(parentGameObject.Normals[index3]);
							this.m_TempNormals.Add(item2);
						}
					}
					else
					{
						Matrix4x4 normalMatrix = localToWorldMatrix.inverse.transpose;
						foreach (int index4 in submesh.ReferencedVertices)
						{
							Vector3 vector = normalMatrix.MultiplyVector(parentGameObject.Normals[index4]);
							vector.Normalize();
							this.m_TempNormals.Add(vector);
						}
					}
				}
				if (parentGameObject.Tangents.Count != 0)
				{
					// With identity rotation tangents are copied as they are. Otherwise the xyz
					// part is rotated and w, the bitangent sign in Unity's tangent convention, is
					// kept, and is renormalised when the scale is not one.
					if (rotation == Quaternion.identity)
					{
						foreach (int index5 in submesh.ReferencedVertices)
						{
							this.m_TempTangents.Add(parentGameObject.Tangents[index5]);
						}
					}
					else if (lossyScale == Vector3.one)
					{
						foreach (int index6 in submesh.ReferencedVertices)
						{
							float w = parentGameObject.Tangents[index6].w;
							Vector3 vector2 = localToWorldMatrix.MultiplyVector(parentGameObject.Tangents[index6]);
							this.m_TempTangents.Add(new Vector4(vector2.x, vector2.y, vector2.z, w));
						}
					}
					else
					{
						foreach (int index7 in submesh.ReferencedVertices)
						{
							float w2 = parentGameObject.Tangents[index7].w;
							Vector3 vector3 = localToWorldMatrix.MultiplyVector(parentGameObject.Tangents[index7]);
							vector3.Normalize();
							this.m_TempTangents.Add(new Vector4(vector3.x, vector3.y, vector3.z, w2));
						}
					}
				}
				if (parentGameObject.Colors.Count != 0)
				{
					foreach (int index8 in submesh.ReferencedVertices)
					{
						this.m_TempColors.Add(parentGameObject.Colors[index8]);
					}
				}
				if (parentGameObject.Uv1.Count != 0)
				{
					foreach (int index9 in submesh.ReferencedVertices)
					{
						this.m_TempUv1.Add(parentGameObject.Uv1[index9]);
					}
				}
				if (parentGameObject.Uv2.Count != 0)
				{
					// For lightmapped objects the per-object lightmap scale and offset are baked
					// into the second UV set, so all objects can share one renderer. With scale
					// (0.5, 0.5) and offset (0.25, 0), uv (1, 1) becomes (0.75, 0.5). Identity
					// scale and offset copy the UVs as they are.
					if (submesh.ParentGameObject.LightmapIndex == -1)
					{
						foreach (int index10 in submesh.ReferencedVertices)
						{
							this.m_TempUv2.Add(parentGameObject.Uv2[index10]);
						}
					}
					else
					{
						Vector2 vector4 = new Vector2(submesh.ParentGameObject.LightmapScaleOffset.x, submesh.ParentGameObject.LightmapScaleOffset.y);
						Vector2 b = new Vector2(submesh.ParentGameObject.LightmapScaleOffset.z, submesh.ParentGameObject.LightmapScaleOffset.w);
						if (vector4 == Vector2.one && b == Vector2.zero)
						{
							foreach (int index11 in submesh.ReferencedVertices)
							{
								this.m_TempUv2.Add(parentGameObject.Uv2[index11]);
							}
						}
						else
						{
							foreach (int index12 in submesh.ReferencedVertices)
							{
								Vector2 item3 = parentGameObject.Uv2[index12];
								item3.x = item3.x * vector4.x;
								item3.y = item3.y * vector4.y;
								this.m_TempUv2.Add(item3 + b);
							}
						}
					}
				}
				if (parentGameObject.Uv3.Count != 0)
				{
					foreach (int index13 in submesh.ReferencedVertices)
					{
						this.m_TempUv3.Add(parentGameObject.Uv3[index13]);
					}
				}
				if (parentGameObject.Uv4.Count != 0)
				{
					foreach (int index14 in submesh.ReferencedVertices)
					{
						this.m_TempUv4.Add(parentGameObject.Uv4[index14]);
					}
				}
				// ReferencedVertices goes back to the pool here; the padding loops below use
				// submesh.VertexCount instead, so channels stay aligned only if that count equals
				// the number of referenced vertices.
				MemoryPool<int>.Free(ref submesh.ReferencedVertices);
				// A submesh lacking a channel the batch already has gets default values (zero
				// vectors, or black for colors) for each of its vertices.
				if (parentGameObject.Normals.Count == 0 && this.m_HasNormals)
				{
					for (int num2 = 0; num2 < submesh.VertexCount; num2++)
					{
						this.m_TempNormals.Add(Vector3.zero);
					}
				}
				if (parentGameObject.Tangents.Count == 0 && this.m_HasTangents)
				{
					for (int num3 = 0; num3 < submesh.VertexCount; num3++)
					{
						this.m_TempTangents.Add(Vector4.zero);
					}
				}
				if (parentGameObject.Colors.Count == 0 && this.m_HasColors)
				{
					for (int num4 = 0; num4 < submesh.VertexCount; num4++)
					{
						this.m_TempColors.Add(Color.black);
					}
				}
				if (parentGameObject.Uv1.Count == 0 && this.m_HasUv1)
				{
					for (int num5 = 0; num5 < submesh.VertexCount; num5++)
					{
						this.m_TempUv1.Add(Vector2.zero);
					}
				}
				if (parentGameObject.Uv2.Count == 0 && this.m_HasUv2)
				{
					for (int num6 = 0; num6 < submesh.VertexCount; num6++)
					{
						this.m_TempUv2.Add(Vector2.zero);
					}
				}
				if (parentGameObject.Uv3.Count == 0 && this.m_HasUv3)
				{
					for (int num7 = 0; num7 < submesh.VertexCount; num7++)
					{
						this.m_TempUv3.Add(Vector4.zero);
					}
				}
				if (parentGameObject.Uv4.Count == 0 && this.m_HasUv4)
				{
					for (int num8 = 0; num8 < submesh.VertexCount; num8++)
					{
						this.m_TempUv4.Add(Vector4.zero);
					}
				}
				// Indices are stored offset by the submesh's start so they address its vertices
				// inside the combined lists.
				if (parentGameObject.Visible)
				{
					submesh.VertexIndexStart_Combined = this.m_TempVertexIndices.Count;
					foreach (int num9 in submesh.SortedVertexIndices)
					{
						this.m_TempVertexIndices.Add(num9 + submesh.VertexStart_Combined);
					}
				}
				this.m_VerticesDirty = true;
				this.m_VertexIndicesDirty = true;
				this.m_NextApplyTime = Mathf.Min(TMonoSingleton<RealtimeBatchManager>.Me.CurrentTime + 1f, this.m_NextApplyTime);
				this.m_ReleaseTempDataTime = TMonoSingleton<RealtimeBatchManager>.Me.CurrentTime + 5f;
				if (parentGameObject.Visible)
				{
					this.PriorityToApply += submesh.VertexCount;
				}
				// Flag and list entry are set last, so a submesh appears in m_CombinedObjectsList
				// only after all its data is in place; the list monitor is nested inside
				// m_TempDataLock, as elsewhere.
				submesh.IsBatched = true;
				Monitor.Enter(this.m_CombinedObjectsList);
				this.m_CombinedObjectsList.Add(submesh);
				Monitor.Exit(this.m_CombinedObjectsList);
			}
			finally
			{
				Monitor.Exit(this.m_TempDataLock);
			}
			return true;
		}
	}
}
