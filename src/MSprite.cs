/*
 * Exposes a GameObject's transform and renderer as flat 2D properties: world x and y, z rotation
 * in degrees, local x and y scale, material alpha, and the renderer's world bounds as width and
 * height. Each setter copies the whole vector, changes one component and assigns the vector back,
 * because Unity's transform vectors are value copies.
 */
using UnityEngine;
public class MSprite : MonoBehaviour {
    
    //Position
    virtual public float x{
        get { return transform.position.x; }
        set {Vector3 pos = transform.position;pos.Set(value, pos.y, pos.z);transform.position = pos;}
    }
    virtual public float y{
        get { return transform.position.y; }
        set {Vector3 pos = transform.position;pos.Set(pos.x, value, pos.z);transform.position = pos;}
    }
	
    virtual public float rotation{
        get{ return transform.rotation.eulerAngles.z;}
        // Sets rotation from z alone, so any x or y rotation is reset to zero.
        set{transform.rotation = Quaternion.Euler(0, 0, value);}
    }
	virtual public float scaleX{
        get{return transform.localScale.x;}
        set{Vector3 pos = transform.localScale;pos.Set(value, pos.y, pos.z);transform.localScale = pos;}
    }
    virtual public float scaleY{
        get{return transform.localScale.y;}
        set{Vector3 pos = transform.localScale;pos.Set(pos.x, value, pos.z);transform.localScale = pos;}
    }
	virtual public float alpha{
		// Goes through renderer.material, which in Unity gives this renderer its own material
		// instance, so the alpha change applies only to this object.
		get{return renderer.material.color.a;}
		set{var temp = renderer.material.color;renderer.material.color = new Color(temp.r,temp.g,temp.b,value);}
	}
	virtual public float width{
        // Bounds are in world space, so width and height include scale and rotation.
        get { return renderer.bounds.size.x; }
	}
    virtual public float height{
        get { return renderer.bounds.size.y; }
    }
    
    
}
