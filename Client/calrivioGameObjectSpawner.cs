/*
 * Spawns copies of FXSpawn along a line, around a circle or at custom nodes. The copies appear all
 * at once or one per Interval, after an optional start delay. Update waits out the delay, calls
 * InitSpawn, then spawns one more copy each time the accumulated time exceeds Interval. It
 * disables itself once the spawn index reaches Number - 1. Each Spawn advances the index, places
 * the copy through the mode's helper, adds a random rotation and scales the copy by ScaleCurve.
 * With canReplay, copies come from a named pool, and a replay reset recycles the local-space
 * copies.
 */
using System.Collections.Generic;
using UnityEngine;

public class calrivioGameObjectSpawner : NcEffectBehaviour
{
    public GameObject FXSpawn;
    public bool canReplay;
	public enum SpawnMode
	{
		Line,
		Circle,
		Custom
	};
    public SpawnMode m_Mode;
    public Space m_Space;
    public int Number = 5;
	public float m_fDelayTime = 0;
    public float Interval = 0;
    public bool AlignToAxis = true;
	public AnimationCurve ScaleCurve = AnimationCurve.Linear(0,1,1,1);
    public Vector3 RandomRotateAngle = Vector3.zero;
	
	public float LineDistance = 1f;
	
	public float CircleRadius = 5f;
	public float CircleAngle = 60f;
	public NcBillboard.AXIS CircleAxis = NcBillboard.AXIS.Z;
    
    public Transform[] CustomNodes;
	
    private int m_SpawnIndex = -1;
    
    float m_fStartTime = 0;
    float m_accumSpawnTime = 0;
    
    List<GameObject> children;
    
	
	/// <summary>
	/// Re-enabling is needed because Update disables the component after the last spawn. Rerunning
	/// Start restarts the sequence from index -1.
	/// </summary>
	public override void OnResetReplayStage (bool bClearOldParticle)
	{
		base.OnResetReplayStage (bClearOldParticle);
		RecycleAllChildren();
		if (!enabled)
		{
			enabled = true;
		}
		
		Start ();
	}
	
	void Start()
    {
        // Forcing Number to at least 1 also keeps the ScaleCurve divisor in Spawn nonzero.
        if (Number <= 0)
		{
			Number = 1;
		}
        
        m_SpawnIndex = -1;
        
        m_fStartTime = GetEngineTime();
        m_accumSpawnTime = 0;
        
        // With a zero or negative delay the first spawn, or the whole batch, happens here; with a
        // positive delay Update triggers it.
        if (m_fDelayTime <= 0)
		{
			InitSpawn ();
		}
    }
    
    void Update()
    {   
        if(m_fStartTime == 0)
        {
            return;
        }
        
        // Index Number - 1 is the last spawn, so Number 5 stops after indices 0 to 4.
        if (m_SpawnIndex >= Number - 1)
        {
            enabled = false;
            return;
        }
        
        if (m_SpawnIndex < 0 && m_fDelayTime != 0)
        {
            if (GetEngineTime () < m_fStartTime + m_fDelayTime)
            {
                return;
            }
            
            InitSpawn ();
        }
        else
        {
            m_accumSpawnTime += GetEngineDeltaTime ();
            // The accumulated time is reset to 0 rather than reduced by Interval, so at most one
            // copy spawns per frame.
            if(m_accumSpawnTime > Interval)
            {
                m_accumSpawnTime = 0;
                Spawn();
            }
        }
    }
    
    void InitSpawn()
    {
        m_SpawnIndex = -1;
        m_accumSpawnTime = 0;
        
        // A nonzero Interval spawns only the first copy here and leaves the rest to Update, while
        // zero spawns all Number copies at once.
        if (Interval != 0)
        {
            Spawn();
            return;
        }
        
        for (int iIndex = 0; iIndex < Number; ++iIndex)
        {
            Spawn ();
        }
    }

