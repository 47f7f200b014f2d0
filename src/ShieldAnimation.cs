/*
 * Scrolls the shield texture sideways at 0.5 per second, with a fixed vertical offset of 0.5.
 */
using UnityEngine;

public class ShieldAnimation : MonoBehaviour {

	private float scrollSpeed=0.5F;
	void Update () {
		float offset = Time.time * scrollSpeed;
		renderer.material.mainTextureOffset= new Vector2(offset,scrollSpeed);
	}
}
