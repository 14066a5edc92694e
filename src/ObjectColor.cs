using UnityEngine;

public class ObjectColor : MonoBehaviour
{
    void OnSetColor(Color color)
    {
        // The renderer's own copy of the shared material, made once, so the colour change affects
        // only this renderer.
        Material mat = renderer.material;
        mat.color = color;
        renderer.material = mat;
    }

    void OnGetColor(ColorPicker picker)
    {
        picker.NotifyColor(renderer.material.color);
    }
}
