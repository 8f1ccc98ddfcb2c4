/*
 * Draws an elliptical ring outline as a UI graphic, taking its radii from half the rect's size.
 * Each of m_pointCount segments becomes one quad between two neighbouring outer points and the
 * same points scaled inward; the last segment wraps back to point 0. DrawCurrentCircle sets width,
 * colour, position, size and point count in one call, then marks the mesh dirty so OnPopulateMesh
 * rebuilds it.
 */
using UnityEngine.UI;
using UnityEngine;

public class DrawCircle : MaskableGraphic
{
	[Range(0,360)]
	public float m_angleOffset=0;
	public float m_lineWidth=1;
	public int m_pointCount=60;
	public Color m_lineColor =Color.white;
	protected override void OnPopulateMesh( VertexHelper vh)
	{
		Vector2 size=GetComponent<RectTransform>().rect.size/2;
		vh.Clear();
		int i=0;

		int pointCount=m_pointCount;
		for (i = 0; i < pointCount; i++)
		{
			Vector2 pos1 = GetPoint(size, i);
			// The inner edge scales the outer point by GetPerCent. Both points use the smaller
			// radius so that adjacent quads share their inner vertices.
			Vector2 pos2=pos1*GetPerCent(Mathf.Min(size.x,size.y),m_lineWidth);

			Vector2 pos3 = i+1 < pointCount ? GetPoint(size, i + 1) : GetPoint(size, 0);
			Vector2 pos4= pos3*GetPerCent(Mathf.Min(size.x,size.y),m_lineWidth);
			vh.AddUIVertexQuad(GetQuad(pos1,pos2,pos4,pos3));
		}
	}
	public float GetPerCent( float Radius,float lineWidth)
	{
		lineWidth=Mathf.Max(0,lineWidth);
		// This is the ratio of inner radius to outer radius, with the width clamped to [0,
		// Radius]. With radius 50 and width 10 the ratio is 0.8; a width of 60 gives 0, which
		// makes filled wedges.
		return (Radius-Mathf.Min(Radius,lineWidth))/Radius;
	}
	
	/// <summary>
	/// 根据圆x,y朝向的半径和当前按钮个数，计算当前按钮的坐标
	/// </summary>
	private Vector2 GetPoint(Vector2 size, int i)
	{
		int iCount = m_pointCount;
		float Angle = (360f / iCount) * (i) + m_angleOffset;
		float x = Mathf.Sin(Angle * Mathf.Deg2Rad);
		float y = Mathf.Cos(Angle * Mathf.Deg2Rad);
		// The cosine feeds x and the sine feeds y. Angle 0 with no offset therefore lands at
		// (half-width, 0), and angle 90 at (0, half-height).
		return new Vector2(size.x * y, size.y * x);
	}

	/// <summary>
	/// 根据左下角＋X+Y 四个坐标值组合成一个面
	/// </summary>
	private UIVertex[] GetQuad(params Vector2[] vertPos)
	{
		UIVertex[] _vertexs = new UIVertex[4];
		//构建四边形顶点信息集合
		Vector2[] tUV0 = new Vector2[4];//贴图坐标集合
		tUV0[0] = new Vector2(0.0f, 0.0f);
		tUV0[1] = new Vector2(0.0f, 1.0f);
		tUV0[2] = new Vector2(1.0f, 0.0f);
		tUV0[3] = new Vector2(1.0f, 1.0f);

		//为四边形设置顶点属性：位置/颜色/UV
		for (int i = 0; i < 4; i++)
		{
			//为坐标定义一个模板
			var vert = UIVertex.simpleVert;
			vert.color = m_lineColor;
			vert.position =vertPos[i];
			vert.uv0 = tUV0[i];
			_vertexs[i] = vert;
		}
		return _vertexs;
	}

	public void DrawCurrentCircle(float DrwaLineWidth, Color LineColor, Vector3 Position, float Radius, int PointNum)
	{
		m_lineWidth = DrwaLineWidth;
		m_lineColor = LineColor;
		transform.localPosition = Position;
		rectTransform.sizeDelta = new Vector2(Radius * 2, Radius * 2);
		m_pointCount = PointNum;
		SetVerticesDirty();
	}

}
