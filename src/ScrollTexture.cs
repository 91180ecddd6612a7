/*
 * Scrolls this renderer's main texture, offsetting it by scrollX and scrollY per second.
 */
using UnityEngine;

public class ScrollTexture : MonoBehaviour
{

	public float scrollX;
	public float  scrollY= 0.5f;

	void Update()
	{
		float OffsetX = Time.time * scrollX;
		float OffsetY = Time.time * scrollY;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(OffsetX, OffsetY);
	}
}