    GameObject FetchGameObject()
    {
        if (!canReplay)
        {
            return calrivio.GResources.InstantiateGameObject(FXSpawn);
        }

        // The pool key is built from the prefab's name, so prefabs that share a name share one
        // pool.
        string kCachePoolName = "CachedSpawnPrefab_" + FXSpawn.name;
        GameObject go = calrivio.GResources.FetchGameObject(kCachePoolName);
        if (null == go)
        {
            go = calrivio.GResources.InstantiateGameObject(FXSpawn);
            calrivio.AssetRefComponent advComp = calrivio.AssetRefComponent.GetOrAttach(go);
            advComp.WillRecycle.AssignThisObject(kCachePoolName);
        }
        return go;
    }

    void Spawn()
    {
        // The index advances even when FXSpawn is null, so Update's count still reaches its end.
        ++m_SpawnIndex;

        if (null == FXSpawn)
        {
            return;
        }

        Vector3 pos = Vector3.zero;
        Quaternion rot = Quaternion.identity;
        Transform parentTrans = this.transform;

        switch (m_Mode)
        {
            case SpawnMode.Line:
                SpawnByLine(out pos, out rot);
                break;

            case SpawnMode.Circle:
                SpawnByCircle(out pos, out rot);
                break;

            case SpawnMode.Custom:
                SpawnByCustom(out pos, out rot, out parentTrans);
                break;

            default:
                return;
        }

        // Each axis gets a uniform random angle in [-RandomRotateAngle, +RandomRotateAngle]
        // degrees, applied in the copy's frame after the mode's rotation.
        Vector3 RndAngle = new Vector3(Random.Range(-RandomRotateAngle.x, RandomRotateAngle.x),
                                       Random.Range(-RandomRotateAngle.y, RandomRotateAngle.y),
                                       Random.Range(-RandomRotateAngle.z, RandomRotateAngle.z));

        GameObject go = FetchGameObject();
        go.SetActive(true);
        // World-space copies are placed without reparenting and are never added to children, so
        // RecycleAllChildren does not reach them.
        if (m_Space == Space.World)
        {
            go.transform.position = pos;
            go.transform.rotation = rot * Quaternion.Euler(RndAngle);
        }
        else
        {
            go.transform.SetParent(parentTrans);
            this.AddChildren(go);
            go.transform.localPosition = pos;
            go.transform.localRotation = rot * Quaternion.Euler(RndAngle);
        }

        if (null == ScaleCurve)
        {
            go.transform.localScale = Vector3.one;
        }
        else
        {
            // The curve is sampled at index / Number, so with Number 5 the copies use 0, 0.2, 0.4,
            // 0.6 and 0.8 and never reach 1.
            go.transform.localScale = Vector3.one * ScaleCurve.Evaluate(m_SpawnIndex / (float)Number);
        }
    }

    private void SpawnByLine(out Vector3 pos, out Quaternion rot)
    {
        if (m_Space == Space.World)
        {
            // Each copy sits LineDistance further along this object's forward; index 3 with
            // distance 1 is 3 units ahead.
            pos = this.transform.position + this.transform.forward * LineDistance * m_SpawnIndex;
            if (AlignToAxis)
            {
                rot = Quaternion.LookRotation(this.transform.forward);
            }
            else
            {
                rot = FXSpawn.transform.rotation;
            }
        }
        else
        {
            // The local offset runs along the (1,1,1) diagonal, so index 2 with distance 1 sits at
            // (2,2,2).
            pos = Vector3.one * LineDistance * m_SpawnIndex;
            if (AlignToAxis)
            {
                rot = Quaternion.identity;
            }
            else
            {
                rot = FXSpawn.transform.localRotation;
            }
        }
    }

