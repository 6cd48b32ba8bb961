/*
 * At Start, shifts the panel vertically by how far the screen aspect differs from UIManager's
 * target aspect. Only Down and VCenter move anything, and only when a UIManager instance exists.
 * ClickIsContains always returns false, and SetYReposition is true only for Top.
 */
using UnityEngine;

public class UIPanel : MonoBehaviour {

	public enum		ConsideYReposition{
		None,
		Left,
		Right,
		Top,
		Down,
		VCenter,
	}
	public	ConsideYReposition		consideYReposition;

	// Use this for initialization
	void Start () {

		switch(consideYReposition){

			case ConsideYReposition.Left:

				break;
			case ConsideYReposition.Right:
				break;
			case ConsideYReposition.Top:
				break;
			case ConsideYReposition.Down:

				if(UIManager.instance){
					
					float	ratio = UIManager.instance.GetRatio();
					float	sWidth = Screen.width;
					float	sHeight = Screen.height;
					float	mRation = sWidth/sHeight;
					// Target 1.778 on a 1.333 screen gives delta -0.444, moving the panel by about
					// -124.
					float	delta = (mRation - ratio);
					transform.localPosition = 
						new Vector3(transform.localPosition.x,transform.localPosition.y +  delta * 280,transform.localPosition.z);	
					
				}

				break;
			case ConsideYReposition.VCenter:
				
				if(UIManager.instance){
					
					float	ratio = UIManager.instance.GetRatio();
					float	sWidth = Screen.width;
					float	sHeight = Screen.height;
					float	mRation = sWidth/sHeight;
					// Half the aspect difference scaled by 100: the same screens give -0.222, a
					// shift of about -22.
					float	delta = (mRation - ratio)/2;
					transform.localPosition = 
						new Vector3(transform.localPosition.x,transform.localPosition.y +  delta * 100,transform.localPosition.z);
					
				}
				break;




		}

	}

	public	bool	ClickIsContains(Vector3 inputPosition){
		return false;
	}

	void	CheckUIElements(float scale){



	}
	bool	SetYReposition(){

		if(consideYReposition == ConsideYReposition.Top){

			return true;
		}else{


			return false;
		}
	}
}
