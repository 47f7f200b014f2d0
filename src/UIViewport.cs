using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make sure that its aspect ratio always matches its container's rectangle exactly.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera used to turn the corner transforms' world coordinates into the viewport rectangle.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left transform, if the rectangle is defined with two transforms.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Bottom-right transform, if the rectangle is defined with two transforms.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Orthographic size when the screen height matches 'fullSize * 2'.
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right corner gives the rect's y origin and top
			// minus bottom gives its height. Corners at (100,500) and (300,200) on a 400x800
			// screen give (0.25, 0.25, 0.5, 0.375).
			Rect rect = new Rect(
				v0.x / Screen.width,
				v1.y / Screen.height,
				(v1.x - v0.x) / Screen.width,
				(v0.y - v1.y) / Screen.height);

			// Orthographic size scales with the viewport's height fraction, keeping world units
			// per pixel as at full screen.
			float screenSize = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != screenSize) mCam.orthographicSize = screenSize;
		}
	}
}
