using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    
	public Transform target;           //target is the transform which the camera will follow
    public GameObject camera1;
	
	private Vector3 offset;	//	a vector3 that contains the intial offset of the camera

	public float smoothing = 5f;        //smoothing is the float that defines the factor
	
	
	
	void Start () {
		offset = transform.position - target.position; // a vector is then stored that will hold the intial offset of the camera
	}
	
	void FixedUpdate () 
	{
		Vector3 target1 = target.position + offset;
       
        // In FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s with smoothing 5, each step
        // covers 10% of the remaining distance.
        camera1.transform.position = Vector3.Lerp(transform.position, target1, smoothing * Time.deltaTime);	//the camera is moved towards the position of the target plus the offset.
    }
	
	
}
