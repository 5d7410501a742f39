/*
 * Drives the main menu. Start may show a rewarded ad that passes 100 to scriptDatas.SetEnergy when
 * watched to the end, and it resets scriptDatas.menu to 0. Below level 2 it puts locked sprites on
 * the barber and supplement buttons. It hides the four kocsi and csaj images and then reveals some
 * of them by level. The exit panel is moved on and off screen through its localPosition, and the
 * other handlers load scenes or open external pages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class scriptMain : MonoBehaviour
{

    public GameObject reklam;
    public Button btn_barber;
    public Button btn_suppliement;

    public Image img_kocsi1;
    public Image img_kocsi2;
    public Image img_csaj1;
    public Image img_csaj2;

    public Image img_exit;

    private float time;
    private bool reklamMegjelent = false;
    private int number;
    private int randomnumberReklam;

    public void google_play()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleapp");
    }

    // Use this for initialization
    void Start()
    {
        randomnumberReklam = Random.Range(1, 8);

        // With integer arguments Random.Range excludes the upper bound, so number is 0 to 6. The
        // ad path therefore runs with a chance of 1 in 7, and only if an ad is ready.
        number = Random.Range(0, 7);
        if (number == 2)
        {
            if (Advertisement.IsReady())
            {
                ShowRewardedAd();
            }
        }

        scriptDatas.menu = 0;
        if (scriptDatas.level < 2)
        {
            btn_barber.image.sprite = Resources.Load<Sprite>("gfx/main/button_barber_lck");
            btn_suppliement.image.sprite = Resources.Load<Sprite>("gfx/main/button_suppliement_lck");
        }
        // The exit panel waits off screen at x -1500 until showExit moves it to 0.
        img_exit.transform.localPosition = new Vector2(-1500, 0);
        // All four images start at alpha 0. The switch then sets alpha 1 on the ones for the
        // current level; for example, level 3 shows img_kocsi1 and img_csaj2, while level 1 and
        // anything above 5 show none.
        img_kocsi1.color = new Color(1, 1, 1, 0);
        img_kocsi2.color = new Color(1, 1, 1, 0);
        img_csaj1.color = new Color(1, 1, 1, 0);
        img_csaj2.color = new Color(1, 1, 1, 0);

        switch (scriptDatas.level)
        {
            case 2: img_kocsi1.color = new Color(1, 1, 1, 1); break;
            case 3:
                img_kocsi1.color = new Color(1, 1, 1, 1);
                img_csaj2.color = new Color(1, 1, 1, 1);
                break;
            case 4:
                img_kocsi2.color = new Color(1, 1, 1, 1);
                img_csaj2.color = new Color(1, 1, 1, 1);
                break;
            case 5:
                img_kocsi2.color = new Color(1, 1, 1, 1);
                img_csaj1.color = new Color(1, 1, 1, 1);
                break;
            default:
                break;
        }
    }

    public void ShowRewardedAd()
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
    }

    /// <summary>
    /// Only a finished view grants energy. The skipped and failed results just log.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {

        if (result == ShowResult.Finished)
        {
            Debug.Log("The ad was successfully shown.");
            scriptDatas.SetEnergy(100);
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.Log("The ad was skipped before reaching the end.");
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("The ad failed to be shown.");
        }
    }

    public void setSceneBarber()
    {
        Application.LoadLevel("sceneBarber");
    }

    public void setSceneSupplie()
    {
        Application.LoadLevel("sceneSupplement");
    }

    public void HideBubi()
    {
        scriptHUD.hideBubi();
    }

    public void showExit()
    {
        // Here a is 1 to 4, so a plain ad shows with a chance of 1 in 4, if one is ready, before
        // the panel appears.
        int a = Random.Range(1, 5);
        if (a == 2)
            if (Advertisement.IsReady()) { Advertisement.Show(); }

        img_exit.transform.localPosition = new Vector2(0, 0);

    }
    public void ExitYES()
    {
        Application.Quit();
    }
    public void ExitNO()
    {
        // This parks the panel at +1500, the side opposite where Start parks it. showExit brings
        // it back to 0 from either side.
        img_exit.transform.localPosition = new Vector2(1500, 0);

    }

    public void facebook()
    {
        Application.OpenURL("https://www.facebook.com/examplegamepage");
    }
}
