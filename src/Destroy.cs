using UnityEngine;
using System.Collections;

[System.Serializable]
public class Destroy : MonoBehaviour {
	// Update is called once per frame
	public virtual void  Update (){
		// A new coroutine starts every frame, and the first to finish after two seconds destroys
		// the object.
		StartCoroutine(pause());
	}
	
	public virtual IEnumerator  pause (){
		yield return new WaitForSeconds (2);
		Destroy(gameObject);
	}
}
