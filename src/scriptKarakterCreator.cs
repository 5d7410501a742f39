/*
 * Resets the stats in scriptDatas to starting values when the character creation scene opens, then
 * lets UI buttons cycle skin colour, hair and facial hair. After each change it rewrites the
 * matching label and redraws the preview through script_karakter. OK stores everything in
 * PlayerPrefs through SaveDatas before loading sceneMain. Setting firststart to 1 matters because
 * scriptSplash.MainMenu sends the player here only while scriptDatas.firststart is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class scriptKarakterCreator : MonoBehaviour
{

    /// <summary>
    /// These labels show the current index of each choice. Start writes them, and so does every
    /// handler that changes that choice.
    /// </summary>
    public Text txt_karacter;
    public Text txt_hair;
    public Text txt_facial_hair;

    // Use this for initialization
    void Start()
    {
        //Datok
        scriptDatas.firststart = 1;
        // Starting values are level 1, the first variant of each look field, zero for the body
        // stats and both cucc fields, and energy 100. They stay in memory until SaveDatas writes
        // them.
        scriptDatas.level = 1;
        scriptDatas.skincolor = 1;
        scriptDatas.hair = 1;
        scriptDatas.haircolor = 1;
        scriptDatas.facial_hair = 1;
        scriptDatas.facial_haircolor = 1;
        scriptDatas.fat = 0;
        scriptDatas.energy = 100;
        scriptDatas.thigh = 0;
        scriptDatas.calf = 0;
        scriptDatas.abs = 0;
        scriptDatas.arm = 0;
        scriptDatas.ubody = 0;
        scriptDatas.cucc = 0;
        scriptDatas.cuccmennyi = 0;

        txt_karacter.text = "CHARACTER " + scriptDatas.skincolor;
        txt_hair.text = "HAIR " + scriptDatas.hair;
        txt_facial_hair.text = "FACIAL HAIR " + scriptDatas.facial_hair;
        // Redraws the preview from the freshly reset values so it matches the labels.
        script_karakter.loadKarakter(false);
    }

    public void nextKarakter()
    {
        // Skin colour cycles through 1 to 6. Hair colour and facial hair colour move by the same
        // step, so they stay paired with the skin index. At 6, pressing next sets all three to 1
        // instead of incrementing.
        if (scriptDatas.skincolor < 6)
        {
            scriptDatas.skincolor++;
            //Ha bőrszín változik a haj és szakáll szín is vág 
            scriptDatas.haircolor++;
            scriptDatas.facial_haircolor++;
        }
        else
        {
            scriptDatas.skincolor = 1;
            scriptDatas.haircolor = 1;
            scriptDatas.facial_haircolor = 1;
        }
        txt_karacter.text = "CHARACTER " + scriptDatas.skincolor;
        // The new skin index goes to loadSkinColor first, and loadKarakter then redraws the whole
        // preview.
        script_karakter.loadSkinColor(scriptDatas.skincolor);
        script_karakter.loadKarakter(false);

    }
    public void prevKarakter()
    {
        // This mirrors nextKarakter. From 1, all three fields wrap to 6.
        if (scriptDatas.skincolor > 1)
        {
            scriptDatas.skincolor--;
            //Ha bőrszín változik a haj és szakáll szín is vág 
            scriptDatas.haircolor--;
            scriptDatas.facial_haircolor--;
        }
        else
        {
            scriptDatas.skincolor = 6;
            scriptDatas.haircolor = 6;
            scriptDatas.facial_haircolor = 6;
        }
        txt_karacter.text = "CHARACTER " + scriptDatas.skincolor;
        script_karakter.loadSkinColor(scriptDatas.skincolor);
        script_karakter.loadKarakter(false);

    }
    public void nextHair()
    {
        // In this scene hair cycles only between 1 and 2, so pressing next at 2 gives 1.
        if (scriptDatas.hair < 2)
            scriptDatas.hair++;
        else
            scriptDatas.hair = 1;

        txt_hair.text = "HAIR " + scriptDatas.hair;
        script_karakter.loadKarakter(false);


    }
    public void prevHair()
    {
        // Pressing prev at 1 wraps to 2.
        if (scriptDatas.hair > 1)
            scriptDatas.hair--;
        else
            scriptDatas.hair = 2;

        txt_hair.text = "HAIR " + scriptDatas.hair;
        script_karakter.loadKarakter(false);

    }
    public void nextFacial_hair()
    {
        // Facial hair uses the same two-value cycle as hair: 1 goes to 2 and 2 goes to 1.
        if (scriptDatas.facial_hair < 2)
            scriptDatas.facial_hair++;
        else
            scriptDatas.facial_hair = 1;

        txt_facial_hair.text = "FACIAL HAIR " + scriptDatas.facial_hair;
        script_karakter.loadKarakter(false);

    }
    public void prevFacial_hair()
    {
        if (scriptDatas.facial_hair > 1)
            scriptDatas.facial_hair--;
        else
            scriptDatas.facial_hair = 2;

        txt_facial_hair.text = "FACIAL HAIR " + scriptDatas.facial_hair;
        script_karakter.loadKarakter(false);

    }

    /// <summary>
    /// Each key matches its field's name, so any code reading the values back must use the same
    /// strings. script_barber uses these keys for the five look fields.
    /// </summary>
    public void SaveDatas()
    {
        PlayerPrefs.SetInt("firststart", scriptDatas.firststart);
        PlayerPrefs.SetInt("level", scriptDatas.level);
        PlayerPrefs.SetInt("skincolor", scriptDatas.skincolor);
        PlayerPrefs.SetInt("hair", scriptDatas.hair);
        PlayerPrefs.SetInt("haircolor", scriptDatas.haircolor);
        PlayerPrefs.SetInt("facial_hair", scriptDatas.facial_hair);
        PlayerPrefs.SetInt("facial_haircolor", scriptDatas.facial_haircolor);
        PlayerPrefs.SetInt("fat", scriptDatas.fat);
        PlayerPrefs.SetInt("energy", scriptDatas.energy);
        PlayerPrefs.SetInt("thigh", scriptDatas.thigh);
        PlayerPrefs.SetInt("calf", scriptDatas.calf);
        PlayerPrefs.SetInt("abs", scriptDatas.abs);
        PlayerPrefs.SetInt("arm", scriptDatas.arm);
        PlayerPrefs.SetInt("ubody", scriptDatas.ubody);
        PlayerPrefs.SetInt("cucc", scriptDatas.cucc);
        PlayerPrefs.SetInt("cuccmennyi", scriptDatas.cuccmennyi);
    }

    public void OK()
    {
        // Saving happens before the scene change, so the chosen look and firststart = 1 are stored
        // by the time sceneMain loads.
        SaveDatas();
        Application.LoadLevel("sceneMain");
    }
}
