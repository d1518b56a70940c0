/*
 * Declares a static instance slot and empty Awake and Update hooks.
 */
using UnityEngine;



public class GameSound : MonoBehaviour {
	
	public static GameSound instance;
	
	
    void Awake() {

    }
    
    void Update() {

    }
}
