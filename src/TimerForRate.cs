/*
 * Each frame reads the shared elapsed time from TimerText, floors it to whole seconds through an
 * mm:ss string, and logs a rate at exactly 5, 10 or 15 seconds.
 */
using UnityEngine;

public class TimerForRate : MonoBehaviour
{
 

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        setGetRate();
    }
    private void setGetRate()
    {
        string strTime = ConvertTimeToString(TimerText.timerc);
        // The round trip floors the time: 10.7 becomes "00:10" and then 10, so a match repeats on
        // every frame of that second.
        float getTime = ConverStringToTime(strTime);
        print("Time::"+getTime);
       if (getTime==5)
        {
            print("rate:::::5");
        }
       else  if (getTime==10)
        {
            print("rate::::4");
        }
       else if (getTime==15)
        {
            print("rate:::3");
        }
       



    }
    private string ConvertTimeToString(float timerc)
    {
        int minutes = Mathf.FloorToInt(timerc / 60);
        int seconds = Mathf.FloorToInt(timerc - minutes * 60);
        string strTime = string.Format("{0:00}:{1:00}", minutes, seconds);
        return strTime;
    }
    private float ConverStringToTime(string strtime)
    {
        float minute = float.Parse(strtime.Substring(0, 2));
        float second = float.Parse(strtime.Substring(3, 2));

        return minute * 60 + second;
    }
}
