/*
 * Caches ground heights around a moving point so that nearby height queries can reuse downward
 * raycasts instead of casting each time. SceneGround keeps a 3x3 block of SceneGrid cells, each 32
 * units square, placed by GetLeftTop around the tracked position. Update slides the block and
 * recycles its cells, and Reset re-centres it and sets the ray settings that all cells share
 * through static fields. A query inside the block that uses the shared layer mask goes to one
 * cell, which raycasts each integer corner once, stores the hits and blends the four corners
 * around the point; other queries get a single direct raycast.
 */
using UnityEngine;

public class SceneGrid
{
    public const int GridSize = 32;


    /// <summary>
    /// There is one slot per integer corner, 33 by 33, so the row+1 and col+1 corners of the last
    /// unit square stay in range. float.MinValue marks a corner not sampled yet; a new grid holds
    /// zeros, so Reset must run before its first query.
    /// </summary>
    float[,] mHeight = new float[GridSize + 1, GridSize + 1];
    int mLeft;
    int mTop;
    /// <summary>
    /// True when no corner has been stored since the last clear, which lets Reset skip refilling
    /// the array; it starts false, so the first Reset does fill it.
    /// </summary>
    bool mEmpty;

    public int left
    {
        get { return mLeft; }
    }
    public int top
    {
        get { return mTop; }
    }

    public void Reset(int left, int top)
    {
        mLeft = left;
        mTop = top;
        if (mEmpty)
        {
            return;
        }
        for (int row = 0; row < GridSize + 1; ++row)
        {
            for (int col = 0; col < GridSize + 1; ++col)
            {
                mHeight[row, col] = float.MinValue;
            }
        }
        mEmpty = true;
    }

    /// <summary>
    /// The floored point must lie in this grid's square, giving row and col from 0 to 31. Example
    /// with origin (0,0) and pos (10.25, y, 5.5): row 5, col 10, px 0.25, pz 0.5, so each row is
    /// blended a quarter of the way toward col 11, then the two rows are blended halfway.
    /// </summary>
    public float GetHeight(Vector3 pos)
    {
        // Floor picks the cell whose lower corner holds the point, also for negative coordinates.
        int left = Mathf.FloorToInt(pos.x);
        int top = Mathf.FloorToInt(pos.z);
        int row = top - mTop;
        int col = left - mLeft;

        // 四边形
        float v1 = GetHeight(row, col, pos.y);
        float v2 = GetHeight(row, col + 1, pos.y);
        float v3 = GetHeight(row + 1, col, pos.y);
        float v4 = GetHeight(row + 1, col + 1, pos.y);

        float px = pos.x - left;
        float pz = pos.z - top;

        // 双线性插值
        return Interpolate(Interpolate(v1, v2, px), Interpolate(v3, v4, px), pz);
    }

    /// <summary>
    /// Only hits are stored; a miss returns h and leaves the slot unsampled, so it is cast again
    /// next time. Once cached, a corner ignores the h of later queries.
    /// </summary>
    float GetHeight(int row, int col, float h)
    {
        float hei = mHeight[row, col];
        if (hei == float.MinValue)
        {
            Vector3 p = new Vector3(mLeft + col, h, mTop + row);
            Ray r = new Ray(p + Vector3.up * RayHeight, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(r, out hit, RayLength, LayerMask))
            {
                hei = hit.point.y;
                mHeight[row, col] = hei;
                mEmpty = false;
            }
            else
            {
                hei = h;
            }
        }
        return hei;
    }

    float Interpolate(float v1, float v2, float p)
    {
        return v1 + (v2 - v1) * p;
    }

    public static int LayerMask = 0;
    public static float RayHeight = 4;
    public static float RayLength = 12;
}

public class SceneGround
{
    public static SceneGround Me
    {
        get
        {
            if (instance == null)
            {
                instance = new SceneGround();
            }
            return instance;
        }
    }

    public void Reset(Vector3 pos, float rayHeight, float rayLen, int layerMask)
    {
        int left, top;
        GetLeftTop(pos, out left, out top);
        for (int i = 0; i < mGrids.Length; ++i)
        {
            if (mGrids[i] != null)
            {
                mGrids[i].Reset(left + (i % 3) * SceneGrid.GridSize, top + (i / 3) * SceneGrid.GridSize);
            }
        }
        mLeft = left;
        mTop = top;

        SceneGrid.RayHeight = rayHeight;
        SceneGrid.RayLength = rayLen;
        SceneGrid.LayerMask = layerMask;

        mPosition = pos;
    }

