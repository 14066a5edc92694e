/*
 * Takes over colour picker drawing. It gathers the pickers from the scene or the inspector array,
 * sorts them, marks each as externally drawn and then draws them itself in OnGUI.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class DrawGUIOrderColorPicker : MonoBehaviour
{
    public bool loadFromScene = true;
    public ColorPicker[] colorPicker;
    
    private List<ColorPicker> mColorPickerList;

    void Start()
    {

        if (loadFromScene)
        {
            colorPicker = FindObjectsOfType<ColorPicker>();
        }
        mColorPickerList = new List<ColorPicker>();
        mColorPickerList.AddRange(colorPicker);

        // An ascending sort followed by Reverse puts the highest drawOrder first.
        mColorPickerList = mColorPickerList.OrderBy(item => item.drawOrder).ToList<ColorPicker>();
        mColorPickerList.Reverse();
        // Writes the sorted order back into the array, which has the same length because the list
        // was built from it.
        mColorPickerList.CopyTo(colorPicker);

        foreach (ColorPicker picker in mColorPickerList)
        { picker.useExternalDrawer = true; }
    }
     
    void OnGUI()
    {
        foreach (ColorPicker picker in mColorPickerList)
        { picker._DrawGUI(); }
    }
}
