/*
 * Starts this object's audio source playing as soon as the component awakes.
 */
using UnityEngine;

public class backgroundSound : MonoBehaviour {


    void Awake() //play music
    {
        this.gameObject.audio.Play(); 
    }



}
