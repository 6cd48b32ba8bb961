/*
 * Serializable list of named nodes, each holding a list of item id strings.
 */
using UnityEngine;
using System.Collections.Generic;

public class XMLLocalData : MonoBehaviour {



	public List<LocalNode> LocalNodes = new List<LocalNode>();
}

[System.Serializable]
public class LocalNode
{
	public string NodeName;
	public List<string> LocalItemId = new List<string>();
}
