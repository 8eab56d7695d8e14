using UnityEngine;
using System.Collections;

[System.Serializable]
public class DestroyG : MonoBehaviour {
	public GameObject Explode;// This is the Explosion GameObject
	public  int time;
	public DestroyG (){
		time = 2;
	}
	// Update is called once per frame
	public virtual void  Update (){
		StartCoroutine(pause());
	}
	
	/// <summary>
	/// This runs once per frame start, so the first call to finish spawns the explosion and
	/// destroys the object.
	/// </summary>
	public virtual IEnumerator  pause (){
		yield return new WaitForSeconds (time);
		var fire1 = Instantiate (Explode, transform.position, transform.rotation);// Create The explosion animation
		Destroy(gameObject);
	}
	public virtual void  Main (){
	}
}