    /// <summary>
    /// Only the mask is compared, so when it matches, the cells use the stored RayHeight and
    /// RayLength rather than the rayHeight and rayLen passed here.
    /// </summary>
    public float GetHeight(Vector3 pos, float rayHeight, float rayLen, int layerMask)
    {
        if (layerMask != SceneGrid.LayerMask)
        {
            return CalcHeight(pos, rayHeight, rayLen, layerMask);
        }

        int left = Mathf.FloorToInt(pos.x);
        int top = Mathf.FloorToInt(pos.z);
        if (left < mLeft || left >= mLeft + SceneGrid.GridSize * 3 || top < mTop || top >= mTop + SceneGrid.GridSize * 3)
        {
            return CalcHeight(pos, rayHeight, rayLen, layerMask);
        }

        // Example with block corner (0,0) and pos (70, y, 40): (40/32)*3 + 70/32 = 3 + 2 = 5, the
        // cell with origin (64, 32).
        int index = ((top - mTop) / SceneGrid.GridSize) * 3 + ((left - mLeft) / SceneGrid.GridSize);
        SceneGrid grid = mGrids[index];
        if (grid == null)
        {
            grid = new SceneGrid();
            grid.Reset(mLeft + (index % 3) * SceneGrid.GridSize, mTop + (index / 3) * SceneGrid.GridSize);
            mGrids[index] = grid;
        }
        return grid.GetHeight(pos);
    }

    public void Update(Vector3 pos)
    {
        if (pos.x == mPosition.x && pos.z == mPosition.z)
        {
            return;
        }
        mPosition = pos;
        int left, top;
        GetLeftTop(pos, out left, out top);
        if (left == mLeft && top == mTop)
        {
            return;
        }

        // 重置网格
        SceneGrid[] copys = new SceneGrid[mGrids.Length];
        int copyLen = 0;
        for (int i = 0; i < mGrids.Length; ++i)
        {
            if (mGrids[i] != null)
            {
                copys[copyLen] = mGrids[i];
                mGrids[i] = null;
                copyLen += 1;
            }
        }

        // 公用网格
        for (int i = 0; i < mGrids.Length; ++i)
        {
            int l = left + (i % 3) * SceneGrid.GridSize;
            int t = top + (i / 3) * SceneGrid.GridSize;
            for (int j = 0; j < copyLen; ++j)
            {
                if (copys[j] != null && l == copys[j].left && t == copys[j].top)
                {
                    mGrids[i] = copys[j];
                    copys[j] = null;
                    break;
                }
            }
        }

        // 新增网格
        for (int i = 0; i < copyLen; ++i)
        {
            if (copys[i] != null)
            {
                int index = 0;
                // A free slot always exists here: each matched cell took one of the 9 slots, and
                // the unmatched cells are no more than the slots left over.
                for (; mGrids[index] != null; ++index) ;

                int l = left + (index % 3) * SceneGrid.GridSize;
                int t = top + (index / 3) * SceneGrid.GridSize;
                // Unmatched cells are moved to free slots and Reset clears their heights; slots
                // still empty are created by GetHeight on demand.
                copys[i].Reset(l, t);
                mGrids[index] = copys[i];
            }
        }

        mLeft = left;
        mTop = top;
    }

    /// <summary>
    /// Integer division truncates toward zero, so negative coordinates step down one more cell.
    /// Example: pos.x 40 gives 32, then 0, so the block spans 0 to 96; pos.x -5 gives 0, then -32,
    /// then -64, so the block spans -64 to 32.
    /// </summary>
    private void GetLeftTop(Vector3 pos, out int left, out int top)
    {
        left = (int)pos.x;
        top = (int)pos.z;
        left = left / SceneGrid.GridSize * SceneGrid.GridSize;
        top = top / SceneGrid.GridSize * SceneGrid.GridSize;
        if (pos.x < 0)
        {
            left -= SceneGrid.GridSize;
        }
        if (pos.z < 0)
        {
            top -= SceneGrid.GridSize;
        }
        left -= SceneGrid.GridSize;
        top -= SceneGrid.GridSize;
    }

    private float CalcHeight(Vector3 pos, float rayHeight, float rayLen, int layerMask)
    {
        Ray r = new Ray(pos + Vector3.up * rayHeight, Vector3.down);
        RaycastHit hit;
        if (Physics.Raycast(r, out hit, rayLen, layerMask))
        {
            return hit.point.y;
        }
        return pos.y;
    }

    static SceneGround instance;

    SceneGrid[] mGrids = new SceneGrid[9];
    Vector3 mPosition = Vector3.zero;
    int mLeft;
    int mTop;
}
