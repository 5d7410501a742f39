/*
 * Button handlers that load scenes by name. The five training handlers also store their number, 1
 * to 5, in scriptDatas.menu, which scriptMain resets to 0 in its Start. The Eat and Main handlers
 * leave menu unchanged.
 */
using UnityEngine;

public class scriptSetScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void SetSeceneTrain1()
    {
        Application.LoadLevel("sceneTrain1");
        scriptDatas.menu = 1;
    }
    public void SetSeceneTrain2()
    {
        Application.LoadLevel("sceneTrain2");
        scriptDatas.menu = 2;
    }
    public void SetSeceneTrain3()
    {
        Application.LoadLevel("sceneTrain3");
        scriptDatas.menu = 3;
    }
    public void SetSeceneTrain4()
    {
        Application.LoadLevel("sceneTrain4");
        scriptDatas.menu = 4;
    }
    public void SetSeceneTrain5()
    {
        Application.LoadLevel("sceneTrain5");
        scriptDatas.menu = 5;
    }
    public void SetSeceneEat()
    {
        Application.LoadLevel("sceneEat");
    }
    public void SetSeceneMain()
    {
        Application.LoadLevel("sceneMain");
    }
    
}
