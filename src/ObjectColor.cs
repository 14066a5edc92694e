using UnityEngine;

public class ObjectColor : MonoBehaviour
{
    void OnSetColor(Color color)
    {
        // Copies the shared material so the colour change affects only this renderer.
        Material mat = new Material(renderer.sharedMaterial);
        mat.color = color;
        renderer.material = mat;
    }

    void OnGetColor(ColorPicker picker)
    {
        picker.NotifyColor(renderer.material.color);
    }
}
