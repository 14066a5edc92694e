/*
 * Relays colour picker messages to the particle system's material through its "_TintColor"
 * property.
 */
using UnityEngine;

public class PSColor : MonoBehaviour
{
    void OnSetColor(Color color)
    {
        particleSystem.renderer.material.SetColor("_TintColor", color);
    }

    void OnGetColor(ColorPicker picker)
    {
        picker.NotifyColor(particleSystem.renderer.material.GetColor ("_TintColor"));
    }
}
