using UnityEngine;

public class GrassAI : MonoBehaviour
{
	public Transform target;
	public int rotationSpeed;
	LayerMask mask;
	Transform myTransform;
	
	
	public Texture TextureMain;
	
	public Quaternion sprotation = Quaternion.identity;
	void Awake()
	{
		myTransform = transform;
	}
	void Start()
	{
		
		renderer.material.mainTexture  = TextureMain;
		// An object tagged Player must exist at Start.
		GameObject go = GameObject.FindGameObjectWithTag("Player");
		target = go.transform;
	}
	void Update()
	{
		
		
		Debug.DrawLine(target.position, myTransform.position, Color.yellow);
		
		//rotate to look at the player
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, 
		                                        Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		
		// Yaw is forced to 180 every frame and replaces the Slerp result's yaw, so the sprite keeps
		// one facing and only its tilt follows the player.
		sprotation.eulerAngles = new Vector3(myTransform.rotation.eulerAngles.x,180 , myTransform.rotation.eulerAngles.z);
		myTransform.rotation = sprotation;
		
	}
}