    private void SpawnByCircle(out Vector3 pos, out Quaternion rot)
    {
        if (m_Space == Space.World)
        {
            // A radius vector is turned by index times CircleAngle about the chosen axis, then by
            // this object's rotation. With angle 60, radius 5 and the Z axis, index 1 sits 5 units
            // out, 60 degrees around from up. Any other axis value leaves the copy at the centre.
            Vector3 OffsetPos = Vector3.zero;
            if (CircleAxis == NcBillboard.AXIS.Y)
            {
                OffsetPos = this.transform.rotation *
                    Quaternion.Euler(0.0f, CircleAngle * m_SpawnIndex, 0.0f) *
                    Vector3.forward * CircleRadius;
            }
            else if (CircleAxis == NcBillboard.AXIS.X)
            {
                OffsetPos = this.transform.rotation *
                    Quaternion.Euler(CircleAngle * m_SpawnIndex, 0.0f, 0.0f) *
                    Vector3.up * CircleRadius;
            }
            else if (CircleAxis == NcBillboard.AXIS.Z)
            {
                OffsetPos = this.transform.rotation *
                    Quaternion.Euler(0, 0, CircleAngle * m_SpawnIndex) *
                    Vector3.up * CircleRadius;
            }
            pos = this.transform.position + OffsetPos;
            if (AlignToAxis)
            {
                rot = Quaternion.LookRotation((pos - this.transform.position).normalized);
            }
            else
            {
                rot = FXSpawn.transform.rotation;
            }
        }
        else
        {
            pos = Vector3.zero;
            if (CircleAxis == NcBillboard.AXIS.Y)
            {
                pos = this.transform.localRotation *
                    Quaternion.Euler(0.0f, CircleAngle * m_SpawnIndex, 0.0f) *
                    Vector3.forward * CircleRadius;
            }
            else if (CircleAxis == NcBillboard.AXIS.X)
            {
                pos = this.transform.localRotation *
                    Quaternion.Euler(CircleAngle * m_SpawnIndex, 0.0f, 0.0f) *
                    Vector3.up * CircleRadius;
            }
            else if (CircleAxis == NcBillboard.AXIS.Z)
            {
                pos = this.transform.localRotation *
                    Quaternion.Euler(0, 0, CircleAngle * m_SpawnIndex) *
                    Vector3.up * CircleRadius;
            }
            // Aligned local copies take the identity rotation instead of facing outward.
            if (AlignToAxis)
            {
                rot = Quaternion.identity;
            }
            else
            {
                rot = FXSpawn.transform.localRotation;
            }
        }
    }

    private void SpawnByCustom(out Vector3 pos, out Quaternion rot, out Transform parentNode)
    {
        if (m_Space == Space.World)
        {
            // Nodes are used in turn by index, so with 3 nodes index 4 picks node 1. Without nodes
            // this transform is used, and the copy takes the node's world pose.
            parentNode = null;
            Transform spanNode = this.transform;
            if (CustomNodes != null && CustomNodes.Length > 0)
            {
                spanNode = CustomNodes[m_SpawnIndex % CustomNodes.Length];
            }
            pos = spanNode.position;
            if (AlignToAxis)
            {
                rot = spanNode.rotation;
            }
            else
            {
                rot = FXSpawn.transform.rotation;
            }
        }
        else
        {
            // In local space the copy becomes a child of the chosen node, sitting at its origin.
            parentNode = this.transform;
            if (CustomNodes != null && CustomNodes.Length > 0)
            {
                parentNode = CustomNodes[m_SpawnIndex % CustomNodes.Length];
            }
            pos = Vector3.zero;
            if (AlignToAxis)
            {
                rot = Quaternion.identity;
            }
            else
            {
                rot = FXSpawn.transform.localRotation;
            }
        }
    }

    void AddChildren(GameObject go)
    {
        if (null == children)
        {
            children = new List<GameObject>();
        }
        // The Contains check keeps each object listed once, even when the pool hands back an
        // object that is already listed.
        if (!children.Contains(go))
        {
            children.Add(go);
        }
    }

    void RecycleAllChildren()
    {
        // Without canReplay nothing is recycled and the list is not cleared.
        if (!canReplay)
        {
            return;
        }
        // The list is cleared after recycling; later spawns refill it.
        if (null == children || children.Count == 0)
        {
            return;
        }
        
        for (int i=0; i < children.Count; ++i)
        {
            GameObject go = children[i];
            if (null != go)
            {
                calrivio.GResources.RecycleGameObject(go, true);
            }
        }
        children.Clear();
    }

    /// <summary>
    /// Recycling this object also sends its listed local-space copies back to the pool.
    /// </summary>
    public override void OnRecycle()
    {
        base.OnRecycle();
        RecycleAllChildren();
    }

	[ContextMenu("Reset Start")]
    void ResetState()
	{
		OnResetReplayStage(true);
	}
}
