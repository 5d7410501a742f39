/*
 * Barber screen that edits either hair or facial hair, selected by the private hair flag that
 * setHaj and setSzakall set. next, prev and selectColor change the matching scriptDatas field.
 * They then redraw haj_szakall through imageChange, using a sprite path built from the style index
 * and a tint from script_karakter.loadHairColor, and refresh the full preview. saveBarber writes
 * the five look fields to PlayerPrefs, and cancelBarber reads them back into scriptDatas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class script_barber : MonoBehaviour
{
    public Image haj_szakall;
    private static GameObject target;
    /// <summary>
    /// When true, edits go to hair; when false, they go to facial hair. It starts true, which
    /// matches the hair image Start draws.
    /// </summary>
    private bool hair = true;

    public void ShowRewardedAd()
    {
        // This checks that the rewardedVideo placement itself is ready before showing it, and
        // otherwise does nothing.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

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
    // Use this for initialization
    void Start()
    {
        // Here a is 1 to 6, so Start shows a rewarded ad with a chance of 1 in 6.
        int a = UnityEngine.Random.Range(1, 7);
        if (a == 3)
        {
            ShowRewardedAd();
        }

        imageChange(haj_szakall, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, script_karakter.loadHairColor(scriptDatas.haircolor));
    }

    public void next()
    {
        if (hair)
        {
            // Hair cycles 1..7 in both directions.
            if (scriptDatas.hair < 7)
            {
                scriptDatas.hair += 1;
            }
            else
            {
                scriptDatas.hair = 1;
            }
            imageChange(haj_szakall, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, script_karakter.loadHairColor(scriptDatas.haircolor));
        }
        else
        {
            // Facial hair cycles through 1 to 9 here, so pressing next at 9 gives 1.
            if (scriptDatas.facial_hair < 9)
            {
                scriptDatas.facial_hair += 1;
            }
            else
            {
                scriptDatas.facial_hair = 1;
            }
            imageChange(haj_szakall, "gfx/karakter/head/facial_hairs/facial_hair" + scriptDatas.facial_hair, script_karakter.loadHairColor(scriptDatas.facial_haircolor));
        }
        // After the editor image is swapped, loadKarakter refreshes the full character so both
        // views show the same choice.
        script_karakter.loadKarakter(false);
    }

    public void prev()
    {
        if (hair)
        {
            if (scriptDatas.hair > 1)
            {
                scriptDatas.hair -= 1;
            }
            else
            {
                scriptDatas.hair = 7;
            }
            imageChange(haj_szakall, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, script_karakter.loadHairColor(scriptDatas.haircolor));
        }
        else
        {
            if (scriptDatas.facial_hair > 1)
            {
                scriptDatas.facial_hair -= 1;
            }
            else
            {
                // Pressing prev at 1 wraps to 9.
                scriptDatas.facial_hair = 9;
            }
            imageChange(haj_szakall, "gfx/karakter/head/facial_hairs/facial_hair" + scriptDatas.facial_hair, script_karakter.loadHairColor(scriptDatas.facial_haircolor));
        }
        script_karakter.loadKarakter(false);
    }

    public void setHaj()
    {
        hair = true;
        imageChange(haj_szakall, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, script_karakter.loadHairColor(scriptDatas.haircolor));
    }

    public void setSzakall()
    {
        hair = false;
        imageChange(haj_szakall, "gfx/karakter/head/facial_hairs/facial_hair" + scriptDatas.facial_hair, script_karakter.loadHairColor(scriptDatas.facial_haircolor));
    }

    /// <summary>
    /// The colour index from the button is stored unchanged in whichever colour field the hair flag
    /// selects. The image is then retinted with it.
    /// </summary>
    public void selectColor(int color)
    {
        if (hair)
        {
            scriptDatas.haircolor = color;
            imageChange(haj_szakall, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, script_karakter.loadHairColor(scriptDatas.haircolor));
        }
        else
        {
            scriptDatas.facial_haircolor = color;
            imageChange(haj_szakall, "gfx/karakter/head/facial_hairs/facial_hair" + scriptDatas.facial_hair, script_karakter.loadHairColor(scriptDatas.facial_haircolor));

        }
        script_karakter.loadKarakter(false);
    }

    /// <summary>
    /// Loads a sprite from a Resources path and replaces the image colour with the tint. For
    /// example, hair 3 loads gfx/karakter/head/hairs/hair3.
    /// </summary>
    public static void imageChange(Image img, string newSprite, Color newColor)
    {
        img.sprite = Resources.Load<Sprite>(newSprite);
        img.color = newColor;
    }

    public void saveBarber()
    {
        // These keys are the same ones scriptKarakterCreator.SaveDatas writes, so this overwrites
        // the look stored there.
        PlayerPrefs.SetInt("skincolor", scriptDatas.skincolor);
        PlayerPrefs.SetInt("hair", scriptDatas.hair);
        PlayerPrefs.SetInt("haircolor", scriptDatas.haircolor);
        PlayerPrefs.SetInt("facial_hair", scriptDatas.facial_hair);
        PlayerPrefs.SetInt("facial_haircolor", scriptDatas.facial_haircolor);
    }

    public void cancelBarber()
    {
        // GetInt returns 0 for a key that is missing. Only the scriptDatas fields are restored
        // here; no image is redrawn in this method.
        scriptDatas.skincolor = PlayerPrefs.GetInt("skincolor");
        scriptDatas.hair = PlayerPrefs.GetInt("hair");
        scriptDatas.haircolor = PlayerPrefs.GetInt("haircolor");
        scriptDatas.facial_hair = PlayerPrefs.GetInt("facial_hair");
        scriptDatas.facial_haircolor = PlayerPrefs.GetInt("facial_haircolor");
    }
}
