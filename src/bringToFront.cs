using UnityEngine;

public class bringToFront : MonoBehaviour {


    //brin to front any other objects that are behind living background, visually

    public GameObject[] text;

    /// <summary>
    /// Sets the sorting on each object every frame so they draw above the living room background,
    /// sorting order 10 on the "foreground" layer.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < text.Length; i++)
        {
            text[i].renderer.sortingLayerName = "foreground";
            text[i].renderer.sortingOrder = 10;
        }
    }
}
