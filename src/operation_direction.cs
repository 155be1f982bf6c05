/*
 * Highlights the touch stick's ring toward the current movement direction. The given material goes
 * on the ring's sprite renderer, and each frame the shader properties _active, _angle1 and _angle2
 * are set from the controller's X and Y movement. Start and Update both try to resolve the sprite,
 * so a ring that appears late is still picked up.
 */
using UnityEngine;
public class operation_direction : MonoBehaviour {

    public Material material;
    SpriteRenderer sprite;
    void Start () {
        sprite = this.gameObject.GetComponent<InControl.TouchStickControl>().ring.spriteRenderer;
        if (sprite != null)
        {
            sprite.material = material;
            sprite.material.SetInt("_active", 0);
        }
    }
	void Update () {
        if (sprite == null)
        {
            sprite = this.gameObject.GetComponent<InControl.TouchStickControl>().ring.spriteRenderer;
            if (sprite != null)
            {
                sprite.material = material;
                sprite.material.SetInt("_active", 0);
            }
        }

        if (sprite == null || Controller.instance ==null)
        {
            return;
        }

        float movementx = Controller.instance.GetPlayerActionsMovementX();
        float movementy = Controller.instance.GetPlayerActionsMovementY();
        
        // Both axes under 0.05 count as no input and turn the highlight off.
        if (Mathf.Abs(movementx) < 0.05f && Mathf.Abs(movementy) < 0.05f)
        {
            sprite.material.SetInt("_active", 0);
        }
        else
        {
            // Converts radians to degrees measured clockwise from +Y; x = -1, y = 1 gives atan(-1)
            // = -45, which becomes 315 after the quadrant fix.
            float angle = Mathf.Atan(movementx / movementy) / 0.01745329252f;
            if(movementy < 0)
            {
                angle = 180f + angle;
            }
            if(movementx < 0 && movementy > 0)
            {
                angle = 360f + angle;
            }
            // A window of ±45° is wrapped into 0–360, so 315 gives 270 and 0.
            float angle1 = angle - 45;
            angle1 = (angle1 + 360) % 360;
            float angle2 = angle + 45;
            angle2 = (angle2 + 360) % 360;
            sprite.material.SetFloat("_angle1", angle1);
            sprite.material.SetFloat("_angle2", angle2);
            sprite.material.SetInt("_active", 1);
        }
    }
}
