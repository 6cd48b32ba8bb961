/*
 * Component holding one editable Vector3 value, PositionData.
 */
using UnityEngine;

public class SetData : MonoBehaviour {



	public Vector3 PositionData;
	

}
