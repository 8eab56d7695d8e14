/// <summary>
/// Each frame pushes the rigidbody forward along the main camera's view, adding a slight downward
/// push later.
/// </summary>
[System.Serializable]
public class MoveG : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject OwnerObject;

	public UnityEngine.Transform CameraTransform;
	public int FrameCount;

	public virtual void  Start (){
		CameraTransform = UnityEngine.Camera.main.transform;
	}

	// Update is called once per frame
	public virtual void  Update (){
		rigidbody.AddForce ((CameraTransform.forward) * 3);
		// The counter starts at 0, so this first holds on the 52nd Update.
		if (FrameCount > 50){
			rigidbody.AddForce ((CameraTransform.up) * -0.2f);
		}
		FrameCount += 1;
	}
}
