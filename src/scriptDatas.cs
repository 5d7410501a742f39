using UnityEngine;

/// <summary>
/// The player's profile, shared by every scene. Each field that the character creator saves starts
/// from PlayerPrefs under the same key name, so a returning player's profile comes back after a
/// restart; menu and trainings are never saved and start at 0.
/// </summary>
public static class scriptDatas
{
    public static int firststart = PlayerPrefs.GetInt("firststart");
    public static int level = PlayerPrefs.GetInt("level");
    public static int skincolor = PlayerPrefs.GetInt("skincolor");
    public static int hair = PlayerPrefs.GetInt("hair");
    public static int haircolor = PlayerPrefs.GetInt("haircolor");
    public static int facial_hair = PlayerPrefs.GetInt("facial_hair");
    public static int facial_haircolor = PlayerPrefs.GetInt("facial_haircolor");
    public static int fat = PlayerPrefs.GetInt("fat");
    public static int energy = PlayerPrefs.GetInt("energy");
    public static int thigh = PlayerPrefs.GetInt("thigh");
    public static int calf = PlayerPrefs.GetInt("calf");
    public static int abs = PlayerPrefs.GetInt("abs");
    public static int arm = PlayerPrefs.GetInt("arm");
    public static int ubody = PlayerPrefs.GetInt("ubody");
    public static int cucc = PlayerPrefs.GetInt("cucc");
    public static int cuccmennyi = PlayerPrefs.GetInt("cuccmennyi");
    public static int menu;
    public static int trainings;

    public static void SetEnergy(int energy)
    {
        scriptDatas.energy = energy;
        PlayerPrefs.SetInt("energy", energy);
    }

    public static void SetCucc(int cucc, int mennyi)
    {
        scriptDatas.cucc = cucc;
        cuccmennyi = mennyi;
        PlayerPrefs.SetInt("cucc", cucc);
        PlayerPrefs.SetInt("cuccmennyi", mennyi);
    }
}
