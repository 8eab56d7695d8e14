/// <summary>
/// Each frame pushes the rigidbody along the main camera's forward direction, with force 2 when
/// type is 0 and 4 when 1.
/// </summary>
[System.Serializable]
public class Move : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject OwnerObject;
	
	public UnityEngine.Transform CameraTransform;
	public float type;

	public virtual void  Start (){
		CameraTransform = UnityEngine.Camera.main.transform;
	}

	public virtual void  Update (){
		// Any other type value adds no force.
		if (type == 0)
		rigidbody.AddForce ((CameraTransform.forward) * 2);
		if (type ==1)
		rigidbody.AddForce ((CameraTransform.forward) * 4);
	}
}
