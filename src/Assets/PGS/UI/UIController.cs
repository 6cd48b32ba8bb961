/*
 * Keeps a private list of UIPanel objects, and its Awake body is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIController : MonoBehaviour {

	List<UIPanel> panelCollections = new List<UIPanel>();

	void Awake()
	{
	
		}
}
