/*
 * Supplement screen. Each of the four handlers passes its own fixed pair of numbers to
 * scriptDatas.SetCucc, resets scriptDatas.trainings to 0 and reapplies the button sprites.
 * loadButtons puts locked sprites on all four buttons while trainings is below ttalap. It also
 * locks buttons 2, 3 and 4 while level is below 3, 4 and 5 respectively.
 */
using UnityEngine;
using UnityEngine.UI;

public class scriptSupplement : MonoBehaviour
{

    public Button btn_1;
    public Button btn_2;
    public Button btn_3;
    public Button btn_4;

    int tt;
    /// <summary>
    /// This is the training count at which the all-buttons lock stops applying.
    /// </summary>
    int ttalap = 5;
    // Use this for initialization
    void Start()
    {
        loadButtons();
        tt = ttalap - scriptDatas.trainings;

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void cucc1()
    {
        // The argument pairs differ per button: (1,3), (2,2), (3,3) and (4,3).
        scriptDatas.SetCucc(1, 3);
        // Resetting trainings to 0 drops it below ttalap, so the loadButtons call that follows
        // locks all four buttons again.
        scriptDatas.trainings = 0;
        loadButtons();
    }
    public void cucc2()
    {
        scriptDatas.SetCucc(2, 2);
        scriptDatas.trainings = 0;
        loadButtons();

    }
    public void cucc3()
    {
        scriptDatas.SetCucc(3, 3);
        scriptDatas.trainings = 0;
        loadButtons();

    }
    public void cucc4()
    {
        scriptDatas.SetCucc(4, 3);
        scriptDatas.trainings = 0;
        loadButtons();

    }

    public void HideBubi()
    {
        scriptHUD.hideBubi();
    }


    public void Exit()
    {
        Application.LoadLevel("sceneMain");
    }

    void loadButtons()
    {
        // This method only ever sets locked sprites and never restores others. For example, at
        // level 3 with 5 trainings, only btn_3 and btn_4 get locked sprites.
        if (scriptDatas.trainings < ttalap)
        {
            btn_1.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn1_lck");
            btn_2.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn2_lck");
            btn_3.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn3_lck");
            btn_4.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn4_lck");
        }
        if (scriptDatas.level < 3)
        {
            btn_2.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn2_lck");
        }
        if (scriptDatas.level < 4)
        {
            btn_3.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn3_lck");
        }
        if (scriptDatas.level < 5)
        {
            btn_4.image.sprite = Resources.Load<Sprite>("gfx/supplement/btn4_lck");
        }
        // This is ttalap minus trainings. For example, it gives 5 right after a purchase resets
        // trainings to 0.
        tt = ttalap - scriptDatas.trainings;
    }

}
