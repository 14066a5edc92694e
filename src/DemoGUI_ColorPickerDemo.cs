/*
 * Draws two fixed 12-point labels, each 180 pixels wide, in the top-right corner on every GUI
 * pass.
 */
using UnityEngine;

public class DemoGUI_ColorPickerDemo : MonoBehaviour
{
    private float cameraDistance = .7f;

    void Start()
    {
        // Overwrites the initial value with the camera's orthographic size.
        cameraDistance = camera.orthographicSize;
    }

    void OnGUI()
    {
        GUIStyle style = new GUIStyle(GUI.skin.label);
        style.fontSize = 12;
        GUI.Label(new Rect(Screen.width - 180, 10, 180, 80), "Copyright (C) Example Author",style);
        GUI.Label(new Rect(Screen.width - 180, 30, 180, 80), "Website http://colorpicker.example",style);
    }
}
