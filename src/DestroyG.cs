using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyG : MonoBehaviour {
	public GameObject Explode;// This is the Explosion GameObject
	public  int time;
	public DestroyG (){
		time = 2;
	}
	// Start is called once, before the first frame's Update
	public virtual void  Start (){
		StartCoroutine(pause());
	}
	
	/// <summary>
	/// This runs once, so one explosion is spawned when the object is destroyed.
	/// </summary>
	public virtual IEnumerator  pause (){
		yield return new WaitForSeconds (time);
		Instantiate (Explode, transform.position, transform.rotation);// Create The explosion animation
		Destroy(gameObject);
	}
}
