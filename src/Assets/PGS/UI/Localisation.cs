/*
 * Loads one XML document from the LandXML assets on Start. Manual mode indexes by langState;
 * Automatic maps the system language to an index. The document and root are static, so the last
 * load replaces them for every instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System;


public class Localisation : MonoBehaviour {

	public	static	Localisation	local;
	
	public	enum	State{
		Automatic,
		Manual,
		
	}
	
	public	enum	LangState{
		Eng,
		
	}
	
	public	State	state;
	public	LangState langState;
	public	UnityEngine.Object[]	LandXML;
	static	XmlDocument xmlDocument;
	static	XmlElement	rootElement;
	static	XmlNode		rootNode;
	static	Dictionary<string, int> q;
	// Use this for initialization
	void Awake () {
		local = this;
	}
	void Start () {
		
		IdentLang();
	}
	
	void	IdentLang(){
		
		if(xmlDocument == null){
			
			xmlDocument = new XmlDocument();
			// With no resolver, external resources referenced by the XML are not fetched.
			xmlDocument.XmlResolver = null;
		}
		
		if(state == State.Manual){
			
			IdentXML((int)langState);
		}else{
			
			IdentXML(IdentSystemLang());
		}
		
	}
	
	void IdentXML(int index){
		
		// Relies on the asset's ToString yielding its XML text, as a TextAsset's does.
		xmlDocument.Load(new StringReader(LandXML[index].ToString()));
		
		
		rootElement = xmlDocument.DocumentElement;
		
		rootNode = rootElement;
		
	}
	
	
	
	
	/// <summary>
	/// English gives 0, Russian 1, anything else 0; the result indexes LandXML, so the array needs
	/// an entry for it.
	/// </summary>
	int IdentSystemLang(){
		int state = 0;
		string lang = Application.systemLanguage.ToString();
		switch(lang)
		{
		case "English":
			state = 0;
			break;
			
		case "Russian":
			state = 1;
			break;
			
		default:
			
			break;
		}
		
		return state;
	}
}
