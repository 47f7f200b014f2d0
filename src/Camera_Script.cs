/*
 * Makes the camera follow the player. Each frame it eases toward a height offset and a pitch that
 * depend on whether the player is in a tunnel. It reads Player_Behaviour.IsTunnel, so it needs an
 * object named "Player" that carries that component.
 */
using UnityEngine;

public class Camera_Script : MonoBehaviour {
	
    private float speed;
    private Vector3 velocity = Vector3.zero;
    private Vector3 offset;
	public Player_Behaviour player_Behaviour;
	GameObject Player;
	Vector3 CameraAngle;
	Vector3 CameraPos;
	MainScript MainScriptRef;

void Start()
{
	Player = GameObject.Find("Player");
			player_Behaviour = Player.GetComponent<Player_Behaviour>();
	// The starting rotation becomes the base pitch that the tunnel tilt is measured from.
	CameraAngle =transform.eulerAngles;
	CameraPos =transform.position;
	
}
	void Update () {
		
		
		if (player_Behaviour.IsTunnel == true)
		{
			offset = new Vector3 (0, 1.1f, -1.78f);
			// Inside a tunnel the camera sits one unit lower and its pitch drops 9 degrees below
			// the base. Slerp by 5×deltaTime covers about 8% of the remaining turn per frame at 60
			// fps.
			Quaternion EndRot = Quaternion.Euler(CameraAngle - new Vector3(9, 0, 0));
       		 transform.rotation = Quaternion.Slerp(transform.rotation, EndRot, 5f * Time.deltaTime);
			
		}
		if (player_Behaviour.IsTunnel == false)
		{
			offset = new Vector3 (0, 2.1f, -1.78f);
			Quaternion EndRot = Quaternion.Euler(CameraAngle );
       		 transform.rotation = Quaternion.Slerp(transform.rotation, EndRot, 5f * Time.deltaTime);
		}
		
		// The velocity field must persist between frames so that SmoothDamp, with its 0.3 s
		// smoothing time, does not restart its easing every frame.
		transform.position = Vector3.SmoothDamp(transform.position, Player.transform.position + offset, ref velocity, 0.3f);
	}
}
