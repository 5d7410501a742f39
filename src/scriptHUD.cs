using UnityEngine;

/// <summary>
/// The HUD of the main and supplement scenes: Awake keeps its speech bubble static so that
/// hideBubi can hide it.
/// </summary>
public class scriptHUD : MonoBehaviour
{
    public GameObject bubi;

    private static GameObject staticBubi;

    void Awake()
    {
        staticBubi = bubi;
    }

    public static void hideBubi()
    {
        staticBubi.SetActive(false);
    }
}
