/*
 * Moves and turns this object toward the Player-tagged target while the left mouse button is held
 * and obj is active, swapping two animated models between running and idle. Start optionally
 * starts the run animation and finds the target. Each Update then turns Spinner toward the target
 * and steps along Spinner's forward at height Y1 while the target is over 7 units from Base.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
	public int a;
	public bool followsbase;
	public float HIMOM = 10;
	public bool followbool = true;
	public Transform Spinner;
	public bool fromrun;
	public Transform target;
	public Transform Base;
	public float Y1; 
	public GameObject AniRun;
	public GameObject iAniRun;
	public GameObject iAniRun2;
	public int movSpeed;
	public int rotationSpeed;
	LayerMask mask;
	public bool useani;
	public bool use2d;

	Transform myTransform;

	
	public GameObject obj;
	void Awake()
	{
		myTransform = transform;
	}
	void Start()
	{
		if(useani)
		{
			AniRun.animation.Stop();
			iAniRun.animation.Stop();
			AniRun.animation.Play("RunForward");
			ToggleVisibility(AniRun,true);
			ToggleVisibility(iAniRun,false);
		}
		if(followbool)
		{
			GameObject go = GameObject.FindGameObjectWithTag("Player");
			target = go.transform;
		}
	}
	void Update()
	{
		// use2d is rewritten every frame from obj's active state, so any Inspector value for it is
		// overwritten.
		if(!obj.active)
		{
			use2d = false;
		}
		if(obj.active)
		{
			use2d = true;
		}
		
		if (Input.GetKey(KeyCode.Mouse0) && use2d)
		{
			Debug.DrawLine(target.position, Base.position, Color.yellow);
			//rotate Entire ENEMY Towards Target
			Spinner.rotation = Quaternion.Slerp(Spinner.rotation, 
			                                       Quaternion.LookRotation(target.position - Spinner.position), rotationSpeed * Time.deltaTime);
			if(followsbase)
			{
				// Snaps this object onto Base before moving, so each frame's step starts from
				// Base's position.
				transform.position = Base.transform.position;
			}
			

			//if distance is larger than 7 then move
			float distance = Vector3.Distance(target.transform.position, Base.position);
			// Distance is measured from Base, not from this object: a target 10 units away moves
			// it, 5 units away stops it.
			if (distance > 7)
			{
				
				
				// fromrun stays true once set, so the idle swap below happens only after at least
				// one run.
				if(!fromrun)
				{
					fromrun = true;

				}
				//Move Enemy Towards Targe - used for slow rotation. 
				myTransform.position += Spinner.forward * movSpeed * Time.deltaTime;

				//Y Position Locker

				myTransform.position = new Vector3(myTransform.position.x,Y1,myTransform.position.z);
				
				//Y Position Locker End
				
				if(useani)
				{
					ToggleVisibility(AniRun,true);
					ToggleVisibility(iAniRun,false);
					AniRun.animation.Play();
				}
				
			}	else
			if(fromrun)
			
			{
				if(useani)
				{
					ToggleVisibility(AniRun,false);
					ToggleVisibility(iAniRun,true);
						iAniRun.animation.Play();
				}
			}
				
			}
		}
	
	/// <summary>
	/// Hides or shows the model by switching all its child Renderers, without deactivating the
	/// GameObject.
	/// </summary>
	void ToggleVisibility(GameObject model, bool visible)
	{
		Renderer[] renderers = model.GetComponentsInChildren<Renderer>();
		foreach (Renderer childRenderer in renderers)
		{
			childRenderer.enabled = visible;
		}
	}
	
}
