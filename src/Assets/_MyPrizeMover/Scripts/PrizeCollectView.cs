/*
 * Shows a collected prize. VievPrizeTexture picks one of ten textures for the target UI texture,
 * spawns a stripped display copy of the prize object, and schedules CloseView after the prize
 * sound's length. CloseView destroys the copy and hides the panel. While the panel is active,
 * Update hides it in ViewMenu mode and otherwise keeps it shown.
 */
using UnityEngine;


[System.Serializable]
public class ViewPrizeTexture
{
	public Texture2D TexturePrize1 = null;
	public Texture2D TexturePrize2 = null;
	public Texture2D TexturePrize3 = null;
	public Texture2D TexturePrize4 = null;
	public Texture2D TexturePrize5 = null;
	public Texture2D TexturePrize6 = null;
	public Texture2D TexturePrize7 = null;
	public Texture2D TexturePrize8 = null;
	public Texture2D TexturePrize9 = null;
	public Texture2D TexturePrize10 = null;
}

public class PrizeCollectView : MonoBehaviour
{
	public ViewPrizeTexture PrizeTexture = null;
	public UIDrawTexture TargerTexture = null;
	/// <summary>
	/// Holds the copy made by the latest VievPrizeTexture call, which CloseView destroys.
	/// </summary>
	private GameObject prize;

		
	void OnEnable()
	{
		if(null == TargerTexture){

			Debug.LogError("TargerTexture is not assigned!");
		}
	}
	
	public void VievPrizeTexture(int number, GameObject _prize)
	{
		// Numbers 1 to 10 select a texture, and any other value leaves the image unchanged.
		switch( number )
		{
		case 1: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize1; break;
		case 2: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize2; break;
		case 3: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize3; break;
		case 4: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize4; break;
		case 5: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize5; break;
		case 6: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize6; break;
		case 7: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize7; break;
		case 8: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize8; break;
		case 9: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize9; break;
		case 10: TargerTexture.UI_Data.Image = PrizeTexture.TexturePrize10; break;
		}
		
		if(_prize)
		{
			prize = (GameObject) Instantiate(_prize);
			prize.transform.position = new Vector3(0, 12, 13);
			prize.transform.rotation = Quaternion.identity;
			// Strips CoinBase, physics and child objects so the copy only sits on display.
			if (prize.GetComponent<CoinBase>()!=null)
			{
				Destroy(prize.GetComponent<CoinBase>());	
			}
			if (prize.GetComponent<Rigidbody>()!=null)
			{
				Destroy(prize.GetComponent<Rigidbody>());	
			}
			if (prize.GetComponent<MeshCollider>()!=null)
			{
				Destroy(prize.GetComponent<MeshCollider>());	
			}
			foreach (Transform child in prize.transform) {
					Destroy(child.gameObject);
				}
		}
		
		// Without a SoundManager, the view closes after 3 seconds.
		float time = 0.0f;
		if(SoundManager.instance!=null){
			time = SoundManager.instance.GetPrizeSoundLenght();
		}else{
			time = 3.0f;	
		}
		Invoke("CloseView", time);
	}
		
	void Update()
	{
	// Update runs only while this object is active, so this hides the view once the game enters
	// ViewMenu mode.
	if( GameManager.instance.gameMode == GameManager.GameMode.ViewMenu )
		{
			gameObject.SetActive(false);	
		}else{
				gameObject.SetActive(true);	
			}
	}
	
	void CloseView()
	{
		if(prize)
		{
			Destroy(prize);
		}
		gameObject.SetActive ( false );
	}
}
