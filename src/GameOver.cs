/*
 * Drives a player ball's level progress from its trigger contacts. Entering or leaving the "Area"
 * and "Area2" zones switches the matching tower's scripts and UI on or off. Pickups tagged
 * "Texture1"–"Texture3" and "Trajery" set static flags and record a ball_value, then run two
 * chained coroutines that restyle the ball after a delay. Obstacles, the key box and the gate read
 * those flags, and when one is missing they stop the player and show an instruction message. The
 * static flags hold progress for every instance and across scene loads until All_Tag_False or
 * Start clears them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {
    public Texture ball_t1, ball_t2, ball_t3;
	/// <summary>
	/// Static, so every GameOver instance and other scripts share them; each is set by entering the
	/// matching pickup and read by the obstacle checks in OnTriggerEnter.
	/// </summary>
	public static bool texture1_get, texture2_get, texture3_get;
    public GameObject prtl_texture;
    public static int tex_change=0;
    public Texture ball_trajery;
    /// <summary>
    /// Trajery_get is set by the "Trajery" pickup and Box_get by the key box; the box needs
    /// Trajery_get, and the gate passes silently only when both are true.
    /// </summary>
    public static bool Trajery_get,Box_get, Gate_get;
    public GameObject prtl_start;
    public GameObject ball;
    /// <summary>
    /// Chooses the look that Wait_ball applies: 1–3 for the texture pickups, 4 for Trajery, and 0
    /// after All_Tag_False, which Wait_ball ignores.
    /// </summary>
    public int ball_value;
    public Text msg_;
    /// <summary>
    /// The pickup that was touched last; the coroutines read it when they resume, not when they
    /// start.
    /// </summary>
    GameObject cont_gameobject;
	public static float PlayerHealth_;
	public Slider healthSlider;
    public Material ball_mat;
    public Color yellow;
    public Color pink;
    public Color blue;

    Target_fire stop_ball;
    public GameObject ball_prtl;
    public static bool health_tower;
    LookAt_Target stop_target;
    public GameObject startPrtl;
    public static bool isCanvasOn;

    void Start ()
    {
        // Only yellow and pink are set in code; blue keeps whatever value the field already holds.
        yellow = new Color(1.274093f, 1.454f, 0.07593375f);
        pink = new Color(1.422084f, 0.6378464f, 1.270645f);
        // Cached so that Wait_ball can set the emission colour on the same material instance whose
        // texture it changes.
        ball_mat =  ball.GetComponent<Renderer>().material;
        // Only texture1_get is cleared here; the other static flags keep their values from earlier
        // play until All_Tag_False runs.
        texture1_get = false;
        GameObject.Find("CanvasInput").transform.GetChild(0).transform.Find("btnShield").gameObject.SetActive(false);
    }

    private void OnEnable()
    {
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Area")
        {
            // Tower lookups follow the path Level{n}/L{n}/Tower1/Machine, with n taken from
            // GameLoader.CurrentLevel. GameObject.Find only sees active objects, so a missing or
            // inactive level root throws a NullReferenceException here.
            stop_ball = GameObject.Find("Level"+GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).transform.GetChild(0).GetComponent<Target_fire>();
            // Undoes OnTriggerEnter's "Area" branch in the same order: the bullet stops, the
            // shield button hides, and the three tower scripts are disabled.
            stop_ball.stop_bullet();
            GameObject.Find("CanvasInput").transform.GetChild(0).transform.Find("btnShield").gameObject.SetActive(false);
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).GetComponent<Target2>().enabled = false;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).transform.GetChild(0).GetComponent<Target_fire>().enabled = false;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(1).GetComponent<Target_>().enabled = false;
        }
        if (other.gameObject.tag == "Area2")
        {
             // Cleared before the calls below, so anything polling health_tower sees false even if
             // a later lookup throws.
             health_tower = false;
            print("value of health::::::::::"+ health_tower);
            stop_target = GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<LookAt_Target>();
            stop_target.stop_health();
            print("exit from area:::::::::::::");
            // Hides the health UI, the first child of the LookAt_Target object and the ball
            // particles.
            GameObject.Find("CanvasPlayerHealth").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
            ball_prtl.SetActive(false);
            print("health activity false.........");
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<Target2>().enabled = false;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<LookAt_Target>().enabled = false;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(1).GetComponent<Target_>().enabled = false;
            print("after setting exit from area:::::::::::::");
        }
    
        if (other.gameObject.tag == "Start")
        {
         }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Start")
        {
            startPrtl.gameObject.SetActive(true);
        }
        if (other.gameObject.tag == "Area")
        {
            // The shield button is shown only while the ball is inside the firing tower's area;
            // leaving the area hides it again.
            GameObject.Find("CanvasInput").transform.GetChild(0).transform.Find("btnShield").gameObject.SetActive(true);
            stop_ball = GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).transform.GetChild(0).GetComponent<Target_fire>();
            stop_ball.start_bullet();
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).GetComponent<Target2>().enabled = true;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(0).transform.GetChild(0).GetComponent<Target_fire>().enabled = true;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Tower1").transform.Find("Machine").GetChild(1).GetComponent<Target_>().enabled = true;
        }
        if (other.gameObject.tag == "Area2")
        {
            stop_target = GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<LookAt_Target>();
            stop_target.start_health();
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<Target2>().enabled = true;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(0).GetComponent<LookAt_Target>().enabled = true;
            GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("TowerShock").transform.Find("Machine").GetChild(1).GetComponent<Target_>().enabled = true;
        }

        if (other.gameObject.tag == "Trajery")
        {
            // Stopping the ball keeps it on the pickup for the 1.4 s (0.5 s plus 0.9 s) before the
            // new look is applied.
            Trajery_get = true; ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            cont_gameobject = other.gameObject;
            StartCoroutine(WaitAndChange());
            ball_value = 4;
        }
        if(other.gameObject.tag=="TrajBox")
        {
            if (Trajery_get)
            {
                Box_get = true;
                // Removes the key box and the first child of Gate1, which opens the way for the
                // "Gate" check below.
                Destroy(other.gameObject);
                
                Destroy(GameObject.Find("Level" + GameLoader.CurrentLevel).transform.Find("L" + GameLoader.CurrentLevel).transform.Find("Gate").transform.Find("Gate1").transform.GetChild(0).gameObject);
            }
            else
            {
                isCanvasOn = true;
                // Zeroing the velocity is what stops the player; AddForce with a zero vector adds
                // no force.
                GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
                GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
                GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);
                msg_.text="Please change the ball..............";
            }
        }
        if (other.gameObject.tag == "Gate")
        {           
            if (Trajery_get)
            {
                // With both flags set nothing happens here, so the ball simply rolls on.
                if (Box_get)
                {
                }
                else
                {
                    isCanvasOn = true;
                    GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
                    GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
                    GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);                    
                    msg_.text = "Please collect the key..............";
                }
                
            }
            else
            {
                isCanvasOn = true;
                GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
                GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
                GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);
                msg_.text = "Please change the ball and then collect key..............";
            }
        }
        if (other.gameObject.tag == "Texture1")
        {
         
            // Example: touching "Texture1" at t = 0 sets this flag and ball_value 1; at 0.5 s the
            // pickup's first child turns on, and at 1.4 s the ball gets ball_t1 with yellow
            // emission.
            texture1_get = true;
            cont_gameobject = other.gameObject;
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            StartCoroutine(WaitAndChange());
            ball_value = 1;
        }
        if (other.gameObject.tag == "obstcl_1")
        {
            if (texture1_get)
            {
                // ElevatorMove2 stays disabled until a ball with this texture touches the
                // obstacle, so a first contact without the flag leaves it still.
                other.gameObject.GetComponent<ElevatorMove2>().enabled = true;
            }
            else
            {
                isCanvasOn = true;
                GameObject.Find("Player").GetComponent<Rigidbody>().velocity =Vector3.zero;
                GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
                GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);
                msg_.text = "Please change the ball..............";
            }
        }
        else if (other.gameObject.tag == "Texture2")
        {

            
            texture2_get = true;
            cont_gameobject = other.gameObject;
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            StartCoroutine(WaitAndChange());
            ball_value = 2;
        }
        if (other.gameObject.tag == "obstcl_2")
        {
            if (texture2_get)
            {
                other.gameObject.GetComponent<ElevatorMove2>().enabled = true;
            }
            else
            {
                isCanvasOn = true;
                GameObject.Find("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
                GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
                GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);
                msg_.text = "Please change the ball..............";
            }
        }

        else if (other.gameObject.tag == "Texture3")
        {
         
            texture3_get = true;
            cont_gameobject = other.gameObject;
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
            StartCoroutine(WaitAndChange());
            ball_value = 3;
        }
        if (other.gameObject.tag == "obstcl_3")
        {
            if (texture3_get)
            {
                // The third obstacle is freed by setting its Rigidbody mass to zero instead of
                // enabling ElevatorMove2.
                other.gameObject.GetComponent<Rigidbody>().mass = 0.0f;
            }
            else
            {
                // Unlike the other failure branches, this one neither sets isCanvasOn nor stops
                // the player.
                GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(true);
                msg_.text = "Please change the ball..............";
            }
        }
    }
    void Reset_CP()
    {
        
    }

    /// <summary>
    /// Clears all pickup progress except Box_get and isCanvasOn, which keep their values.
    /// </summary>
    public void All_Tag_False()
    {
        texture1_get = false;
        texture2_get = false;
        texture3_get = false;
        Trajery_get = false;
        Gate_get = false;
        ball_value = 0;
        health_tower = false;
    }
    public static bool flag_part = true;
    IEnumerator WaitAndChange()
    {       
        // First stage of the pickup sequence; if another pickup is entered within this 0.5 s,
        // cont_gameobject already points at that one.
        yield return new WaitForSeconds(0.5f);
        // Shows the pickup's first child, then hands off to Wait_ball for the ball's restyle.
        cont_gameobject.transform.GetChild(0).gameObject.SetActive(true);
        StartCoroutine(Wait_ball());
    }

    IEnumerator Wait()
    {      
        // Hides the instruction panel's first child two seconds after the coroutine is started.
        yield return new WaitForSeconds(2f);  
        GameObject.Find("CavasInstruction").transform.GetChild(0).gameObject.SetActive(false);
    }  
    IEnumerator Wait_ball()
    {      
        // Runs 0.9 s after WaitAndChange and reads ball_value and cont_gameobject at that moment,
        // so a later pickup entered in between decides which branch runs and which object it acts
        // on.
        yield return new WaitForSeconds(0.9f);
        if (ball_value == 1)
        {
            ball.GetComponent<Renderer>().material.mainTexture = ball_t1;
            ball_mat.SetColor("_EmissionColor", yellow);
            // Enables the pickup parent's TextureFloorUp and turns the pickup's collider solid, so
            // the same pickup cannot fire OnTriggerEnter again.
            cont_gameobject.transform.parent.gameObject.GetComponent<TextureFloorUp>().enabled=true;
            cont_gameobject.GetComponent<BoxCollider>().isTrigger = false;
        }
        else if (ball_value == 2)
        {
            ball.GetComponent<Renderer>().material.mainTexture = ball_t2;
            ball_mat.SetColor("_EmissionColor", pink);
            cont_gameobject.transform.parent.gameObject.GetComponent<TextureFloorUp>().enabled=true;
            cont_gameobject.GetComponent<BoxCollider>().isTrigger = false;
        }
        else if (ball_value == 3)
        {
            // Value 3 keeps the emission colour; it has no colour of its own.
            ball.GetComponent<Renderer>().material.mainTexture = ball_t3;
            cont_gameobject.transform.parent.gameObject.GetComponent<TextureFloorUp>().enabled=true;
            cont_gameobject.GetComponent<BoxCollider>().isTrigger = false;
        }
        else if (ball_value == 4)
        {
            // Value 4 comes only from the "Trajery" pickup, which also set Trajery_get and so
            // allows the key box to be taken.
            ball.GetComponent<Renderer>().material.mainTexture = ball_trajery;
            ball_mat.SetColor("_EmissionColor", blue);
            cont_gameobject.transform.parent.gameObject.GetComponent<TextureFloorUp>().enabled=true;
            cont_gameobject.GetComponent<BoxCollider>().isTrigger = false;
        }

    }
}
