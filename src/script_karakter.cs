using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The character figure in the creator and barber scenes: its callers call it statically, so Awake
/// keeps the body, hair and facial hair images in static fields for loadKarakter to redraw.
/// </summary>
public class script_karakter : MonoBehaviour
{
    public Image img_body;
    public Image img_hair;
    public Image img_facial_hair;

    private static Image body;
    private static Image hair;
    private static Image facial_hair;

    private static Color[] skinColors =
    {
        new Color(1f, 0.87f, 0.77f, 1), new Color(0.96f, 0.78f, 0.64f, 1), new Color(0.87f, 0.67f, 0.5f, 1),
        new Color(0.74f, 0.53f, 0.36f, 1), new Color(0.55f, 0.37f, 0.24f, 1), new Color(0.36f, 0.24f, 0.16f, 1)
    };

    private static Color[] hairColors =
    {
        new Color(0.1f, 0.1f, 0.1f, 1), new Color(0.35f, 0.2f, 0.1f, 1), new Color(0.6f, 0.4f, 0.2f, 1),
        new Color(0.95f, 0.85f, 0.5f, 1), new Color(0.7f, 0.25f, 0.1f, 1), new Color(0.6f, 0.6f, 0.6f, 1)
    };

    void Awake()
    {
        body = img_body;
        hair = img_hair;
        facial_hair = img_facial_hair;
    }

    public static Color loadSkinColor(int skincolor)
    {
        return skinColors[skincolor - 1];
    }

    public static Color loadHairColor(int haircolor)
    {
        return hairColors[haircolor - 1];
    }

    public static void loadKarakter(bool flag)
    {
        body.color = loadSkinColor(scriptDatas.skincolor);
        script_barber.imageChange(hair, "gfx/karakter/head/hairs/hair" + scriptDatas.hair, loadHairColor(scriptDatas.haircolor));
        script_barber.imageChange(facial_hair, "gfx/karakter/head/facial_hairs/facial_hair" + scriptDatas.facial_hair, loadHairColor(scriptDatas.facial_haircolor));
    }
}
