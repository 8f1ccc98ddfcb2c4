/*
 * Raises canvases and renderers under this object above the nearest Canvas found from its parent
 * upward. Each one's sortingOrder becomes that canvas's order plus m_depth, taken from the
 * ParticleDepth2 on its own GameObject if it has one, or else from this component.
 */
using UnityEngine;

namespace calrivio
{
	public class ParticleDepth2 : MonoBehaviour {

		/// <summary>
		/// 粒子系统深度
		/// </summary>
	    public int m_depth = 1;

		void Start()
		{
			ResetParticleSortOrder();
		}

	    [ContextMenu("ReSetsort")]
		void OnEnable()
		{
	        ResetParticleSortOrder();
		}

		public void ResetParticleSortOrder()
		{
			if (null == this.transform.parent)
				return;

			// Starting the search at the parent skips any Canvas on this object, which the loops
			// below reorder themselves.
			var parentCanvas = this.transform.parent.GetComponentInParent<Canvas>();
			if (null == parentCanvas)
				return;

			var renderers = this.GetComponentsInChildren<Renderer>();
			var canvases = this.GetComponentsInChildren<Canvas>();
			var renderCount = renderers.Length;
			
			for(int i = 0; i < canvases.Length; ++i)
			{
				var canvasItem = canvases[i];
				var subParticleDepth2 = canvasItem.gameObject.GetComponent<ParticleDepth2>();
				if(null == subParticleDepth2)
				{
					// Example: a parent canvas at order 10 with m_depth 1 gives order 11.
					canvasItem.sortingOrder = parentCanvas.sortingOrder + m_depth;
				}
				else
				{
					canvasItem.sortingOrder = parentCanvas.sortingOrder + subParticleDepth2.m_depth;
				}
			}

			for(int i = 0; i < renderers.Length; ++i)
			{
				var rendererItem = renderers[i];
				var subParticleDepth2 = rendererItem.gameObject.GetComponent<ParticleDepth2>();
				if(subParticleDepth2 == null)
				{
					rendererItem.sortingOrder = parentCanvas.sortingOrder + m_depth;
				}
				else
				{
					rendererItem.sortingOrder = parentCanvas.sortingOrder + subParticleDepth2.m_depth;
				}
			}
		}
	}
}
