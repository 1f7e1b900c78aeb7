/*
 * Plays a sound and stops the camera from following when the start canvas appears; OnClickOk then
 * switches to the input canvas, shows the current level's object, and resumes play.
 */
using UnityEngine;

public class UICanvasBegin : MonoBehaviour
{
    public AudioClip canvasSound;
    // Use this for initialization
    void Start()
    {
        gameObject.AddComponent<AudioSource>().PlayOneShot(canvasSound);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = false;
    }

    public void OnClickOk()
    {


        GameObject.Find("CanvasBegin").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);
        // For CurrentLevel 3, this finds "Level3" and its child "L3".
        GameObject.Find("Level"+GameLoader.CurrentLevel).transform.Find("L" +GameLoader.CurrentLevel).gameObject.SetActive(true);
        Time.timeScale = 1;
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true ;


    }
  

}
