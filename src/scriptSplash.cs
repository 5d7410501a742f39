/*
 * Runs a timed splash screen. Update adds frame time, activates the reklam object once after 3
 * seconds, and calls MainMenu every frame once time exceeds 21; close can call it earlier.
 * MainMenu loads the character creator while scriptDatas.firststart is 0 and the main scene
 * otherwise.
 */
using UnityEngine;

public class scriptSplash : MonoBehaviour
{

    public GameObject reklam;
    private float time;
    private bool reklamMegjelent = false;


    public void google_play()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (time <= 21)
        {
            time += Time.deltaTime;
            // The reklamMegjelent flag stops SetActive from running again on every later frame.
            if (time >= 3 && reklamMegjelent == false)
            {
                reklam.SetActive(true);
                reklamMegjelent = true;
            }

        }
        else
        {
            MainMenu();
        }
    }
    public void close()
    {
        MainMenu();

    }
    public void MainMenu()
    {
        if (scriptDatas.firststart == 0)
        {
            Application.LoadLevel("sceneKarakterCreator");
        }
        else
        {
            Application.LoadLevel("sceneMain");
        }
    }
}
