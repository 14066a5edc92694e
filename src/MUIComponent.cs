/*
 * Places a sprite against an edge, a corner or the centre of the application's view area. It
 * converts the screen point to world space and then calls OnInit for subclasses. Start positions
 * the object before OnInit, and either setAligment overload runs the placement again at once.
 * Padding is scaled by the app's scale factor. Half the sprite's width or height is added or
 * subtracted so that its edge, rather than its centre, meets the chosen border. After placement,
 * any BoxCollider2D on the object is resized to the current bounds.
 */
using UnityEngine;
public class MUIComponent : MSprite {
    /// <summary>
    /// Every value except NONE has its own case in OnResize. NONE, the default, leaves the position
    /// unchanged.
    /// </summary>
    public enum AligmentType{LEFT,RIGHT,BOTTOM,TOP,LEFT_CENTER,RIGHT_CENTER,BOTTOM_CENTER,TOP_CENTER,BOTTOM_LEFT,BOTTOM_RIGHT,TOP_LEFT,TOP_RIGHT,CENTER,NONE}
    public AligmentType aligment = AligmentType.NONE;
    /// <summary>
    /// Added to screen coordinates in the same direction for every alignment: positive values move
    /// right and up, so right or top anchors need negative padding to move inward.
    /// </summary>
    public Vector2 aligmentPadding;
    void Start () {
        // Placement runs before OnInit, so subclasses start from the aligned position.
        OnResize();
        OnInit();
    }
    protected virtual void OnInit(){}
    public void setAligment(AligmentType type,Vector2 padding){
        aligment = type;
        aligmentPadding = padding;
		 	OnResize();
    }
	public void setAligment(AligmentType type){
		aligment = type;
		// Clears any padding set earlier, so this overload always aligns flush to the border.
		aligmentPadding.Set(0,0);
		 	OnResize();
	}
    public void OnResize(){
        switch(aligment){
            case(AligmentType.LEFT):
                // Only the world x of this point is used. The screen y and depth are passed as
                // zero. With viewArea.x at 0, padding 10 and a scale factor of 2, the anchor is at
                // screen x 20.
                Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor,0));
                // Moving the centre inward by half the width puts the left edge on the anchor. A
                // sprite 2 units wide is centred 1 unit to the right of it.
                x = pos.x + width * 0.5f;
                break;
            case(AligmentType.RIGHT):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor,0));
                // Same as LEFT, mirrored: half the width is subtracted so the right edge meets the
                // right border.
                x = pos.x - width * 0.5f;
                break;
            case(AligmentType.BOTTOM):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(0,MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
                // Only the world y is used here, and half the height lifts the bottom edge onto
                // the anchor.
                y = pos.y + height * 0.5f;
                break;
            case(AligmentType.TOP):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(0,MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
                y = pos.y - height * 0.5f;
                break;
            case(AligmentType.CENTER):
                // The anchor is the middle of the view area plus padding, with no half-size offset
                // because the sprite's centre sits on it.
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f+ aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x;
                y = pos.y;
                break;
            case(AligmentType.LEFT_CENTER):
                // Edge-centre cases combine an edge offset on one axis with the view area's
                // midpoint on the other.
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f+ aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x + width * 0.5f;
                y = pos.y;
                break;
            case(AligmentType.RIGHT_CENTER):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + MApplication.instance.viewArea.height * 0.5f+ aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x - width * 0.5f;
                y = pos.y;
                break;
            case(AligmentType.TOP_CENTER):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x;
                y = pos.y - height * 0.5f;
                break;
            case(AligmentType.BOTTOM_CENTER):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + MApplication.instance.viewArea.width * 0.5f + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x;
                y = pos.y + height * 0.5f;
                break;
            case(AligmentType.BOTTOM_LEFT):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x + width * 0.5f;
                y = pos.y + height * 0.5f;
                break;
            case(AligmentType.BOTTOM_RIGHT):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.y + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x - width * 0.5f;
                y = pos.y + height * 0.5f;
                break;
            case(AligmentType.TOP_RIGHT):
                // With padding (-10, -90) at scale 1, the anchor sits 10 px left of and 90 px
                // below the top-right corner, and the sprite hangs left of it and below it.
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.xMax + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x - width * 0.5f;
                y = pos.y - height * 0.5f;
                break;
            case(AligmentType.TOP_LEFT):
                pos = Camera.main.ScreenToWorldPoint(new Vector3(MApplication.instance.viewArea.x + aligmentPadding.x * MApplication.instance.scaleFactor, MApplication.instance.viewArea.yMax + aligmentPadding.y * MApplication.instance.scaleFactor));
                x = pos.x + width * 0.5f;
                y = pos.y - height * 0.5f;
                break;
        }
        // This runs for every alignment, NONE included, so the collider always takes the
        // renderer's current world width and height.
        BoxCollider2D box = GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
        if(box != null) box.size = new Vector2(width,height);
    }
}
