/*
 * A horizontal slider that shows its value by cropping the fill sprite's texture to a fraction of
 * its full width, so the bar grows from the left edge. OnInit records the full fill size, applies
 * DefaultValue when it is positive and draws the fill one sorting order above this object. Setting
 * value crops the fill, and dragging turns the mouse's horizontal offset into a width, stores it
 * as the value and calls onUpdate.
 */
using UnityEngine;

public class MSlider : MUIComponent {
    public delegate void Func(MSlider target);
    public Func onUpdate;
    override protected void OnInit(){
        base.OnInit();
        // These full sizes must be read before any value is applied, because both the value setter
        // and the drag replace fill.sprite with a cropped copy.
        this.fillWidth = this.fill.sprite.rect.width;
        this.fillHeight = this.fill.sprite.rect.height;
        // The default of -1, or any zero or negative value, leaves the fill sprite as it is.
        if(DefaultValue > 0) this.value = this.DefaultValue;
        if(this.renderer != null)
		{
         
		    this.fill.renderer.sortingLayerName = this.renderer.sortingLayerName;
		    this.fill.renderer.sortingOrder = this.renderer.sortingOrder + 1;
			
		}
    }
    public SpriteRenderer fill;
    private float fillWidth;
    private float fillHeight;
    private float _value;
    public float value{
        get { return _value; }
        set {
            // Setting value does not call onUpdate; only a drag does.
            _value = value;
            // Half the full width over the rect's width pins the pivot at the full sprite's centre.
            // Example: fillWidth 200, value 0.25 gives a 50 px rect, pivot 2.0, which is 100 px.
            Rect rect = new Rect(0, 0, Mathf.Max(1, _value * fillWidth), fillHeight);
            fill.sprite = Sprite.Create(fill.sprite.texture, rect, new Vector2(fillWidth * 0.5f / rect.width, 0.5f));
        }
    }
    public float DefaultValue = -1;
    void OnMouseDrag(){
        if(fill != null){
            var offset = Input.mousePosition - Camera.main.WorldToScreenPoint(transform.position);
            var halfWidth = fillWidth * 0.5f;
            // Converts the screen offset into sprite pixels using the local scale and the app
            // scale factor, then clamps it to within half the width. With fillWidth 200, scale 1
            // and an offset of 30, pivotLeft is 30, width is 130 and the value is 0.65.
            var pivotLeft = Mathf.Min(halfWidth, Mathf.Max(-halfWidth, offset.x / transform.localScale.x / MApplication.instance.scaleFactor));//clamp
            // Keeps the cropped rect at least one pixel wide when the pointer is at or past the
            // left end.
            var width = Mathf.Max(1, halfWidth + pivotLeft);
            // Writes the backing field directly, so the setter's cropping does not run a second
            // time.
            _value = Mathf.Max(0, Mathf.Min(1, width / fillWidth));
            Rect rect = new Rect(0, 0, width, fillHeight);
            fill.sprite = Sprite.Create(fill.sprite.texture, rect, new Vector2(halfWidth / width, 0.5f));
            if(onUpdate != null) onUpdate(this);
        }
    }
}
