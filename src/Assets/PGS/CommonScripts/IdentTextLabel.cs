/*
 * Fills the attached UILabel's text from LocalBase.xml in streaming assets. The file is loaded
 * once, synchronously. The text is found as the index-th child of the first root child whose name
 * equals resultRoot.
 */
using UnityEngine;
using System.Xml;

public class IdentTextLabel : MonoBehaviour {



	public string[] ListText;
	public int RootIndex;
	public int TextIndex;
	public string resultRoot = string.Empty;
	public string rezultText = string.Empty;

	private XmlDocument textXML;
	private XmlElement element;
	private XmlNode root;


	private void	Load_XML(){

		
		// A non-null root means the file is already parsed, so later SetText calls reuse it.
		if(root == null){
			textXML = new XmlDocument ();
			textXML.XmlResolver = null;
			string path = Application.streamingAssetsPath+"/LocalBase.xml";
			WWW www = new WWW(path.Contains("://") ? path : "file://"+path);
			// Spins until the download finishes, so the caller's frame blocks until the text is
			// available.
			while(!www.isDone){}
			textXML.LoadXml(www.text);
			element = textXML.DocumentElement;
			root = element;
		}
	}

	/// <summary>
	/// Returns null for a null root and an empty string when no child matches or the match has no
	/// children. Only the first matching child is used, and index must be within its children.
	/// </summary>
	private	string	RecurseXMLDocument(XmlNode root,string rootNode,int index){
		
		string locString = string.Empty;
		
		if(root == null){
			return null;	
		}

		if(root.HasChildNodes){
			
			for(int i=0;i<root.ChildNodes.Count;i++){

				if(root.ChildNodes[i].Name == rootNode){
					
					XmlNode temp = root.ChildNodes[i];
					if(temp.HasChildNodes){
						locString = temp.ChildNodes[index].InnerText;
					}
					break;
					
					}


			}

		}


		return locString;
	}

	public		void	SetText(int index){
		Load_XML();		
		gameObject.GetComponent<UILabel> ().UI_Data.Text = RecurseXMLDocument (root, resultRoot, index);
	}
}
