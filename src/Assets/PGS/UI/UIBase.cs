/*
 * Base for immediate-mode GUI elements. On enable an element registers in UIManager.GUIElements
 * under a depth key, and on disable removes itself. Each OnGUI pass UIManager calls Check, which
 * recomputes the screen rect from UICamera and lets the subclass draw via CheckElement. On Start
 * the transform and font are scaled by screen width over target width, and position is adjusted
 * for aspect mismatch.
 */
using UnityEngine;

[ExecuteInEditMode]
public abstract class UIBase : MonoBehaviour {
	[HideInInspector]public Rect RectElement;
	/// <summary>
	/// Last computed rect; CalculateRect returns it unchanged (initially zero) when no UI camera
	/// exists.
	/// </summary>
	private Rect rect = new Rect(0,0,0,0);

	public UIData	UI_Data;
	bool reposition;
	public	RectIdentification rectIdentification;
	private float	Depth;
	private Vector3	pos;
	private Vector2 elementSize;
	private Vector3	startPosition;
	private int	startFontSize;

	/// <summary>
	/// Guards one-time capture of start position, font size and depth; registration still repeats
	/// on every enable.
	/// </summary>
	bool init;
	bool initSize;
	Vector3 defaultScale;

	protected abstract void CheckElement();

	public	enum RectIdentification{
		Automatic,
		Manual
	}

	public void Check(){

		RectElement = CalculateRect();
		CheckElement();
	}
	void OnEnable(){


	
		Init ();
	
	
	}

	void OnDisable(){

		if(UIManager.GUIElements.Count > 0){
			// Finds this element's current slot, since its key may have been bumped on insertion.
			int id = UIManager.GUIElements.IndexOfValue(this);
			UIManager.RemoveGuiElement(id);
		}

	}

	void	Init(){



		if(!init){
			init = true;

			startPosition = transform.localPosition;
			if(UI_Data != null)
			{
				startFontSize = 	UI_Data.Style.fontSize;
			}

			// Negated z makes farther elements sort first and draw underneath: z 5 gives key -5,
			// drawn before z 1 with key -1.
			Depth = -transform.position.z;
			RectElement = CalculateRect();
		}
		AddElement();

	}
	
	void Awake(){
		defaultScale = transform.localScale;
		}
	// Use this for initialization
	void Start () {

		InitSize ();
		InitPosition ();

	}
	
	public void InitSize(){

		if(!initSize){
			initSize = true;
			if(UIManager.instance){
				
				// For example, a 1536-wide screen with a 768 target gives k 2.
				float k = UIManager.instance.GetScale();
				SetScale(k);
				SetFontSize(k);
			}
		}
		}
	
	void InitPosition(){
		if(UIManager.instance){
			float	ratio = UIManager.instance.GetRatio();
			float	sWidth = Screen.width;
			float	sHeight = Screen.height;
			float	mRation = sWidth/sHeight;
			// The current aspect over the target aspect; equal aspects give 1 and skip
			// repositioning.
			float	k = (mRation/ratio);
			
			if(k != 1f ){
				
				SetPosition(k);
			}
		}
	}

	/// <summary>
	/// SortedList rejects duplicate keys, so a collision bumps Depth by 0.01 and retries; a second
	/// element at -1 lands at -0.99.
	/// </summary>
	void AddElement(){

		try{
		UIManager.GUIElements.Add(Depth,this);
		}catch(System.Exception e){

			Depth += 0.01f;
			AddElement();}
	}

	/// <summary>
	/// Converts to screen space, then to offsets from screen centre with y flipped: on an 800x600
	/// screen, point (600,300) gives x 200, y 0.
	/// </summary>
	Rect	CalculateRect(){

		if(UIManager.UICamera){
			pos = UIManager.UICamera.WorldToScreenPoint(transform.position);
			
			if(rectIdentification == RectIdentification.Manual){
				
				rect = new Rect(pos.x - Screen.width / 2,Screen.height / 2 - pos.y,
				                UI_Data.ManualSize.x * transform.localScale.x,UI_Data.ManualSize.y  * transform.localScale.y);
			}
			else
			{if(elementSize == Vector2.zero)
				{
					elementSize = GetElementSize();
				}				
				rect= new Rect(pos.x - Screen.width / 2,Screen.height / 2 - pos.y,
				               elementSize.x * transform.localScale.x,elementSize.y  * transform.localScale.y);
			}
		}
		return rect;
	}

	public	void	SetRect(Rect rect){
		
		RectElement = rect;
		
	}

	public	Rect	GetRect(){
		return RectElement;
	}

	Vector2	GetElementSize(){
		Vector2 size = Vector2.zero;
		// Exact type match, so only UIDrawTexture and UIButton themselves get a size; any other
		// type yields zero.
		if(GetType() == typeof(UIDrawTexture))
		{
			if(UI_Data != null && UI_Data.Image){
				size = new Vector2(UI_Data.Image.width,UI_Data.Image.height);
			}
		}else if(GetType() == typeof(UIButton)){
			
			if(UI_Data != null && UI_Data.Style.normal.background){
				size = new Vector2(UI_Data.Style.normal.background.width,UI_Data.Style.normal.background.height);
			}
		}
		return size;
	}

	public	void	SetScale(float scale){
		
		// Multiplies the current scale, so repeated calls compound; the initSize guard keeps Start
		// from applying it twice.
		transform.localScale = new Vector3(transform.localScale.x * scale,transform.localScale.y * scale,transform.localScale.z);
	}

	public	void	SetPosition(float delta){
		
		// Scales the start offset by delta: start (100,50) with delta 1.2 gives (120,60).
		float	newY = startPosition.y + startPosition.y * (delta -1);
		float	newX = startPosition.x + startPosition.x * (delta - 1);

		transform.localPosition = new Vector3(newX,newY,transform.position.z);	
	}

	void	SetFontSize(float scale){
		
		// Scales from the font size captured in Init, so repeated calls do not compound.
		UI_Data.Style.fontSize = (int)(startFontSize * scale);


	}

}
