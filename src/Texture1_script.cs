/*
 * On any collision, puts the assigned texture on the ball and raises a static flag that other
 * scripts can read.
 */
using UnityEngine;
using UnityEngine.UI;

public class Texture1_script : MonoBehaviour
{

    public Texture ball_texture;
    public GameObject ball;
    public static bool texture1_get;
    // Use this for initialization
    void Start()
    {
        // Static fields outlive scene reloads, so the flag is cleared here.
        texture1_get = false;
    }
    private void Update()
    {
    }
    public void OnCollisionEnter(Collision other)
    {
        texture1_get = true;
        ball.GetComponent<Renderer>().material.mainTexture = ball_texture;

    }

}
