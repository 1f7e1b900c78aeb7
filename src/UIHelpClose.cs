/*
 * Two button handlers swap panels: each activates the first child of a named object and then hides
 * the object this script is on.
 */
using UnityEngine;

public class UIHelpClose : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnClick_Help_Open()
    {
        GameObject.Find("CanvInstruction").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }

    public void OnClick_Help_Close()
    {
        GameObject.Find("MainMenu").transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
