/*
 * Relays colour picker messages to this camera, setting or reporting its background colour.
 */
using UnityEngine;

public class CameraBgColor : MonoBehaviour {

    void OnSetColor(Color color)
    {
        camera.backgroundColor = color;
    }

    void OnGetColor(ColorPicker picker)
    {
        picker.NotifyColor(camera.backgroundColor);
    }

}
