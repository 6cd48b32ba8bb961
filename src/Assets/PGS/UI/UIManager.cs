/*
 * Drives GUI elements. Elements live in a static depth-sorted list and are checked in key order
 * each OnGUI pass. OnEnable publishes this instance and its camera, and stores the target aspect
 * ratio used by elements for scaling and repositioning.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIManager : MonoBehaviour {

	public static UIManager instance;
	public static Camera UICamera;
	
	public Vector2	TargetResolution;
	[HideInInspector]public float	ratio;
	public static SortedList<float, UIBase> GUIElements = new SortedList<float,UIBase>();


	void OnGUI(){

		if(GUIElements.Count > 0){
			
			if(GUIElements.Count > 0){
				// Iterates a copy so elements added or removed during Check do not break
				// enumeration.
				foreach(KeyValuePair<float, UIBase> element in new SortedList<float, UIBase>(GUIElements)){
					element.Value.Check();
				}
			}
		}
	}
	void OnEnable(){

		instance = this;
		UICamera = GetComponent<Camera>();

		// For example, a 1024x768 target gives ratio 1.333.
		ratio = TargetResolution.x / TargetResolution.y;



	}

	public	float	GetScale(){
		// Width-only scale: screen width 1536 with target 768 gives 2.
		return Screen.width / TargetResolution.x ;
	}
	
	
	public	float	GetRatio(){
		return ratio;
	}
	
	public	static	void	AddGuiElement(float depth,UIBase element){
		AddElement(depth,element);
	}


	/// <summary>
	/// Duplicate keys throw, so the depth is bumped by 0.01 and retried until a free key is found.
	/// </summary>
	public static void	AddElement(float depth,UIBase element){
		
		try{
		GUIElements.Add(depth,element);
		}catch(System.Exception e){
			
			depth += 0.01f;
			
			AddElement(depth,element);}
	}
	
	public	static	void	RemoveGuiElement(int	index){
		
		GUIElements.RemoveAt(index);
	}
}
