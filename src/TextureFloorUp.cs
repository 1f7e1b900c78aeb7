/*
 * Each frame hides the first portal, shows the second, and raises this object in local space until
 * its local y is above EndPoint.
 */
using UnityEngine;

public class TextureFloorUp : MonoBehaviour {
    bool flag;
    public float EndPoint;
    public GameObject firstPrtl;
    public GameObject secondPrtl;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        firstPrtl.SetActive(false);
        secondPrtl.SetActive(true);

        // Logs a world-space comparison, while the check below uses local position.
        print(gameObject.transform.position.y<=EndPoint);
        if ((transform.localPosition.y<=EndPoint)){
       

            // Uses the same 0.1*(deltaTime+0.1) step as the downward mover.
            this.transform.localPosition = new Vector3(this.transform.localPosition.x,
                                                 this.transform.localPosition.y+0.1f * (Time.deltaTime+0.1f)
                                                 , this.transform.localPosition.z);
            }

    }




}
