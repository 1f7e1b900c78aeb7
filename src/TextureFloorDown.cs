/*
 * Each frame moves this object down until its world y is below EndPoint.
 */
using UnityEngine;

public class TextureFloorDown: MonoBehaviour {
    public float EndPoint;

        // Use this for initialization
        void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
            if (gameObject.transform.position.y>=EndPoint){

         
            // Each step is 0.1*(deltaTime+0.1), about 0.0117 units at 60 fps, so the speed depends
            // on frame rate and the object can stop up to one step below EndPoint.
            this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,
                                                  this.gameObject.transform.position.y-0.1f*(Time.deltaTime+0.1f)
                                                  ,this.gameObject.transform.position.z);
            }


    }
    
}
