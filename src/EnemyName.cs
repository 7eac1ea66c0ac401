/*
 * Unity component holding one public string field; its lifecycle methods are empty.
 */
using UnityEngine;

public class EnemyName : MonoBehaviour {

    public string name;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
