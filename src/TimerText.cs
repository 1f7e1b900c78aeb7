/*
 * Adds up elapsed time in a static field shared with other scripts and shows it as mm:ss on this
 * object's Text each physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerText : MonoBehaviour
{
    public static int rate = 5;

    public static float timerc;
    // Use this for initialization
    void Start()
    {
        
        timerc = 0f;
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, deltaTime gives the fixed step.
        timerc += Time.deltaTime;
        int minutes = Mathf.FloorToInt(timerc / 60);
        // Example: 125.4 gives 2 minutes, then 5 seconds, shown as "02:05".
        int seconds = Mathf.FloorToInt(timerc - minutes * 60);
        string strTime = string.Format("{0:00}:{1:00}", minutes, seconds);
        gameObject.GetComponent<Text>().text =" "+ strTime;
	}
    public void timer_set_zero()
    {

        timerc = 0f;
    }
}
