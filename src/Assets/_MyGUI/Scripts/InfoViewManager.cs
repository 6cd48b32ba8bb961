using UnityEngine;

public class InfoViewManager : MonoBehaviour
{
	public GameObject LevelUpView;

	public void ViewLevelUp()
	{
		LevelUpView.SetActive(true);
	}
}
