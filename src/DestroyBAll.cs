/*
 * Pushes any object tagged Ball that enters this trigger along this object's forward direction.
 */
using UnityEngine;

public class DestroyBAll : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}


	public void OnTriggerEnter( Collider other ){

		if(other.gameObject.tag == "Ball"){
			other.gameObject.GetComponent<Rigidbody>().AddForce(transform.TransformDirection(Vector3.forward)*1000);
			print ("collide the object........");
		}
	}
	
}
