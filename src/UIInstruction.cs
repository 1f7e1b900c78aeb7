/*
 * Pauses play while the instruction panel is shown: enabling it freezes time, puts the player's
 * rigidbody to sleep, disables camera follow and hides the first child of CanvasInput. OnclickOk
 * undoes the time, camera and input changes and hides the panel.
 */
using UnityEngine;

public class UIInstruction : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }
    void OnEnable()
    {
        // Each show pauses the game until Ok.
        Time.timeScale = 0;
        GameObject.Find("Player").GetComponent<Rigidbody>().Sleep();
        GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = false;
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(false);
        print("Instruction canv...");
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void OnclickOk()
    {
        Time.timeScale = 1.0f;
        this.gameObject.SetActive(false);
        GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(Vector3.zero);
        GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
        GameObject.Find("CanvasInput").transform.GetChild(0).gameObject.SetActive(true);

    }
}
